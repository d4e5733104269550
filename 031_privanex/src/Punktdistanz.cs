/*
 * Pairs a NavigationPoint with a distance, a height difference and a direction bitmap. It also
 * exposes the point's name and comment as read-only text. There is no logic: values are stored as
 * given, and the point is read again each time its text is requested.
 */
using System;
using GeometrieManager;
using System.Drawing;

namespace privanex
{
    public class Punktdistanz
    {

        #region Attribute
        /// <summary>
        /// The constructor does not set direction, so it stays null until Direction is assigned.
        /// </summary>
        private Bitmap direction;
        private double distanz;
        private double deltaZ;
        private NavigationPoint naviPoint;
        
        #endregion Attribute

        #region Konstruktoren
        public Punktdistanz(double distance, double deltaZ, NavigationPoint p)
        {
            distanz = distance;
            this.deltaZ = deltaZ;
            naviPoint = p;
        }
	    #endregion Konstruktoren

        #region Eigenschaften

        public double Distanz
        {
            get { return distanz; }
            set { distanz = value; }
        }

        public double DeltaZ
        {
            get { return deltaZ; }
            set { deltaZ = value; }
        }

        /// <summary>
        /// Kommentar and Punktname read through naviPoint on every access, so they follow later
        /// changes to the point and throw a NullReferenceException if the point is null.
        /// </summary>
        public string Kommentar
        {
            get { return naviPoint.Kommentar; }
        }

        public string Punktname
        {
            get { return naviPoint._Name; }
        }

        public NavigationPoint NaviPoint
        {
            get { return naviPoint; }
            set { naviPoint = value; }
        }

        public Bitmap Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        #endregion Eigenschaften

    } // Punktdistanz
} // namespace privanex
