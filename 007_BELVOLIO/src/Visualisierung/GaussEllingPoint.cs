/*
 * Pairs a GeoPoint with a point name and a horizont name, and offers a static comparison that
 * orders such points by the X coordinate of their GeoPoint.
 */
using System;
using GeometrieManager;

namespace BELVOLIO.Visualisierung
{
    public class GaussEllingPoint
    {

        /// <summary>
        /// The initial GeoPoint is replaced by the constructor argument, so it only matters if that
        /// argument is null.
        /// </summary>
        GeoPoint currentPoint = new GeoPoint();
        String pointName = "";
        String horizontName = "";


        public GaussEllingPoint(GeoPoint currentPoint, String pointName, String horizontName)
        {
            this.currentPoint = currentPoint;
            this.pointName = pointName;
            this.horizontName = horizontName;
        }

        public GeoPoint CurrentPoint
        {
            get { return currentPoint; }
            set { currentPoint = value; }
        }

        public string PointName
        {
            get { return pointName; }
            set { pointName = value; }
        }

        public string HorizontName
        {
            get { return horizontName; }
            set { horizontName = value; }
        }

        /// <summary>
        /// Matches the Comparison&lt;T&gt; shape, so List&lt;GaussEllingPoint&gt;.Sort can use it
        /// to sort by ascending X. For example, X values 5 and 3 give a positive result, which puts
        /// the point at 3 first. Neither argument nor its CurrentPoint may be null.
        /// </summary>
        public static int CompareGEPointXValues(GaussEllingPoint firstPoint, GaussEllingPoint secondPoint)
        {
            return firstPoint.currentPoint.X.CompareTo(secondPoint.currentPoint.X);
        }
    }
}
