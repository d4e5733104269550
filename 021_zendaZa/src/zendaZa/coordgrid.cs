/*
 * Builds and draws a light gray reference grid over a rectangular extent at a given height. init
 * creates the boundary polyline and grid lines at a 5 unit pitch in both directions. Like
 * coordSymbol, each part keeps model points and separate transformed copies: resetCoord restores
 * the copies, and transForm maps them into a coordinate system before drawObject draws them. Grid
 * lines set no colour of their own and use the colour set for the boundary.
 */
using System.Collections.Generic;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using galnono;
using fenreNo;
using static galnono.CoordinateSystemTool;

namespace zendaZa
{
    public class coordgrid : garvotor_interface_drawable
    {
        #region privateVariables

        private GeoObjectPolyline3D boundingBox = new GeoObjectPolyline3D();
        private GeoObjectPolyline3D boundingBoxTransf = new GeoObjectPolyline3D();
        private List<coordgridLine> gridLines = new List<coordgridLine>();
        #endregion

        #region constructors
        public coordgrid()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// The corner indices assume the extents polyline lists the four corners in order around
        /// the box. Lines are laid first from edge 0-1 towards edge 3-2, then from edge 0-3 towards
        /// edge 1-2.
        /// </summary>
        public void init(double zVl, GeoExtents localExtends)
        {
            foreach (GeoPoint p in localExtends.CreatePolyline().PL)
            {
                boundingBox.AddPoint(p.X, p.Y, zVl);
                boundingBoxTransf.AddPoint(p.X, p.Y, zVl);
            }
            gridLines.AddRange(createGridLines(boundingBox.PL[0], boundingBox.PL[1], boundingBox.PL[3], boundingBox.PL[2]));
            gridLines.AddRange(createGridLines(boundingBox.PL[0], boundingBox.PL[3], boundingBox.PL[1], boundingBox.PL[2]));

        }

        private List<coordgridLine> createGridLines(GeoPoint3D p1, GeoPoint3D p2, GeoPoint3D p3, GeoPoint3D p4)
        {
            List<coordgridLine> retList = new List<coordgridLine>();
            coordgridLine tempGridLine = null;
            double gridPitch = 5;
            double sumDist = 0;

            double dist = GeoTool.Get().PointDistance(p1, p2);
            double dir = GeoTool.Get().PointDirection(p1, p2);
            GeoPoint3D startP = null;
            GeoPoint3D endP = null;
            // Lines fall strictly inside the edge: a length of 17 gives offsets 5, 10 and 15, a
            // length of 15 gives only 5 and 10, and a length of 5 or less gives none.
            while (sumDist < (dist-gridPitch))
            {
                sumDist = sumDist + gridPitch;
                startP = new GeoPoint3D();
                endP = new GeoPoint3D();
                // Both ends step the same distance in the p1-to-p2 direction, one from p1 and one
                // from p3, so each line runs parallel to the p1-p3 edge.
                bool OK = GeoTool.Get().CalculatePointVector(p1, sumDist, dir, ref startP);
                bool OK1 = GeoTool.Get().CalculatePointVector(p3, sumDist, dir, ref endP);
                // Both ends are set explicitly to p1's height, which places every line at the grid
                // height zVl.
                startP.Z = p1.Z;
                endP.Z = p1.Z;
                tempGridLine = new coordgridLine(startP, endP);
                retList.Add(tempGridLine);

            }
            return retList;

        }

        public void resetCoord() 
        {
            // The boundary copies are replaced by a new copy of the model polyline instead of
            // being reset point by point.
            boundingBoxTransf = boundingBox.CreateCopy();
            foreach(coordgridLine lin in gridLines)
            {
                lin.resetCoord();
            }
        }

        public void transForm(CoordinateSystem3D coordSys)
        {
            foreach(GeoPoint3D p in boundingBoxTransf.PL)
            {
                coordSys.TransformIn(p);
            }
            foreach(coordgridLine lin in gridLines)
            {
                lin.transForm(coordSys);
            }
        }
        #endregion

        public bool drawObject(localDisplayList graphiclist)
        {
            graphiclist.AddBorderFillModes(true, false);
            graphiclist.AddColorDef(System.Drawing.Color.LightGray);
            graphiclist.AddPolyline2D(boundingBoxTransf.Create2DPolyline());
            foreach (coordgridLine lin in gridLines)
            {
                bool test = lin.drawObject(graphiclist);
            }
            return true;

        }
    }

    public class coordgridLine : garvotor_interface_drawable
    {
        #region privateVariables

        private GeoPoint3D start = new GeoPoint3D();
        private GeoPoint3D end = new GeoPoint3D();

        #endregion

        #region transformed public variable used for drawing

        public GeoPoint3D startT = new GeoPoint3D();
        public GeoPoint3D endT = new GeoPoint3D();

        #endregion
        #region constructors
        public coordgridLine(GeoPoint3D sP, GeoPoint3D eP)
        {
            // Stores the given point objects themselves, not copies of them.
            start = sP;
            end = eP;
        }

        /// <summary>
        /// startT and endT stay at their default points until this runs, so it must be called
        /// before the line is first drawn.
        /// </summary>
        public void resetCoord()
        {
            startT.set3D(start);
            endT.set3D(end);
        }

        public void transForm(CoordinateSystem3D coordSys)
        {
            coordSys.TransformIn(startT);
            coordSys.TransformIn(endT);
        }
        #endregion

        public bool drawObject(localDisplayList graphiclist)
        {
            graphiclist.AddLine2D(startT, endT, 0.001);
            return true;

        }
    }
}
