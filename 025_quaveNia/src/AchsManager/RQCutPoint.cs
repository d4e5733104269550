using GeometrieManager;
using System;

namespace AchsManager
{
    /// <summary>
    /// Schnittpunktobjekt Roadquery
    /// </summary>
    public class RQCutPoint : GeoPoint3D
    {
        private double distToAxis;
        private string pointName = "";
        /// <summary>
        /// Coordinates go straight into the inherited X, Y and Z; the name is stored as given and
        /// may be null.
        /// </summary>
        public RQCutPoint(string name,double xValue, double yValue, double zValue, double distToAxis) 
        {
            pointName = name;
            this.X = xValue;
            this.Y = yValue;
            this.Z = zValue;
            this.distToAxis = distToAxis;
        }
        /// <summary>
        /// Distanz zur gewählten Achse.
        /// </summary>
        public double DistToAxis
        {
            get
            {
                return distToAxis;
            }
            set
            {
                distToAxis = value;
            }
        }
        /// <summary>
        /// Bezeichnung für den Schnittpunkt.
        /// </summary>
        public string PointName
        {
            get
            {
                return pointName;
            }
            set
            {
                pointName = value;
            }
        }
        /// <summary>
        /// Compareklasse zur Punktsortierung nach Entfernung zur Bezugsachse.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static int CompareByPointAxisDistance(RQCutPoint a, RQCutPoint b)
        {
            // Ascending by distance to the reference axis, for use with List.Sort. Both arguments
            // must be non-null; equal distances return 0, so their relative order after sorting is
            // not fixed.
            return a.distToAxis.CompareTo(b.distToAxis);
        }
    }
}
