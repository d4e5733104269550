/*
 * Holds the cut, fill and layer areas of one cross-section station and draws them.
 * stationEllingAreas sorts ellingArea objects into category lists and draws each list with a fixed
 * brush. An ellingArea collects horizon points and turns them into a polyline when its area is
 * first calculated; it takes the absolute polygon area and adds up volume to the previous station
 * with the average-end-area rule. The order of calls matters: add points, then calculateArea, then
 * calculateVolume, because the volume reads the stored area. localHorizon keeps locHorizonPoint
 * objects that sort by their y offset; the remaining classes only hold running totals or polygons
 * for each station.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GeometrieManager;

namespace TallaZo
{   
    /// <summary>
    /// Pairs a station value with a message text; mssg starts as an empty string rather than null.
    /// </summary>
    public class cutMessage
    {
        public double station;
        public string mssg = "";
    }

    /// <summary>
    /// Groups every area of one station by category so that drawMe can render them together.
    /// </summary>
    public class stationEllingAreas
    {

        #region private Felder 
        private double station;
        /// <summary>
        /// Every list starts empty, so drawMe can run before any setter has assigned a list.
        /// </summary>
        private List<ellingArea> cutList = new List<ellingArea>();
        private List<ellingArea> fillList = new List<ellingArea>();
        private List<ellingArea> layerList = new List<ellingArea>();
        private List<ellingArea> muboListCut = new List<ellingArea>();
        private List<ellingArea> muboListFillLeft = new List<ellingArea>();
        private List<ellingArea> muboListFillRight = new List<ellingArea>();
        private List<ellingArea> fssList = new List<ellingArea>();
        private List<ellingArea> afbList = new List<ellingArea>();
        private List<ellingArea> binderList = new List<ellingArea>();
        private List<ellingArea> tragSchichtList = new List<ellingArea>();

        #endregion

        public List<ellingArea> MuboListCut { get => muboListCut; set => muboListCut = value; }
        public List<ellingArea> MuboListFillLeft { get => muboListFillLeft; set => muboListFillLeft = value; }
        public List<ellingArea> MuboListFillRight { get => muboListFillRight; set => muboListFillRight = value; }
        public List<ellingArea> FssList { get => fssList; set => fssList = value; }
        public List<ellingArea> AfbList { get => afbList; set => afbList = value; }
        public List<ellingArea> BinderList { get => binderList; set => binderList = value; }
        public List<ellingArea> TragSchichtList { get => tragSchichtList; set => tragSchichtList = value; }

        public double _Station { get => station; set => station = value; }
        public List<ellingArea> _FillList { get => fillList; set => fillList = value; }
        public List<ellingArea> _CutList { get => cutList; set => cutList = value; }
        public List<ellingArea> _LayerList { get => layerList; set => layerList = value; }

        #region public Methoden

        /// <summary>
        /// Draws cut in brown, fill in lime green, layers and pavement lists in gray shades, and
        /// the mubo fills in green, in the order listed. Each ellingArea skips itself when its area
        /// is below 0.001, so areas that were never calculated do not appear.
        /// </summary>
        public void drawMe(lorlaZa.localDisplayList GL, double textSize, double lineWidth, Boolean isText)
        {
            foreach (ellingArea ea in cutList)
            {
                ea.drawMe(GL, textSize, lineWidth, isText, Brushes.Brown);
            }
            foreach (ellingArea ea in fillList)
            {
                ea.drawMe(GL, textSize, lineWidth, isText, Brushes.LimeGreen);
            }
            foreach (ellingArea ea in layerList)
            {
                ea.drawMe(GL, textSize, lineWidth, isText,Brushes.Gray);
            }
            foreach (ellingArea ea in fssList)
            {
                ea.drawMe(GL, textSize, lineWidth, isText, Brushes.LightGray);
            }

            foreach (ellingArea ea in muboListCut)
            {
                ea.drawMe(GL, textSize, lineWidth, isText, Brushes.LightCoral);
            }
            foreach (ellingArea ea in this.muboListFillLeft)
            {
                ea.drawMe(GL, textSize, lineWidth, isText, Brushes.Green);
            }
            foreach (ellingArea ea in this.muboListFillRight)
            {
                ea.drawMe(GL, textSize, lineWidth, isText, Brushes.Green);
            }
            foreach (ellingArea ea in this.afbList)
            {
                ea.drawMe(GL, textSize, lineWidth, isText, Brushes.Gray);
            }
            foreach (ellingArea ea in this.binderList)
            {
                ea.drawMe(GL, textSize, lineWidth, isText, Brushes.Gray);
            }
            foreach (ellingArea ea in this.tragSchichtList)
            {
                ea.drawMe(GL, textSize, lineWidth, isText, Brushes.Gray);
            }
        }
        #endregion
    }
    public class ellingArea
    {
        #region private Felder  
        /// <summary>
        /// Filled lazily from pointList by refreshPolyline the first time calculateArea finds it
        /// empty.
        /// </summary>
        private GeoObjectPolyline pl = new GeoObjectPolyline();

        /// <summary>
        /// Set by calculateVolume; totalVolume keeps adding up on this instance across calls.
        /// </summary>
        private double volumeToPrevius = 0;
        private double totalVolume = 0;
        private double totalArea = 0;
        private double area = 0;
        #endregion

        #region public Felder
        /// <summary>
        /// Private despite the region name; callers reach it through the getter-only _PointList or
        /// through addPoint.
        /// </summary>
        private List<GARVOTOR_HorizonPoint> pointList = new List<GARVOTOR_HorizonPoint>();
        public ellingTyp typ = ellingTyp.other;
        private String name = "";

        #endregion
        public double _Area { get => area; set => area = value; }
        public double TotalArea { get => totalArea; set => totalArea = value; }
        public double _VolumeToPrevius { get => volumeToPrevius; set => volumeToPrevius = value; }
        public double _TotalVolume { get => totalVolume; set => totalVolume = value; }
        public String _Name { get => name; set => name = value; }
        public List<GARVOTOR_HorizonPoint> _PointList { get => pointList;}
        public GeoObjectPolyline _Polyline { get => pl; set => pl = value; }

        #region Konstruktor

        public ellingArea()
        {
        }

        #endregion

        #region public Funktionen

        /// <summary>
        /// Rebuilds the polyline only when it has no vertices. After that, points added later do
        /// not change the area unless the polyline is replaced through _Polyline. The absolute
        /// value makes the result independent of the point order, clockwise or counter-clockwise.
        /// </summary>
        public void calculateArea()
        {
        
            if (pl.PL.Count == 0)
            {
                refreshPolyline();
            }
            this.area = Math.Abs(pl.CalculateArea());
        }
        /// <summary>
        /// Average-end-area volume: with dist 20, area 5 and previousArea 3, the result is 20 * (5
        /// + 3) / 2 = 80. Call calculateArea first, because the stored area is used. Each call adds
        /// to totalVolume again, so call it once per station step.
        /// </summary>
        public void calculateVolume(double distToPreviousStation, double previousArea)
        {
            this.volumeToPrevius = distToPreviousStation * ((area + previousArea) / 2);
            this.totalVolume += volumeToPrevius;
        }

        public void addPoint(GARVOTOR_HorizonPoint p)
        {
            this.pointList.Add(p);
        }
        /// <summary>
        /// Maps horizon y to polyline X and horizon z to polyline Y, which makes X the lateral
        /// offset and Y the height.
        /// </summary>
        private void refreshPolyline()
        {
            pl.Clear();
            foreach (GARVOTOR_HorizonPoint p in pointList)
            {
                GeoPoint gp = this.pl.AddPoint(p.y, p.z);
            }
        }

        /// <summary>
        /// Searches the polyline vertices that lie on the axis, with |X| &lt; 0.002, and returns
        /// the highest one. hasFound stays false and a fresh GeoPoint is returned when no vertex
        /// qualifies. Because the start height is -999, vertices at or below that height are never
        /// chosen.
        /// </summary>
        public GeoPoint getInsertPoint(out bool hasFound)
        {
            GeoPoint insPoint = new GeoPoint();
            double height =-999;
            hasFound = false;
            //gehe auf der Linie entlang und suche den Punkt, der auf dem Horizont liegt und der die hörchste Höhe aufweist.
            foreach (GeoPoint subP in pl.PL)
            {
                if (Math.Abs( subP.X) <0.002)
                {
                    if (subP.Y > height)
                    {
                        insPoint.X = subP.X;
                        insPoint.Y = subP.Y;
                        height = subP.Y;
                        hasFound = true;
                    }
                }
               
            }
            return insPoint;
        }

        /// <summary>
        /// Returns without drawing when the area is below 0.001. The label is written only for
        /// closed polylines of type other whose gravity point can be computed. The label size comes
        /// from the profile's graphic text size, not from textSize.
        /// </summary>
        public void drawMe(lorlaZa.localDisplayList GL, double textSize, double lineWidth, Boolean isText,Brush userBrush)
        {
            if(this.area < 0.001)
            {
                return;
            }
            Pen borderLinePen = new Pen(Color.Black);
            GL.AddPenBrush(borderLinePen, userBrush);
            GL.AddPolyline2D(pl, lineWidth);
            if (isText)
            {
                GL.AddColorDef(Color.Black);
                // Two decimals with rounding, for example 12.345 becomes "12.35"; the number sits
                // on a new line after the word Fläche.
                string areaText = "Fläche" + "\n" + String.Format("{0:##0.00}", Math.Abs(area)) + " m²";
                GeoPoint gp = new GeoPoint();
                if (pl.isClosed() && typ == ellingTyp.other)
                {
                    if (pl.CalculateGravityPoint(ref gp))
                    {
                        GL.AddText2D(areaText, gp.X, gp.Y, dynamicCrossProfile._Instance._TextSizeGrafic, 0);
                    }
                }
            }
        }
        #endregion
    }

    internal class localHorizon
    {
        private List<locHorizonPoint> pointList = new List<locHorizonPoint>();

        internal List<locHorizonPoint> PointList { get => pointList; }

        /// <summary>
        /// Returns null instead of throwing when the list is empty; the same holds for _FirstPoint.
        /// </summary>
        internal locHorizonPoint _LastPoint
        {
            get
            {
                if (pointList.Count > 0)
                {
                    return pointList[pointList.Count - 1];
                }
                return null;
            }
        }

        internal locHorizonPoint _FirstPoint
        {
            get
            {
                if (pointList.Count > 0)
                {
                    return pointList[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Adds a point that lies on the horizon. A start point sorts the whole list by y right
        /// away. An end point is only appended, so it stays last until something sorts the list
        /// again. The name is set after the point is added, which still works because the list
        /// holds the same object.
        /// </summary>
        public void addCutPointEnd(double y, double z, bool isStart)
        {
            locHorizonPoint lop = new locHorizonPoint(y, z);
            lop.relation = GARVOTOR_relationToHorizon.on;
            pointList.Add(lop);
            if (isStart)
            {
                lop.point.name = "cutPointStart";
                pointList.Sort();
                return;
            }
            lop.point.name = "cutPointEnd";
        }

        public void addPoint(locHorizonPoint p)
        {
            pointList.Add(p);
        }
    }

    /// <summary>
    /// Orders points by y alone, so List.Sort can swap points that share a y value.
    /// </summary>
    internal class locHorizonPoint : IComparable<locHorizonPoint>
    {
        public GARVOTOR_HorizonPoint point;
        public GARVOTOR_relationToHorizon relation = GARVOTOR_relationToHorizon.undefined;

        public locHorizonPoint()
        {
            point = new GARVOTOR_HorizonPoint();
        }

        /// <summary>
        /// Works on a copy made by createCopy, so later edits here do not reach the source point.
        /// </summary>
        public locHorizonPoint(GARVOTOR_HorizonPoint p)
        {
            point = p.createCopy();
        }

        public locHorizonPoint(double y, double z)
        {
            point = new GARVOTOR_HorizonPoint();
            point.y = y;
            point.z = z;
        }

        /// <summary>
        /// Returns 0 for equal y, without looking at z.
        /// </summary>
        public int CompareTo(locHorizonPoint otherStation)
        {
            int retVal = 0;
            if (point.y < otherStation.point.y)
            {
                retVal = -1;
            }
            else if (point.y > otherStation.point.y)
            {
                retVal = 1;
            }
            return retVal;
        }
    }

    /// <summary>
    /// Running totals for cut and fill: the last area is kept so the next station can apply the
    /// average-end-area rule.
    /// </summary>
    public class cutFillData
    {
        public double lastFillArea = 0;
        public double totalFillVolume = 0;
        public double lastCutArea = 0;
        public double totalCutVolume = 0;
    }

    /// <summary>
    /// One pavement layer identified by KZ and pavement ID, with its last area and accumulated
    /// volume.
    /// </summary>
    public class layerHorizon
    {
        public int _KZ;
        public int _PavementID;
        public double lastArea = 0;
        public double totalVolume = 0;
        public String _Layername;

        public layerHorizon(int kz, int pavementID,String name)
        {
            this._KZ=kz;
            this._PavementID = pavementID;
            this._Layername= name;

        }
    }

    /// <summary>
    /// The named polygons of one station together with the point where they are inserted.
    /// </summary>
    public class volumePolygonStation
    {

        public double station;
        public GeoPoint insertPoint;
        public List<volumePolygons> polyList = new List<volumePolygons>();
    }

    public class volumePolygons
    {
        public int index;
        public String name;
        public GeoObjectPolyline pl;

    }

}
