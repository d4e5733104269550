/*
 * Holds one cross-section profile as a list of station/height points and draws it as 2D lines into
 * a localDisplayList. Points enter through addProfilePoint, which takes the base height from
 * AllProfiles._Instance when none is given. The box properties read the first and last list
 * entries, so they follow the order in which points were added. calcPointAngles fills each point's
 * _KinkAngle from its neighbours, and draw can stretch heights about each point's own base height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GeometrieManager;
using lorlaZa;
using solvino;

namespace ELRILIN {

    public class garvotor_profile {

        /// <summary>
        /// Points in the order they were added; nothing in this class sorts them, and the box
        /// properties and draw depend on that order.
        /// </summary>
        private List<garvotor_profilePoint> pointList = new List<garvotor_profilePoint>();

        /// <summary>
        /// Width handed to every line or polyline in draw; _VerticalLineWidth reads and writes this
        /// same field.
        /// </summary>
        private double lineWidth = 0.01;
        private Color lineColor = Color.Black;
        private bool useColorAsLabelColor = true;

        /// <summary>
        /// The point groups, the current group and the label settings below are only stored and
        /// exposed by this class.
        /// </summary>
        private List<garvotor_poitGroup> pointGroupList = new List<garvotor_poitGroup>();
        private garvotor_poitGroup currentPointGroup = new garvotor_poitGroup();
        private bool autoPointLabel = true;

        private int indexCountPointLabeled;
        private int maxShiftedPointLabelCount = 10;

        public garvotor_profile() {
        }

        /// <summary>
        /// Entspricht dem letzen Punkt in der KG-Box +1 (Mindestens aber der letzte Punkt in der KG-Box)
        /// (Wird benötigt um das extrahieren noch innerhalb der KG-Box zu halten.)
        /// </summary>
        public double endOfBox {
            get {
                if (pointList.Count > 0) {
                    // Uses the last entry in list order, not the largest station; e.g. a last
                    // point at station 25.4 gives 26.4.
                    return (pointList[pointList.Count - 1].station + 1);
                } else {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Entspricht dem ersten Punkt in der KG-Box (Wird benötigt um das extrahieren noch innerhalb der KG-Box zu halten.)
        /// </summary>
        public double startOfBox {
            get {
                if (pointList.Count > 0) {
                    return (pointList[0].station);
                } else {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Entspricht dem ersten Punkt in der KG-Box -10px (Wird benötigt um Inhalte in die Box zu schreiben.)
        /// </summary>
        public double endOfHeaderBox {
            get {
                if (pointList.Count > 0) {
                    // toWorld converts the 10 into station units before it is subtracted from the
                    // first station.
                    return (pointList[0].station - AllProfiles._Instance.toWorld(10d));
                } else {
                    return 0;
                }
            }
        }

        public List<garvotor_profilePoint> _PointList {
            get { return pointList; }
            set { pointList = value; }
        }

        public List<garvotor_poitGroup> _PointGroupList {
            get { return pointGroupList; }
            set { pointGroupList = value; }
        }

        public garvotor_poitGroup _CurrentPointGroup {
            get { return currentPointGroup; }
            set { currentPointGroup = value; }
        }

        /// <summary>
        /// Bestimmt den kleinsten Punkt in der Punktliste.
        /// </summary>
        public double _MinHigth {
            get {
                // Starts at 9999999, so an empty list returns 9999999 and heights above that value
                // are never reported.
                double minHigth = 9999999d;
                foreach (garvotor_profilePoint point in pointList) {
                    if (point._Coord.Y < minHigth) {
                        minHigth = point._Coord.Y;
                    }
                }
                return minHigth;
            }
        }

        public double _LineWidth {
            get { return lineWidth; }
            set { lineWidth = value; }
        }

        public double _VerticalLineWidth {
            get { return lineWidth; }
            set { lineWidth = value; }
        }

        public Color _LineColor {
            get { return lineColor; }
            set { lineColor = value; }
        }

        public bool _UseColorAsLabelColor {
            get { return useColorAsLabelColor; }
            set { useColorAsLabelColor = value; }
        }

        public bool _AutoPointLabel {
            get { return autoPointLabel; }
            set { autoPointLabel = value; }
        }

        public int _MaxShiftedPointLabelCount {
            get { return maxShiftedPointLabelCount; }
            set { maxShiftedPointLabelCount = value; }
        }

        public int _IndexCountPointLabeled {
            get { return indexCountPointLabeled; }
            set { indexCountPointLabeled = value; }
        }

        public bool addProfilePoint(double station, double higth) {
            // The base height defaults to AllProfiles._Instance._BaseStartLevel, the level that
            // the height stretching in draw pivots around.
            return addProfilePoint(station, higth, AllProfiles._Instance._BaseStartLevel);
        }

        public bool addProfilePoint(double station, double higth, double baseHigth) {
            try {
                // The point constructor rounds station and height to three decimals; any exception
                // while creating or adding the point is swallowed and reported only as false.
                garvotor_profilePoint pro = new garvotor_profilePoint(station, higth, baseHigth);
                pointList.Add(pro);
            } catch {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each copy comes from garvotor_profilePoint.createDeepCopy, which carries over only the
        /// name and coordinate and gets a new Guid. Ids, base heights, kink angles and label flags
        /// are not kept.
        /// </summary>
        public List<garvotor_profilePoint> cloneObjectList() {
            List<garvotor_profilePoint> cloneObjectList = new List<garvotor_profilePoint>();
            foreach (garvotor_profilePoint currentObject in pointList) {
                cloneObjectList.Add(currentObject.createDeepCopy());
            }
            return cloneObjectList;
        }

        /// <summary>
        /// Linear search that returns the first point with a matching id, or null when none
        /// matches.
        /// </summary>
        public garvotor_profilePoint getPointByGuid(Guid id) {
            foreach (garvotor_profilePoint point in pointList) {
                if (point._Punkt_Id == id) {
                    return point;
                }
            }
            return null;
        }

        public void calcPointAngles() {
            if (pointList.Count > 0) {
                for (int i = 0; i < pointList.Count; i++) {
                    // Points whose label is switched off are first marked with 360. The loop below
                    // overwrites interior points, so only the first and last points keep this
                    // mark. Acos results lie between 0 and π, so 360 stays apart from any computed
                    // angle.
                    if (!pointList[i]._DrawLabel) {
                        pointList[i]._KinkAngle = 360;
                    }
                }
            }

            if (pointList.Count > 2) {
                // Interior points only: the angle at point i, in radians, comes from the triangle
                // it forms with its two neighbours; e.g. (0,0),(1,0),(2,0) gives sides 1, 1 and 2,
                // a cosine of (4-1-1)/(-2) = -1 and an angle of π, while (0,0),(1,0),(1,1) gives
                // π/2.
                for (int i = 1; i < pointList.Count - 1; i++) {
                    //mit Cosinus Satz ausrechnen.
                    double sideB = GeometrieManager.GeoTool.Get().CoordDistance2D(pointList[i]._Coord.X, pointList[i]._Coord.Y, pointList[i - 1]._Coord.X, pointList[i - 1]._Coord.Y);
                    double sideA = GeometrieManager.GeoTool.Get().CoordDistance2D(pointList[i]._Coord.X, pointList[i]._Coord.Y, pointList[i + 1]._Coord.X, pointList[i + 1]._Coord.Y);
                    double sideC = GeometrieManager.GeoTool.Get().CoordDistance2D(pointList[i - 1]._Coord.X, pointList[i - 1]._Coord.Y, pointList[i + 1]._Coord.X, pointList[i + 1]._Coord.Y);


                    // Law of cosines solved for the angle between sides A and B, cos = (A² + B² -
                    // C²) / (2AB), written with both signs flipped.
                    double angle = Math.Acos((((sideC * sideC) - (sideB * sideB)) - (sideA * sideA)) / (-2 * sideB * sideA));
                    // NaN appears when rounding pushes the cosine just outside -1..1, or when a
                    // neighbour coincides with the point and a side is 0. The sides are then
                    // scaled by one million and the formula is retried; if the result is still
                    // NaN, the point counts as straight (π).
                    if (double.IsNaN(angle)) {
                        sideB *= 1000000;
                        sideA *= 1000000;
                        sideC *= 1000000;
                        angle = Math.Acos((((sideC * sideC) - (sideB * sideB)) - (sideA * sideA)) / (-2 * sideB * sideA));
                        if (double.IsNaN(angle))
                            angle = Math.Acos(-1);
                    }
                    pointList[i]._KinkAngle = angle;
                }
            }
        }

        /// <summary>
        /// Zeichnet das QP, entweder überhöht, oder eben.
        /// </summary>
        /// <param name="GL"></param>
        /// <param name="higthFactor"></param>
        /// <returns></returns>
        public bool draw(localDisplayList GL, double higthFactor, out string messag) {
            // Same as the full overload, drawing separate line segments instead of one polyline.
            return draw(GL, higthFactor, false, out messag);
        }

        /// <summary>
        /// Zeichent alles in ein localDisplayList-Objekt.
        /// </summary>
        /// <param name="GL"></param>
        /// <returns></returns>
        public bool draw(localDisplayList GL, double higthFactor, bool drawConnectedLine, out string messag) {
            messag = "";

            // An empty list fails before anything is added to GL.
            if (pointList.Count == 0) {
                messag = "QP-Profil - Punktliste ist leer.";
                return false;
            }
            // Color and border/fill modes are registered on GL before any geometry is added.
            GL.AddColorDef(lineColor, Color.Black);
            GL.AddBorderFillModes(true, false);

            if (drawConnectedLine) {
                GeoObjectPolyline polyLine = new GeoObjectPolyline();
                foreach (garvotor_profilePoint point in pointList) {
                    // A factor of exactly 1 uses the coordinates unchanged. Any other factor
                    // stretches the height about the point's base height, y' = (y - base) * factor
                    // + base; e.g. y 105, base 100 and factor 2 give 110.
                    if (higthFactor == 1) {
                        polyLine.AddPoint(point._Coord.X, point._Coord.Y);
                    } else {
                        polyLine.AddPoint(point._Coord.X, (point._Coord.Y - point.BaseHigth) * higthFactor + point.BaseHigth);
                    }
                }
                GL.AddPolyline2D(polyLine, lineWidth);
            } else {
                // Each pair of neighbours becomes its own line, so a single point draws nothing
                // here and the method still returns true.
                for (int i = 1; i < pointList.Count; i++) {
                    if (higthFactor == 1) {
                        GL.AddLine2D(pointList[i - 1]._Coord, pointList[i]._Coord, lineWidth);
                    } else {
                        GL.AddLine2D(pointList[i - 1]._Coord.X, (pointList[i - 1]._Coord.Y - pointList[i - 1].BaseHigth) * higthFactor + pointList[i - 1].BaseHigth,
                            pointList[i]._Coord.X, (pointList[i]._Coord.Y - pointList[i].BaseHigth) * higthFactor + pointList[i].BaseHigth, lineWidth);
                    }

                }
            }
            return true;
        }

    }
}
