/*
 * Describes a hole in a triangulation by a description and a list of hull points. Length, Height
 * and GetFormula read the first three hull points, taking the distance from point 0 to point 1 and
 * from point 1 to point 2. Only the description is serialized. Hull points set at run time are
 * therefore gone after the object is reloaded.
 */
using GeometrieManager;
using caldero;
using System;
using System.Collections.Generic;
using fennoNor;

namespace zalroRia
{
    /*#############################################################################################*/

    public class TriangulationContainerHole: caldero.SerializationInterface
    {
        /*#############################################################################################*/

        private string description = "";
        /// <summary>
        /// Starts empty. Length needs at least two points, and Height and GetFormula need at least
        /// three, or the list indexer throws ArgumentOutOfRangeException.
        /// </summary>
        private List<TriangulationPoint> hullPoints = new List<TriangulationPoint>();

        /*#############################################################################################*/

        public TriangulationContainerHole()
        { }

        /*#############################################################################################*/

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /*#############################################################################################*/

        [Obsolete("Nicht persistent")]
        public List<TriangulationPoint> HullPoints
        {
            get { return hullPoints; }
            set { hullPoints = value; }
        }

        /*#############################################################################################*/

        [Obsolete("Nicht persistent")]
        public double Length
        {
            get 
            {                
                // Length is the 3D distance between hull points 0 and 1.
                return GeoTool.Get().PointDistance3D(hullPoints[0], hullPoints[1]);
            }
        }

        /*#############################################################################################*/

        public double Height
        {
            get
            {
                // Height is the 3D distance between hull points 1 and 2.
                return GeoTool.Get().PointDistance3D(hullPoints[1], hullPoints[2]);
            }
        }

        /*#############################################################################################*/

        public string GetFormula()
        {
            // Joins the same two distances as Length and Height with an "x", each passed through
            // garvotorFormat.format with the argument 3.
            string formula = garvotorFormat.format(GeoTool.Get().PointDistance3D(hullPoints[0], hullPoints[1]),3) + "x" + garvotorFormat.format(GeoTool.Get().PointDistance3D(hullPoints[1], hullPoints[2]),3);
            return formula;
        }

        /*#############################################################################################*/

        public void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1 stores the description alone and leaves hullPoints untouched, so a hole
            // that has just been read has no hull points.
            cb.HandleVersion(1);
            cb.AddString(ref description);
        }
    }
    /*#############################################################################################*/
}
