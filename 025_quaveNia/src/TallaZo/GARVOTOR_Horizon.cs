/*
 * Models one horizon of a cross profile as named points, each with a cross-distance y and an
 * elevation z. The points are held both in a name-keyed dictionary and in a list that is sorted
 * when a method asks for it. Points come in through the addPoint overloads or addPointToHorizon,
 * which all end in one routine that rejects duplicate names and reports them to the error sink of
 * dynamicCrossProfile. Lookups read neighbouring list entries as segments to interpolate,
 * extrapolate past the ends, cut out a y range, build a parallel or intersect a line, and some of
 * them sort the list first. Drawing walks the same list to emit segments, labels and points to a
 * display list. Two small holder types, one for a named polyline and one for an undo entry,
 * follow.
 */
using System;
using System.Collections.Generic;

namespace TallaZo
{
    /// <summary>
    /// Horizons compare by horizonKZ alone through CompareTo, so sorting a list of horizons groups
    /// them by that number; name and points play no part.
    /// </summary>
    public class GARVOTOR_Horizon : IComparable<GARVOTOR_Horizon>
    {
        private double station = 0;
        private string horizonName = "";
        /// <summary>
        /// Horizon number, 10 by default. The nine-argument addPoint copies it onto each point it
        /// creates, so changing it later leaves existing points with the old value.
        /// </summary>
        private int horizonKZ = 10;
        private System.Drawing.Color horizonColor = System.Drawing.Color.Black;
        private bool isHorizonVisible = true;

        /// <summary>
        /// Keyed by point name. Together with the list below it holds the same point objects, added
        /// in step by addPointToDictonary, so a name can appear only once.
        /// </summary>
        private Dictionary<string, GARVOTOR_HorizonPoint> dictonaryOfHorizonPoints = new Dictionary<string, GARVOTOR_HorizonPoint>();
        /// <summary>
        /// Holds points in insertion order until sortHorizonPoints or another sorting method runs.
        /// The segment-walking methods read neighbouring entries of this list.
        /// </summary>
        private List<GARVOTOR_HorizonPoint> listOfHorizonPointsSortet = new List<GARVOTOR_HorizonPoint>();
        /// <summary>
        /// Stays Undefined unless the second constructor or the _Type setter supplies a value.
        /// </summary>
        private zendeRa.lineSegment.GARVOTOR_horizonType type = zendeRa.lineSegment.GARVOTOR_horizonType.Undefined;

        public GARVOTOR_Horizon()
        {

        }
        public GARVOTOR_Horizon(zendeRa.lineSegment.GARVOTOR_horizonType type)
        {
            this.type = type;
        }

        public string HorizonName
        {
            get { return horizonName; }
            set { horizonName = value; }
        }

        /// <summary>
        /// Short label made of number and name joined by a slash: KZ 12 with name "A" gives "12/A",
        /// and KZ 12 with an empty name gives just "12".
        /// </summary>
        public string HorizontBeschreibung
        {
            get
            {
                if (horizonName != "")
                {
                    return horizonKZ.ToString() + "/" + horizonName;
                }
                return horizonKZ.ToString();
            }
        }
        /// <summary>
        /// The setter replaces the dictionary alone and leaves the sorted list untouched, so a
        /// caller swapping one collection must keep the other holding the same points.
        /// </summary>
        public Dictionary<string, GARVOTOR_HorizonPoint> _DictOfHorizonPoints
        {
            get { return dictonaryOfHorizonPoints; }
            set { dictonaryOfHorizonPoints = value; }
        }

        public List<GARVOTOR_HorizonPoint> _ListOfHorizonPointsSortet
        {
            get { return listOfHorizonPointsSortet; }
            set { listOfHorizonPointsSortet = value; }
        }

        public int _HorizonKZ
        {
            get { return horizonKZ; }
            set { horizonKZ = value; }
        }
        public double Station
        {
            get { return station; }
            set { station = value; }
        }
        public System.Drawing.Color _HorizonColor
        {
            get { return horizonColor; }
            set { horizonColor = value; }
        }

        public bool _IsHorizonVisible
        {
            get { return isHorizonVisible; }
            set { isHorizonVisible = value; }
        }

        public zendeRa.lineSegment.GARVOTOR_horizonType _Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Three-way comparison on horizonKZ only. Horizons with equal numbers compare as 0
        /// whatever their names or points, so List.Sort may leave them in any relative order.
        /// </summary>
        public int CompareTo(GARVOTOR_Horizon otherHorizon)
        {
            int comparison = 0;

            if (horizonKZ < otherHorizon.horizonKZ)
            {
                comparison = -1;
            }
            else if (horizonKZ > otherHorizon.horizonKZ)
            {
                comparison = 1;
            }
            return comparison;
        }

        /// <summary>
        /// Same content as HorizontBeschreibung but joined by a space, e.g. "12 A".
        /// </summary>
        public override string ToString()
        {
            if (horizonName != "")
            {
                return horizonKZ.ToString() + " " + horizonName;
            }
            return horizonKZ.ToString();
        }

        /// <summary>
        /// Empties both collections together so the dictionary and the list stay paired.
        /// </summary>
        public void clearHorizonData()
        {
            dictonaryOfHorizonPoints.Clear();
            listOfHorizonPointsSortet.Clear();
        }

        /// <summary>
        /// Plain point with no slope, no track width and no secondary flag.
        /// </summary>
        public void addPoint(double y, double z, string name, GARVOTOR_horizonPointType type)
        {
            GARVOTOR_HorizonPoint hp = addPoint(y, z, name, type, false, 0.0, false, false, false);
        }
        /// <summary>
        /// Secondary point whose isSlope flag comes from the caller; hasSolpe stays false and slope
        /// is 0.
        /// </summary>
        public void addSecondaryPoint(double y, double z, string name, GARVOTOR_horizonPointType type,bool isSlope)
        {
            GARVOTOR_HorizonPoint hp = addPoint(y, z, name, type,false,0.0, false, isSlope , true);
        }
        public void addSecondaryPoint(double y, double z, string name, GARVOTOR_horizonPointType type)
        {
            GARVOTOR_HorizonPoint hp = addPoint(y, z, name, type, false, 0.0, false, false, true);
        }
        /// <summary>
        /// Construction point with slope data: the caller's isSlope goes into hasSolpe, while the
        /// point's own isSlope and hasTrackWidth are set true. deltaZ and width are set after the
        /// call because the nine-argument overload has no parameters for them. This works because
        /// that overload returns the very instance it stored.
        /// </summary>
        public void addPoint(double y, double z, double slope, double dZ, double width, bool isSlope, string name)
        {
            GARVOTOR_HorizonPoint hp= addPoint(y, z, name, GARVOTOR_horizonPointType.construction, isSlope, slope, true, true, false);
            hp.deltaZ = dZ;
            hp.width = width;
        }

        /// <summary>
        /// Builds a new point, stamps it with the current horizon number and hands it to
        /// addPointToDictonary. The point is returned even when a duplicate name kept it out of
        /// both collections.
        /// </summary>
        public GARVOTOR_HorizonPoint addPoint(double y, double z, string name, GARVOTOR_horizonPointType type, bool hasSlope,double slope, bool hasTrack, bool isSlope, bool isSecondary)
        {
            GARVOTOR_HorizonPoint hp = new GARVOTOR_HorizonPoint();
            hp.name = name;
            hp.y = y;
            hp.z = z;
            hp.horizonKZ = _HorizonKZ;
            hp.pointType = type;
            hp.hasSolpe = hasSlope;
            hp.slope = slope;
            hp.hasTrackWidth = hasTrack;    
            hp.isSecodary = isSecondary;
            hp.isSlope=isSlope;

            bool isAdded=addPointToDictonary(hp);
            return hp;
        }

        /// <summary>
        /// Stores a createCopy of the given point rather than the instance itself, so later changes
        /// to the caller's object do not reach this horizon. The copy keeps its name and is
        /// rejected if that name is already taken.
        /// </summary>
        public void addPointToHorizon(GARVOTOR_HorizonPoint horizonPoint)
        {
            GARVOTOR_HorizonPoint p= horizonPoint.createCopy();
            bool isAdded = addPointToDictonary(p);
        }

        /// <summary>
        /// Single entry point for both collections: a new name goes into the dictionary and is
        /// appended to the list, so the list is unsorted until the next sort. A name already
        /// present leaves both collections untouched, logs an error on the active object and
        /// returns false.
        /// </summary>
        private bool addPointToDictonary(GARVOTOR_HorizonPoint hP)
        {
            if (!dictonaryOfHorizonPoints.ContainsKey(hP.name))
                {
                    dictonaryOfHorizonPoints.Add(hP.name, hP);
                    listOfHorizonPointsSortet.Add(hP);
                    return true;
                }
                else
                {
                    dynamicCrossProfile._Instance._ActiveObject.addError("Punkt mit der Bezeichnung: " + hP.name + " wird bereits verwendet");
                }
            return false;
        }

        /// <summary>
        /// Uses the point type's own comparison. The segment methods below read consecutive entries
        /// as neighbours, so they give meaningful segments only if that comparison orders points by
        /// y.
        /// </summary>
        public void sortHorizonPoints()
        {
            listOfHorizonPointsSortet.Sort();
        }

        /// <summary>
        /// Iterates the dictionary values, which are the same objects as in the list, so retyping
        /// to tin and rounding y and z to three decimals shows through both collections.
        /// </summary>
        public void setHorizonPointTypeDGMandRound()
        {
            foreach (GARVOTOR_HorizonPoint p in _DictOfHorizonPoints.Values)
            {
                p.pointType = GARVOTOR_horizonPointType.tin;
                p.y=Math.Round(p.y,3);
                p.z =Math.Round(p.z, 3);
            }
        }

        /// <summary>
        /// Returns a new horizon numbered newHorizonKZ whose points are named "1", "2", ... in
        /// order. With deltaZ every point is lifted by dist rounded to three decimals; e.g. dist
        /// 0.2504 turns z 10.0 into 10.25. Otherwise the sorted points form a polyline, and its
        /// CreateParallel(dist) result supplies the points. With fewer than two points an error is
        /// logged and the empty horizon is returned.
        /// </summary>
        public GARVOTOR_Horizon getParallelOfTotalHorizon(int newHorizonKZ, double dist, GARVOTOR_parallelType pType)
        {
            GARVOTOR_Horizon neuerHorizont = new GARVOTOR_Horizon();
            GeometrieManager.GeoObjectPolyline polyLine = new GeometrieManager.GeoObjectPolyline();
            GeometrieManager.GeoObjectPolyline pLParallel = new GeometrieManager.GeoObjectPolyline();
            GeometrieManager.GeoPoint pGeo = null;
            int jP = 1;
            // Set before any point is added because addPoint copies the current horizon number
            // onto each new point.
            neuerHorizont._HorizonKZ = newHorizonKZ;
            // Sorts this horizon in place, so the call also reorders this object's own list.
            sortHorizonPoints();

            if (pType == GARVOTOR_parallelType.deltaZ)
            {
                foreach (GARVOTOR_HorizonPoint iHp in listOfHorizonPointsSortet)
                {
                    pGeo = new GeometrieManager.GeoPoint(iHp.y, iHp.z);
                    // Only Y is overwritten; X keeps the value set by the constructor.
                    pGeo.Y = iHp.z + Math.Round(dist, 3);
                    // jP restarts at 1 on each call, so names in the new horizon are unique and
                    // never clash in addPointToDictonary.
                    neuerHorizont.addPoint(pGeo.X, pGeo.Y,jP.ToString() , GARVOTOR_horizonPointType.construction);
                    jP++;
                }
                return neuerHorizont;
            }

            foreach (GARVOTOR_HorizonPoint iHp in listOfHorizonPointsSortet)
            {
                pGeo = new GeometrieManager.GeoPoint();
                pGeo.X = iHp.y;
                pGeo.Y = iHp.z;
                polyLine.AddPoint(pGeo);
            }
            // A parallel needs at least one segment, i.e. two points.
            if (polyLine.PL.Count > 1)
            {
                pLParallel = polyLine.CreateParallel(dist);
                foreach (GeometrieManager.GeoPoint pG in pLParallel.PL)
                {
                    neuerHorizont.addPoint(pG.X, pG.Y,jP.ToString(), GARVOTOR_horizonPointType.construction);
                    jP++;
                }
              
            }
            else
            {
                dynamicCrossProfile._Instance.addError("Parallele nicht möglich, falsche Punktanzahl!", "", "");
            }
            return neuerHorizont;
        }

        /// <summary>
        /// Copies coordinates in the current list order without sorting first, mapping y to X and z
        /// to Y. The polyline gets new GeoPoint objects rather than this horizon's points.
        /// </summary>
        public GARVOTOR_ProfilePolyline createPolylineFromHorizon(string polyLineName)
        {
            GARVOTOR_ProfilePolyline profPolyline = new GARVOTOR_ProfilePolyline();
            GeometrieManager.GeoPoint pGeo = null;
            profPolyline.lineName = polyLineName;

            foreach (GARVOTOR_HorizonPoint iHp in listOfHorizonPointsSortet)
            {
                pGeo = new GeometrieManager.GeoPoint();
                pGeo.X = iHp.y;
                pGeo.Y = iHp.z;
                profPolyline.polyLine.PL.Add(pGeo);
            }

            return profPolyline;
        }

      
        /// <summary>
        /// Draws the horizon as segments between consecutive list entries, inside a selection group
        /// tied to this object on the "Horizont" layer. The pen colour comes from horizonTools by
        /// horizon number and falls back to dark gray if that lookup throws.
        /// </summary>
        public void drawMe(lorlaZa.localDisplayList GL, double textSize, double textAngle, double lineWidth, bool isText, bool drawPoints)
        {
            System.Drawing.Pen pen1 = null;
            System.Drawing.Brush brush1 = System.Drawing.Brushes.Black;

            if (true)
            {
                try
                {
                    pen1 = new System.Drawing.Pen(horizonTools._Instance.getColorFromHorizon(horizonKZ));
                }
                catch
                {
                    pen1 = new System.Drawing.Pen(System.Drawing.Color.DarkGray);               
                }
                GL.AddPenBrush(pen1, brush1);

                // Zaehler counts visited points so the first point, which has no predecessor,
                // draws no segment.
                int Zaehler = 0;
                double xLast = 0.0;
                double zLast = 0.0;
            
                // Clearing first and then selecting the layer sends the objects that follow to the
                // "Horizont" selection layer until the assignment is cleared again at the end.
                GL.SetNoObjectsToSelectionLayer();
                lorlaZa.DrawingLayer selLayer = GL.AddSelectionLayerByObject("Horizont", "Horizont", "Horiznt", "Horizont");
                GL.SetFollowingObjectsToSelectionLayer("Horizont");
                lorlaZa.displayObjectGroup g1 = GL.StartGroup(this);
                foreach (GARVOTOR_HorizonPoint s in listOfHorizonPointsSortet)
                {
                    if (Zaehler > 0)
                    {
                         GL.AddLine2D(s.y, s.z, xLast, zLast, lineWidth);
                    }
                    // Each point is drawn here inside the group and again in the loop after
                    // StopGroup, so every point is emitted twice.
                    s.drawMe(GL, textSize, textAngle, 0.01, isText, drawPoints,  (pen1));
                    xLast = s.y;
                    zLast = s.z;
                    Zaehler++;
                }
                GL.StopGroup();

                // This second pass draws the points outside the selection group, before the layer
                // assignment is cleared.
                foreach (GARVOTOR_HorizonPoint s in listOfHorizonPointsSortet)//POints of horizont
                {
                    s.drawMe(GL, textSize, textAngle, 0.01, isText, drawPoints, (pen1));
                }
                GL.SetNoObjectsToSelectionLayer();
            }
        }

        /// <summary>
        /// Zeichnet den Horizont
        /// </summary>
        /// <param name="GL">zeichentool</param>
        /// <param name="textSize">Textgrösse</param>
        /// <param name="textAngle">Winkel Punktnummern</param>
        /// <param name="lineWidth">Physische Linienbreite in m</param>
        /// <param name="isText">blendet Punktnummern ein</param>
        /// <param name="drawPoints">blendet Individuelle POunkte ein</param>
        /// <param name="isHorizonText">Blendet die Horizontnummer ein</param>
        /// <param name="isSlopeText">Blendet die Steigungsinfo ein</param>
        public void drawMe(lorlaZa.localDisplayList GL, double textSize, double textAngle, double lineWidth, bool isText, bool drawPoints, bool isHorizonText, bool isSlopeText)
        {
            // On top of the plain drawing, adds optional per-segment labels for the horizon number
            // and the gradient. The brush gets the same colour as the pen, with black as the
            // fallback.
            System.Drawing.Pen pen1 = null;
            System.Drawing.Brush brush1 = null;

            if (true)
            {
                try
                {
                    System.Drawing.Color co=horizonTools._Instance.getColorFromHorizon(horizonKZ);
                    pen1 = new System.Drawing.Pen(co);
                    brush1 =new System.Drawing.SolidBrush(co);
                }
                catch
                {
                    pen1 = new System.Drawing.Pen(System.Drawing.Color.DarkGray);
                    brush1=System.Drawing.Brushes.Black;
                }
                GL.AddPenBrush(pen1, brush1);

                int Zaehler = 0;
                double xLast = 0.0;
                double zLast = 0.0;
                double slope = 0;

                GeometrieManager.GeoTool myGeoTool = new GeometrieManager.GeoTool();
                GL.SetNoObjectsToSelectionLayer();
                lorlaZa.DrawingLayer selLayer = GL.AddSelectionLayerByObject("Horizont", "Horizont", "Horiznt", "Horizont");
                GL.SetFollowingObjectsToSelectionLayer("Horizont");
                lorlaZa.displayObjectGroup g1 = GL.StartGroup(this);

                foreach (GARVOTOR_HorizonPoint s in listOfHorizonPointsSortet)
                {
                    if (Zaehler > 0)
                    {
                        // The horizon number is written along every segment, not once per horizon.
                        if (isHorizonText)
                        {
                            GL.AddColorDef(pen1.Color);
                            GL.AddTextOnLine2D(_HorizonKZ.ToString(), xLast, zLast, s.y, s.z, textSize, 2, false);
                        }
                        if (isSlopeText)
                        {
                            // Any exception while labelling is swallowed, so a failed label never
                            // stops the segment line from being drawn.
                            try
                            {
                                // Segments of 0.25 or shorter get no gradient text.
                                if (myGeoTool.CoordDistance2D(xLast, zLast, s.y, s.z) > 0.25)
                                {
                                    // Horizontal run over vertical rise, giving the n of an n:1
                                    // slope. A flat segment divides by zero, yields infinity and
                                    // falls into the percent branch instead of throwing. Example:
                                    // from (0, 0) to (3, -1.5) this gives -2.0 and the text "im
                                    // -2.0:1".
                                    slope = (s.y - xLast) / (s.z - zLast);
                                    slope = Math.Round(slope, 1);
                                    string text = "";
                                    // Slopes steeper than 1:5 are shown as n:1, flatter ones as
                                    // percent grade. E.g. from (0, 0) to (4, 0.1) the ratio 40
                                    // fails this test and gives 0.1 / 4 * 100 = 2.5 %.
                                    if (Math.Abs(slope) < 5)
                                    {
                                        GL.AddColorDef(pen1.Color);
                                        text =  "im " + string.Format("{0:0.0}", slope) + ":1  ";
                                        // An asterisk marks a segment whose end point is not
                                        // flagged isSlope.
                                        if (!s.isSlope) text += "*";
                                        GL.AddTextOnLine2D(text, xLast, zLast, s.y , s.z, textSize, 0.0, 2, false);
                                    }
                                    else
                                    {
                                        slope = Math.Round((s.z - zLast) / (s.y - xLast) * 100, 1);
                                        GL.AddColorDef(pen1.Color);
                                        text = string.Format("{0:0.0}", slope) + " %  ";
                                        if (!s.isSlope) text += "*";
                                        GL.AddTextOnLine2D(text, xLast, zLast, s.y , s.z, textSize, 0.0, 2, false);
                                    }
                                }
                            }
                            catch { }
                        }
                        GL.AddLine2D(s.y, s.z, xLast, zLast, lineWidth);
                    }
                    s.drawMe(GL, textSize, textAngle, 0.01, isText, drawPoints, (pen1));
                    xLast = s.y;
                    zLast = s.z;
                    Zaehler++;
                }
                GL.StopGroup();

                foreach (GARVOTOR_HorizonPoint s in listOfHorizonPointsSortet)//POints of horizont
                {
                    s.drawMe(GL, textSize, textAngle, 0.01, isText, drawPoints, (pen1));
                }
                GL.SetNoObjectsToSelectionLayer();
            }
        }

        /// <summary>
        /// Copies, with their original names, the points whose y lies in the closed range yStart to
        /// yEnd. It stops at the first point beyond yEnd, which assumes the list is already in
        /// ascending y. Unlike getPartOfHorizon it adds no interpolated end points, messgText is
        /// always empty, and the new horizon keeps the default number 10.
        /// </summary>
        public GARVOTOR_Horizon getPartOfHorizonBetweenPoints(double yStart, double yEnd, out string messgText)
        {
            messgText = "";
            GARVOTOR_Horizon partHorizon = new GARVOTOR_Horizon();

            foreach (GARVOTOR_HorizonPoint hP in _ListOfHorizonPointsSortet)
            {
                if (hP.y >= yStart)
                {               
                        if (hP.y <= yEnd)
                        {                        
                                partHorizon.addPointToHorizon(hP);                   
                            continue;
                        }
                }
                if (hP.y > yEnd) break;                 
            }
            return partHorizon;
        }
        /// <summary>
        /// Copies the point, renames it to the running counter and increments the counter, so the
        /// partial horizon gets names "1", "2", ... that cannot collide. addPointToHorizon then
        /// stores a further copy.
        /// </summary>
        private void addPointToNewHorizon(ref int counter,ref GARVOTOR_Horizon newHorizon, GARVOTOR_HorizonPoint otherPoint)
        {
            GARVOTOR_HorizonPoint newHorizonPoint = otherPoint.createCopy();
            newHorizonPoint.name = counter.ToString();
            newHorizon.addPointToHorizon(newHorizonPoint);
            counter += 1;
        }

        /// <summary>
        /// Cuts the range yStart to yEnd out of the list and returns it as a new horizon with
        /// sequential names, inserting interpolated points where a bound falls inside a segment.
        /// Bounds within 0.001 of an existing y reuse that point instead of interpolating. Only an
        /// empty horizon returns null with a message.
        /// </summary>
        public GARVOTOR_Horizon getPartOfHorizon(double yStart, double yEnd, out string messgText)
        {
            messgText = "";
            if (_ListOfHorizonPointsSortet.Count < 1)
            {
                messgText = HorizonName + "  leer.";
                return null;
            }
            int newPointNumber = 1;
            GARVOTOR_HorizonPoint hP;
            GARVOTOR_Horizon partHorizon = new GARVOTOR_Horizon();

            // When yStart lies before the first point, the cut starts at the first point itself,
            // with no extrapolated point ahead of it.
            if (yStart < _ListOfHorizonPointsSortet[0].y)
            {
                addPointToNewHorizon(ref newPointNumber, ref partHorizon,_ListOfHorizonPointsSortet[0]);
                for (int i = 1; i < _ListOfHorizonPointsSortet.Count; i++)
                {
                    if (_ListOfHorizonPointsSortet[i].y < yEnd)
                    {
                        addPointToNewHorizon(ref newPointNumber, ref partHorizon,_ListOfHorizonPointsSortet[i]);

                    }
                    else
                    {
                        // A point within 0.001 of yEnd closes the cut with that point itself.
                        if (Math.Abs(_ListOfHorizonPointsSortet[i].y - yEnd) < 0.001)
                        {
                            addPointToNewHorizon(ref newPointNumber, ref partHorizon, _ListOfHorizonPointsSortet[i]);
                            return partHorizon;
                        }
                        // At the first point past yEnd, the end is interpolated on the segment
                        // from i - 1 to i and the cut is complete.
                        if (_ListOfHorizonPointsSortet[i].y > yEnd)
                        {
                            hP = new GARVOTOR_HorizonPoint();
                            hP.y = yEnd;
                            hP.z = getHorizontHigthAt(i - 1, yEnd);
                            addPointToNewHorizon(ref newPointNumber, ref partHorizon, hP);
                            return partHorizon;
                        }
                    }

                }
            }
            else
            {
                // Finds the start: a point matching yStart within 0.001 is taken as is; otherwise
                // the first point beyond yStart triggers interpolation on the preceding segment. i
                // - 1 is never negative here because in this branch the first point cannot lie
                // beyond yStart.
                int startIndex = 0;
                int endIndex = 0;
                for (int i = 0; i < _ListOfHorizonPointsSortet.Count; i++)
                {
                    if (Math.Abs(_ListOfHorizonPointsSortet[i].y - yStart) < 0.001)
                    {
                        addPointToNewHorizon(ref newPointNumber, ref partHorizon, _ListOfHorizonPointsSortet[i]);
                        startIndex = i + 1;
                        break;
                    }

                    if (_ListOfHorizonPointsSortet[i].y > yStart)
                    {
                        hP = new GARVOTOR_HorizonPoint();
                        hP.y = yStart;
                        hP.z = getHorizontHigthAt(i - 1, yStart);
                        addPointToNewHorizon(ref newPointNumber, ref partHorizon, hP);
                        startIndex = i;
                        break;
                    }
                }
                // Example: points at y -5, 0 and 5 with yStart -2 and yEnd 3 give an interpolated
                // -2, the copied 0 and an interpolated 3, named "1" to "3". If yEnd lies past the
                // last point, the loop ends without an end point and the cut runs to the end of
                // the horizon.
                for (int i = startIndex; i < _ListOfHorizonPointsSortet.Count; i++)
                {
                    if (_ListOfHorizonPointsSortet[i].y < yEnd)
                    {
                        addPointToNewHorizon(ref newPointNumber, ref partHorizon, _ListOfHorizonPointsSortet[i]);

                    }
                    else
                    {
                        if (Math.Abs(_ListOfHorizonPointsSortet[i].y - yEnd) < 0.001)
                        {
                            addPointToNewHorizon(ref newPointNumber, ref partHorizon, _ListOfHorizonPointsSortet[i]);
                            return partHorizon;
                        }
                        if (_ListOfHorizonPointsSortet[i].y > yEnd)
                        {
                            hP = new GARVOTOR_HorizonPoint();
                            hP.y = yEnd;
                            hP.z = getHorizontHigthAt(i - 1, yEnd);
                            addPointToNewHorizon(ref newPointNumber, ref partHorizon, hP);
                            return partHorizon;
                        }
                    }
                }
            }


            return partHorizon;
        }
        /// <summary>
        /// Extends this horizon by a point 0.001 before the first list entry and one 0.001 after
        /// the last, takes their elevations from secondHorizon, and sorts again. Returns true on
        /// error: a failed first lookup returns at once, and a failed second one adds neither
        /// point. The list must hold at least one point, as index 0 is read unguarded. Because the
        /// names SH1 and SH2 are fixed, a second call is rejected as a duplicate name.
        /// </summary>
        public bool closeToSecondHorizon(GARVOTOR_Horizon secondHorizon)
        {
            bool isError = false;

            GARVOTOR_HorizonPoint firstPoint = new GARVOTOR_HorizonPoint();
            GARVOTOR_HorizonPoint lastPoint = new GARVOTOR_HorizonPoint();

            firstPoint.name = "SH1";
            lastPoint.name = "SH2";

            firstPoint.y = listOfHorizonPointsSortet[0].y - 0.001;
            firstPoint.z = secondHorizon.getElevationAtAxisDistance(firstPoint.y, out isError);
            if (isError)
            {
                return true;
            }
            lastPoint.y = listOfHorizonPointsSortet[listOfHorizonPointsSortet.Count - 1].y + 0.001;
            lastPoint.z = secondHorizon.getElevationAtAxisDistance(lastPoint.y, out isError);

            if (!isError)
            {
                addPointToHorizon(firstPoint);
                addPointToHorizon(lastPoint);
                _ListOfHorizonPointsSortet.Sort();
            }

            return isError;
        }

        /// <summary>
        /// Shifts every point's elevation in place; y is unchanged.
        /// </summary>
        public void setZ_Offset(double offset)
        {
            foreach (GARVOTOR_HorizonPoint hp in listOfHorizonPointsSortet)
            {
                hp.z += offset;
            }
        }

        /// <summary>
        /// Convenience overload that drops the error flag, so a failed extrapolation shows up only
        /// as -999.0 and the logged error.
        /// </summary>
        public double getElevationAtAxisDistance(double axisDistance)
        {
            bool isError = false;
            return getElevationAtAxisDistance(axisDistance, out isError);
        }

        /// <summary>
        /// Sorts the list, returns z for an exact y match, and otherwise interpolates linearly
        /// between the two neighbours that strictly bracket axisDistance; beyond the ends it
        /// extrapolates. Example: points (0, 10) and (4, 12) at axisDistance 1 give 10 + 2 * 1 / 4
        /// = 10.5. The match test is exact, with no tolerance.
        /// </summary>
        public double getElevationAtAxisDistance(double axisDistance, out bool isError)
        {
            isError = false;
            GARVOTOR_HorizonPoint hpLast = null;
            int count = 0;
            _ListOfHorizonPointsSortet.Sort();
            foreach (GARVOTOR_HorizonPoint hp in _ListOfHorizonPointsSortet)
            {
                if (axisDistance == hp.y)
                {
                    return hp.z;
                }
                if (count > 0)
                {
                    if (axisDistance > hpLast.y && axisDistance < hp.y)
                    {
                        double dPart = axisDistance - hpLast.y;
                        return hpLast.z + (hp.z - hpLast.z) * dPart / (hp.y - hpLast.y);
                    }
                }
                count++;
                hpLast = hp;
            }
            return getExtraplolatedElevation(axisDistance, out isError);                         
        }

        /// <summary>
        /// Linear elevation at axisDistance on the segment from index segment to segment + 1, with
        /// no check that axisDistance lies inside that segment. An index past the last segment
        /// returns 0.0.
        /// </summary>
        private double getHorizontHigthAt(int segment, double axisDistance)
        {
            if (segment > _ListOfHorizonPointsSortet.Count - 2)
            {
                return 0.0;
            }
            double dPart = axisDistance - _ListOfHorizonPointsSortet[segment].y;
            return _ListOfHorizonPointsSortet[segment].z + (_ListOfHorizonPointsSortet[segment + 1].z - _ListOfHorizonPointsSortet[segment].z) * dPart / (_ListOfHorizonPointsSortet[segment + 1].y - _ListOfHorizonPointsSortet[segment].y);
        }

        /// <summary>
        /// Continues the first segment backwards for a distance left of the horizon, or the last
        /// segment forwards for one right of it. With fewer than two points, or with a distance
        /// inside the horizon, it logs an error for the active station, sets isError and returns
        /// -999.0.
        /// </summary>
        public double getExtraplolatedElevation(double axisDistance, out bool isError)
        {
            isError = false;
            if (_ListOfHorizonPointsSortet.Count < 2)
            {
                dynamicCrossProfile._Instance._ActiveObject.addError(dynamicCrossProfile._Instance._ActiveStation, "Fehler beim Ermitteln der Erpolation. Horizont: " + horizonName + " hat weniger als 2 Punkte!");
                isError = true;
                return -999.0;
            }

            GeometrieManager.GeoPoint pEnd = null;
            GeometrieManager.GeoPoint pStart = null;
            double changeLength = 0.0;

            if (axisDistance < _ListOfHorizonPointsSortet[0].y)
            {
                pStart = new GeometrieManager.GeoPoint(_ListOfHorizonPointsSortet[1].y, _ListOfHorizonPointsSortet[1].z);
                pEnd = new GeometrieManager.GeoPoint(_ListOfHorizonPointsSortet[0].y, _ListOfHorizonPointsSortet[0].z);
                // changeLength holds the horizontal gap that has to be bridged.
                changeLength = _ListOfHorizonPointsSortet[0].y - axisDistance;
            }
            else
            {
                if (axisDistance > _ListOfHorizonPointsSortet[_ListOfHorizonPointsSortet.Count - 1].y)
                {
                    pStart = new GeometrieManager.GeoPoint(_ListOfHorizonPointsSortet[_ListOfHorizonPointsSortet.Count - 2].y, _ListOfHorizonPointsSortet[_ListOfHorizonPointsSortet.Count - 2].z);
                    pEnd = new GeometrieManager.GeoPoint(_ListOfHorizonPointsSortet[_ListOfHorizonPointsSortet.Count - 1].y, _ListOfHorizonPointsSortet[_ListOfHorizonPointsSortet.Count - 1].z);
                    changeLength = axisDistance - _ListOfHorizonPointsSortet[_ListOfHorizonPointsSortet.Count - 1].y;
                }
                else
                {
                    dynamicCrossProfile._Instance._ActiveObject.addError(dynamicCrossProfile._Instance._ActiveStation, "Fehler beim Ermitteln der Erpolation. Horizont: " + horizonName + " Die Achsabszisse liegt innerhalb des Horizontes!");
                    isError = true;
                    return -999.0;
                }            
            }
            // Converts the horizontal gap into a length along the sloped segment: a segment from
            // (0, 0) to (3, 4) is 5 long over 3 horizontally, so a gap of 6 becomes 10. A vertical
            // segment keeps the gap unchanged.
            if (pEnd.X != pStart.X)
            {
                changeLength = changeLength * GeometrieManager.GeoTool.Get().CoordDistance2D(pStart.X, pStart.Y, pEnd.X, pEnd.Y) / Math.Abs(pEnd.X - pStart.X);
            }
            // The extension is passed as the end-side length with 0.0 at the start, and pEnd.Y is
            // read after the call, which receives pEnd by ref.
            bool hr = GeometrieManager.GeoTool.Get().LineChangeLength(ref pStart, ref pEnd, 0.0, changeLength);
            return pEnd.Y;
        }

      

        /// <summary>
        /// Intersects the line lineP1-lineP2 with the horizon segments and writes the chosen point
        /// to y and z. Returns false, with an error on the active object, for fewer than two
        /// points, when no cut exists, or when an extrapolated cut lies on the wrong side. For a
        /// wrong-side cut y and z are still written.
        /// </summary>
        public bool findIntersectToHorizon(GeometrieManager.GeoPoint lineP1, GeometrieManager.GeoPoint lineP2, bool isFirstCut, bool isChangeLength, GARVOTOR_profileSide side, out double y, out double z)
        {
            if (listOfHorizonPointsSortet.Count < 2)
            {
                dynamicCrossProfile._Instance._ActiveObject.addError(dynamicCrossProfile._Instance._ActiveStation, "Fehler beim Finden des Schnittpunktes. Horizont: " + horizonName + " hat weniger als 2 Punkte!");
                y = 0.0;
                z = 0.0;
                return false;
            }
            sortHorizonPoints();
            List<GeometrieManager.GeoPoint> cuttingPointsList = new List<GeometrieManager.GeoPoint>();
            bool isSolutionOk = true;
            // Works on createCopy results so the lengthening below does not touch the caller's
            // points.
            GeometrieManager.GeoPoint p1 = lineP1.createCopy();
            GeometrieManager.GeoPoint p2 = lineP2.createCopy();
            GeometrieManager.GeoPoint p3 = new GeometrieManager.GeoPoint();
            GeometrieManager.GeoPoint p4 = new GeometrieManager.GeoPoint();
            GeometrieManager.GeoPoint pMeet = new GeometrieManager.GeoPoint();

            y = 0.0;
            z = 0.0;
            // Optionally lengthens the cutting line, passing 30.0 for both ends.
            if (isChangeLength)
            {
                GeometrieManager.GeoTool.Get().LineChangeLength(ref p1, ref p2, 30.0, 30.0);
            }

            //find Cut with horizont
            for (int i = 0; i < listOfHorizonPointsSortet.Count - 1; i++)
            {
                p3.X = listOfHorizonPointsSortet[i].y;
                p3.Y = listOfHorizonPointsSortet[i].z;
                p4.X = listOfHorizonPointsSortet[i + 1].y;
                p4.Y = listOfHorizonPointsSortet[i + 1].z;

                // pMeet is reused by ref for every segment, so each hit is stored as a copy
                // instead of the shared instance.
                if (GeometrieManager.GeoTool.Get().GetMeetPoint(p1, p2, p3, p4, ref pMeet) == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
                {
                    cuttingPointsList.Add(pMeet.createCopy());
                }
            }
            //not found check extraplation
            if (cuttingPointsList.Count == 0)
            {
                // When no segment was hit, the end segment on the requested side is lengthened by
                // 10.0 at both ends and tried once more. That is the first segment for links and
                // the last segment otherwise.
                int k=0;
                if (side == GARVOTOR_profileSide.links)
                {
                    k = 0;
                }
                else
                {
                    k = listOfHorizonPointsSortet.Count - 2;
                }
                p3.X = listOfHorizonPointsSortet[k].y;
                p3.Y = listOfHorizonPointsSortet[k].z;
                p4.X = listOfHorizonPointsSortet[k + 1].y;
                p4.Y = listOfHorizonPointsSortet[k + 1].z;
                bool showError = GeometrieManager.GeoTool.Get().LineChangeLength(ref p3, ref p4, 10.0, 10.0);
                if (GeometrieManager.GeoTool.Get().GetMeetPoint(p1, p2, p3, p4, ref pMeet) == GeometrieManager.GeoTool.MeetPointDef.MeetAbsolute)
                {
                    // Stored without a copy because pMeet is not reused after this point. If
                    // lineP1 lies left of 0, the cut is accepted only at or left of lineP1; if it
                    // lies right of 0, only at or right of it; at exactly 0 no check is made.
                    cuttingPointsList.Add(pMeet);
                    // if the cut is extraplated, direction is checkt
                    if (lineP1.X < 0 && pMeet.X > lineP1.X)
                    {
                        dynamicCrossProfile._Instance._ActiveObject.addError(dynamicCrossProfile._Instance._ActiveStation, "Fehler beim Finden des Schnittpunktes. Horizont: " + horizonName + " Der Schnittpunk mit der linken Böschung liegt in der falschen Richtung!");
                        isSolutionOk = false;
                    }
                    else if (lineP1.X > 0.0)
                    {
                        if (pMeet.X < lineP1.X)
                        {
                            dynamicCrossProfile._Instance._ActiveObject.addError(dynamicCrossProfile._Instance._ActiveStation, "Fehler beim Finden des Schnittpunktes. Horizont: " + horizonName + " Der Schnittpunk mit der rechten Böschung liegt in der falschen Richtung!");
                            isSolutionOk = false;
                        }
                    }
                }

            }

            if (cuttingPointsList.Count == 0)
            {
                dynamicCrossProfile._Instance._ActiveObject.addError(dynamicCrossProfile._Instance._ActiveStation, "Fehler beim Finden des Schnittpunktes. Horizont: " + horizonName + " Der Schnittpunkt konnte nicht gefunden werden. Unschärfe zu groß!");
                return false;
            }
            // A single cut is taken as is and keeps any wrong-side flag set above.
            if (cuttingPointsList.Count == 1)
            {
                y = cuttingPointsList[0].X;
                z = cuttingPointsList[0].Y;
            }
            else
            {              
                    // With several cuts, the one nearest lineP1 wins and the result is reported as
                    // valid. Only candidates closer than 10000 qualify; if none does, pK stays the
                    // freshly built point.
                    double summist = 10000;
                    double dTemp = 0.0;
                    GeometrieManager.GeoPoint pK = new GeometrieManager.GeoPoint();
                    foreach (GeometrieManager.GeoPoint pp in cuttingPointsList)
                    {
                        dTemp = GeometrieManager.GeoTool.Get().CoordDistance2D(pp.X, pp.Y, lineP1.X, lineP1.Y);
                        if (dTemp < summist)
                        {
                            summist = dTemp;
                            pK = pp;
                        }
                    }
                    //pk has the smallest distanze for lineP1
                    y = pK.X;
                    z = pK.Y;
                    isSolutionOk = true;
            }
            return isSolutionOk;
        }
    }
    /// <summary>
    /// Pairs a name with a GeometrieManager polyline; createPolylineFromHorizon fills one from a
    /// horizon's points.
    /// </summary>
    public class GARVOTOR_ProfilePolyline
    {
        public string lineName = "";
        public GeometrieManager.GeoObjectPolyline polyLine = new GeometrieManager.GeoObjectPolyline();

        public GARVOTOR_ProfilePolyline()
        {

        }
    }
    /// <summary>
    /// Stores an arbitrary object together with a description and the deletion flag given to the
    /// constructor, which replaces the default of true.
    /// </summary>
    public class undoObject
    {
        public System.Object internalObject;
        public string description = "";
        public bool isDeleted = true;
        public undoObject(string comment, System.Object o, bool isObjDeleted)
        {
            this.description = comment;
            this.internalObject = o;
            this.isDeleted = isObjDeleted;
        }
    }
}
