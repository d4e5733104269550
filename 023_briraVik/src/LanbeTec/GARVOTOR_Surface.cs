/*
 * Keeps one terrain surface built from named surface points, breaklines, vertical breaklines,
 * slope breaklines and a closed border line, and turns them into a triangulated horizon. Points
 * enter through addSurfacePoint, and the first one added becomes the root for the
 * construction-order walks. CreateHorizon feeds the points, the stored edges and both kinds of
 * breakline into the horizon, triangulates it, derives the border line when none exists, and then
 * computes hull data and the 2D and 3D areas. Border-line edits go through a 2D polyline that is
 * converted back into a new border line each time. Renaming keeps the global surface dictionary
 * keyed by the current name, and the export methods write the horizon or the points as REB, DXF,
 * LandXML or CSV.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using torvaRel;
using bridaVik.DataStructures;
using static dalnoRix.EQPAxisTool;
using valtenia.VectorGeometry;

using Point = valtenia.VectorGeometry.Point;
using GeometrieManager;
using solsaBex;
using TorlaVia;
using zalroRia;
using lorlaZa;
using caldero;
using bridaVik;
using velriZa;
using System.IO;
using System.Drawing;
using dalnoRix;

namespace LanbeTec
{
    /// <summary>
    /// Station, profile, axis and point lists (_StationList, _ProfileList, _MyAchse,
    /// _SurfacePointList) are not declared here and come from GARVOTOR_Ramp; SerializationInterface
    /// is met by DefineSerializationData, which ends by handing over to the base class.
    /// </summary>
    public class GARVOTOR_Surface: GARVOTOR_Ramp , SerializationInterface
    {
        /// <summary>
        /// Node kinds passed on when an object is selected; deletePoint passes Punkte together with
        /// the point chosen to follow the deleted one.
        /// </summary>
        public enum NodeType
        {
            Querschnitte, Stationen, Punkte, Schichtvolumen, Keine
        }

        /// <summary>
        /// Chooses how createHullCurve builds a missing border line: Standard takes it from the
        /// triangulation hull, Rampe from the side points of stations and profiles.
        /// </summary>
        public enum SurfaceType
        {
            Standard, Rampe
        }

        #region Felder 
        /// <summary>
        /// Key of this surface in TorlaViaCLS._Instance._SurfaceList; the _SurfaceName setter keeps
        /// that key and every point's _SurfaceName in step with it.
        /// </summary>
        private string surfaceName = "";
        private GARVOTOR_SurfaceBreakLine actBreakLine = null;
        private GARVOTOR_VerticalBreakLine actVerticalBreakLine = null;
        private Dictionary<string, GARVOTOR_SurfaceBreakLine> surfaceBreakLineList = new Dictionary<string, GARVOTOR_SurfaceBreakLine>();
        /// <summary>
        /// Cleared by both createConstructionOrder methods before the walk from firstPointOfSurface
        /// starts.
        /// </summary>
        private List<GARVOTOR_SurfacePoint> listOfcalculationOrderPosition = new List<GARVOTOR_SurfacePoint>();
        /// <summary>
        /// Breaklines used by CreateHorizon, keyed by name; generated names are numeric strings,
        /// see getNextVerticalBreaklineName.
        /// </summary>
        private Dictionary<string, GARVOTOR_VerticalBreakLine> verticalBreakLineList = new Dictionary<string, GARVOTOR_VerticalBreakLine>();
        /// <summary>
        /// This list, not verticalBreakLineList, is what DefineSerializationData writes.
        /// </summary>
        private List<GARVOTOR_VerticalBreakLine> realVerticalBreakLineList = new List<GARVOTOR_VerticalBreakLine>();
        /// <summary>
        /// Each of these lines becomes a constrained edge in CreateHorizon, and every one of its
        /// points must carry a _RefPoint because the coordinates are read without a null check.
        /// </summary>
        private List<GARVOTOR_VerticalBreakLine> slopeBreakLineList = new List<GARVOTOR_VerticalBreakLine>();
        /// <summary>
        /// Set by createHullCurve for Standard surfaces from the first hull of the triangulation.
        /// </summary>
        public GeometrieManager.GeoObjectPolyline hullcurve = null;
        /// <summary>
        /// Closed ring: the last vertex repeats the first (see buildBorderlineAtRamp and the edit
        /// methods). While null, the border-edit methods return at once and createHullCurve builds
        /// a new ring.
        /// </summary>
        private GARVOTOR_SurfaceBorderLine borderline = null;
        /// <summary>
        /// Reset or created by createCutAndFill and extended by calcCutPoint.
        /// </summary>
        private GeometrieManager.GeoObjectPolyline3D outerHullcurve = null;
        /// <summary>
        /// Root of the construction-order walks; set by addSurfacePoint when the point list is
        /// empty, and cleared by deletePoint when the list becomes empty.
        /// </summary>
        private GARVOTOR_SurfacePoint firstPointOfSurface = null;
        /// <summary>
        /// Copied into the horizon's edge data on every CreateHorizon run, after the old edges are
        /// cleared.
        /// </summary>
        private List<constrainedTriangulationEdge> edgeList = new List<constrainedTriangulationEdge>();
        private Dictionary<string, GARVOTOR_SurfacePoint> listOfAllChildrenOfActivePoint = new Dictionary<string, GARVOTOR_SurfacePoint>();
        /// <summary>
        /// Created lazily by CreateHorizon and reused afterwards; null until then, so GetDGM, the
        /// exporters and showDGM3D depend on CreateHorizon having run.
        /// </summary>
        private dgmHorizon dgm = null;
        /// <summary>
        /// writeLandXML converts this with Convert.ToInt32, so it must hold an integer string
        /// there.
        /// </summary>
        private string kzREB = "0";
        /// <summary>
        /// Both areas are written only by PerformCalculateAreas at the end of CreateHorizon and
        /// read rounded through _Area2D and _Area3D.
        /// </summary>
        private double dgmArea2d = 0;
        private double dgmArea3d = 0;
        private GARVOTOR_Slope fillSlope = new GARVOTOR_Slope();
        private GARVOTOR_Slope cutSlope = new GARVOTOR_Slope();
        private GARVOTOR_Surface.SurfaceType surfaceType;
        private bool isRoundedEdges = false;
        private double edgeAngle = 10.0;
        /// <summary>
        /// The cut terrain is stored as this Kennziffer and name pair, not as an object; _DgmToCut
        /// resolves the pair against the horizon list on every read.
        /// </summary>
        private string dgmToCutKennziffer = "";
        private string dgmToCutName = "";
        private List<GeoPoint3D> listCutPoints = new List<GeoPoint3D>();
        private List<GARVOTOR_Volume> listOfLayerVolume = new List<GARVOTOR_Volume>();
        /// <summary>
        /// Snapshot that useCopy writes back into this surface before clearing it.
        /// </summary>
        private GARVOTOR_Surface surfaceCopy = null;
        #endregion

        #region Constructor
        public GARVOTOR_Surface()
            : base()
        {

        }
        #endregion

        #region Properties

        [Browsable(true), 
         ReadOnly(false), 
         Category("Identifikation"), 
         Description("Name der Oberfläche"), 
         DisplayName("Name")]
        public string _SurfaceName
        {
            get { return surfaceName; }
            set
            {
                BackupName = surfaceName;
                surfaceName = value;
                if (BackupName != surfaceName)
                {
                    foreach (GARVOTOR_SurfacePoint point in _SurfacePointList.Values)
                    {
                        point._SurfaceName = surfaceName;
                    }
                    if (TorlaViaCLS._Instance._SurfaceList.ContainsKey(BackupName))
                    {
                        bool ret = TorlaViaCLS._Instance._SurfaceList.Remove(BackupName);
                        TorlaViaCLS._Instance._SurfaceList.Add(surfaceName, this);
                    }
                    
                }
            }
        }
        /// <summary>
        /// Holds the previous name only while the _SurfaceName setter runs.
        /// </summary>
        private string BackupName = "";
        
        [Browsable(false), 
         ReadOnly(true), 
         Category("Grunddaten"), 
         Description(""), 
         DisplayName("")]
        public GARVOTOR_VerticalBreakLine _ActVerticalBreakLine
        {
            get { return actVerticalBreakLine; }
            set { actVerticalBreakLine = value; }
        }
        
        [Browsable(false), 
         ReadOnly(true), 
         Category("Grunddaten"), 
         Description(""), 
         DisplayName("")]
        public Dictionary<string, GARVOTOR_VerticalBreakLine> _VerticalBreakLineList
        {
            get { return verticalBreakLineList; }
            set { verticalBreakLineList = value; }
        }
        
        [Browsable(false), 
         ReadOnly(true), 
         Category("Grunddaten"), 
         Description(""), 
         DisplayName("")]
        public List<GARVOTOR_VerticalBreakLine> _SlopeBreakLineList
        {
            get { return slopeBreakLineList; }
            set { slopeBreakLineList = value; }
        }

        [Browsable(false), 
         ReadOnly(true), 
         Category("Statistik"), 
         Description("")]
        public GARVOTOR_SurfacePoint _FirstPointOfSurface
        {
            get { return firstPointOfSurface; }
            set { firstPointOfSurface = value; }
        }

        [Browsable(false), 
         ReadOnly(true), 
         Category("Grunddaten"), 
         Description("")]
        public GARVOTOR_SurfaceBreakLine _ActBreakLine
        {
            get { return actBreakLine; }
            set { actBreakLine = value; }
        }
        
        [Browsable(true), 
         ReadOnly(false), 
         Category("Identifikation"), 
         Description("Kennziffer nach REB VB 22.033"), 
         DisplayName("Kennziffer")]
        public string KzREB
        {
            get { return kzREB; }
            set { kzREB = value; }
        }

        /// <summary>
        /// ReadOnly only affects the property grid; code can still set the type, and
        /// deserialization and set() do so.
        /// </summary>
        [Browsable(true), 
         ReadOnly(true),
         Category("Identifikation"), 
         Description("Typ der Oberfläche"), 
         DisplayName("Oberflächentyp")]
        public GARVOTOR_Surface.SurfaceType _SurfaceType
        {
            get { return surfaceType; }
            set { surfaceType = value; }
        }

        [Browsable(true), 
         ReadOnly(true), 
         Category("Objektdaten"), 
         Description("Projektionsfläche des DGM"), 
         DisplayName("Oberfläche 2D")]
        public double _Area2D
        {
            get { return Math.Round(dgmArea2d, 3); }
        }
        [Browsable(true), 
         ReadOnly(true), 
         Category("Objektdaten"), 
         Description("Abwicklungsfläche des DGM"), 
         DisplayName("Oberfläche 3D")]
        public double _Area3D
        {
            get { return Math.Round(dgmArea3d, 3); }
        }

        [Browsable(false),
         ReadOnly(true), 
         Category("Grunddaten"), 
         Description("Liste aller Bruchlinien")]
        public Dictionary<string, GARVOTOR_SurfaceBreakLine> _SurfaceBreakLineList
        {
            get { return surfaceBreakLineList; }
            set { surfaceBreakLineList = value; }
        }

        [Browsable(false), 
         ReadOnly(true), 
         Category("Grunddaten"), 
         Description("Liste aller DGM-Kanten")]
        public List<constrainedTriangulationEdge> _EdgeList
        {
            get { return edgeList; }
            set { edgeList = value; }
        }

        [Browsable(false),
         ReadOnly(true), 
         Category("Grunddaten")]
        public List<GARVOTOR_VerticalBreakLine> _RealVerticalBreakLineList
        {
            get { return realVerticalBreakLineList; }
            set { realVerticalBreakLineList = value; }
        }
        
        [Browsable(false), 
         ReadOnly(true), 
         Category("Grunddaten")]
        public Dictionary<string, GARVOTOR_SurfacePoint> _ListOfAllChildrenOfActivePoint
        {
            get { return this.listOfAllChildrenOfActivePoint; }
        }
        
        [Browsable(false), 
         ReadOnly(true), 
         Category("Grunddaten")]
        public List<GARVOTOR_SurfacePoint> _ListOfalculationOrderPosition
        {
            get { return this.listOfcalculationOrderPosition; }
            set { this.listOfcalculationOrderPosition = value; }
        }

        [Browsable(true),
         ReadOnly(true),
         Category("Grunddaten"),
         Description("DGM zum Verschneidenn"),
         DisplayName("Böschungs-DGM")]
        public dgmSelectionBase _DgmToCut
        {
            get 
            {
                foreach (dgmHorizon horizont in dgmModuleInterface._Instance.GetHorizonList())
	            {
		            if(horizont.InternalPropertyData.Kennziffer.Equals(dgmToCutKennziffer))
                    {
                        if (horizont.InternalPropertyData.Name.Equals(dgmToCutName))
                        {
                            dgmSelectionBase baseDgm = new dgmSelectionBase(horizont);
                            return baseDgm;
                        }
                    }
	            }
                return null;
            }
            set
            {
                dgmSelectionBase dgmSelBase = value;
                if (dgmSelBase != null)
                {
                    dgmHorizon horizontOfCutSelection = (dgmHorizon)dgmSelBase.SelectedObject;
                    dgmToCutKennziffer = horizontOfCutSelection.InternalPropertyData.Kennziffer;
                    dgmToCutName = horizontOfCutSelection.InternalPropertyData.Name;
                }
            }
        }

        [Browsable(false), 
         ReadOnly(true), 
         Category("Grunddaten")]
        public GARVOTOR_Slope _CutSlope
        {
            get { return cutSlope; }
            set { cutSlope = value; }
        }

        [Browsable(false),
         ReadOnly(true), 
         Category("Grunddaten")]
        public GARVOTOR_Slope _FillSlope
        {
            get { return fillSlope; }
            set { fillSlope = value; }
        }

        [Browsable(false), 
         ReadOnly(true), 
         Category("Grunddaten")]
        public bool _IsRoundedEdges
        {
            get { return isRoundedEdges; }
            set { isRoundedEdges = value; }
        }

        [Browsable(false), 
         ReadOnly(true), 
         Category("Grunddaten")]
        public double _EdgeAngle
        {
            get { return edgeAngle; }
            set { edgeAngle = value; }
        }

        [Browsable(false), 
         ReadOnly(true), 
         Category("Grunddaten")]
        public List<GeoPoint3D> _ListCutPoints
        {
            get { return listCutPoints; }
            set { listCutPoints = value; }
        }
        
        [Browsable(false),
         ReadOnly(true),
         Category("Grunddaten")]
        public GARVOTOR_SurfaceBorderLine _BorderLine
        {
            get { return borderline; }
            set { borderline = value; }
        }
        
        [Browsable(false), 
         ReadOnly(true), 
         Category("Volumendaten")]
        public List<GARVOTOR_Volume> _ListOfLayerVolume
        {
            get { return listOfLayerVolume; }
            set { listOfLayerVolume = value; }
        }
        
        [Browsable(false), 
         ReadOnly(true), 
         Category("Grunddaten")]
        public GARVOTOR_Surface _SurfaceCopy
        {
            get { return surfaceCopy; }
            set { surfaceCopy = value; }
        }
        #endregion

        #region Datenmethoden

        /// <summary>
        /// Returns null until CreateHorizon has created the horizon.
        /// </summary>
        public dgmHorizon GetDGM()
        {
            return dgm;
        }

        public GeometrieManager.GeoObjectPolyline GetHullCurve()
        {
            return hullcurve;
        }

        /// <summary>
        /// Fügt der Oberfläche eine Bruchlinie hinzu
        /// </summary>
        public void addBreakLine(string Name)
        {
            GARVOTOR_SurfaceBreakLine newBreakLine = new GARVOTOR_SurfaceBreakLine();

            if (Name == "")
            {
                newBreakLine._BreaklineName = getNextBreaklineName();
            }
            else
            {
                newBreakLine._BreaklineName = Name;
            }
            surfaceBreakLineList.Add(newBreakLine._BreaklineName, newBreakLine);
            actBreakLine = newBreakLine;
        }
        /// <summary>
        /// Same naming rule as addBreakLine, but names come from the maximum of the existing
        /// numeric names; the new line becomes the active vertical breakline.
        /// </summary>
        public void addVerticalBreakLine(string Name, bool isRight, double deltaZ)
        {
            GARVOTOR_VerticalBreakLine newVerticalBreakline = new GARVOTOR_VerticalBreakLine();

            if (Name == "")
            {
                newVerticalBreakline._Name = getNextVerticalBreaklineName();
            }
            else
            {
                newVerticalBreakline._Name = Name;
            }
            newVerticalBreakline._DeltaZ = deltaZ;

            newVerticalBreakline.IsRight = isRight;

            verticalBreakLineList.Add(newVerticalBreakline._Name, newVerticalBreakline);
            actVerticalBreakLine = newVerticalBreakline;
        }
        /// <summary>
        /// Works on the caller's object: it may rename it, overwrites its DeltaZ and side, and
        /// stores that same instance in the dictionary.
        /// </summary>
        public void addVerticalBreakLine(GARVOTOR_VerticalBreakLine tempLine, bool isRight, double deltaZ)
        {
            if (tempLine._Name == "")
            {
                tempLine._Name = getNextVerticalBreaklineName();
            }
            
            tempLine._DeltaZ = deltaZ;

            tempLine.IsRight = isRight;

            verticalBreakLineList.Add(tempLine._Name, tempLine);
            actVerticalBreakLine = tempLine;
        }

        /// <summary>
        /// An unknown name leaves the current active vertical breakline in place.
        /// </summary>
        public void setActVerticalBreakLine(string name)
        {
            if (verticalBreakLineList.ContainsKey(name))
            {
                actVerticalBreakLine = verticalBreakLineList[name];
            }
            
        }

        /// <summary>
        /// Takes the name of the last breakline in dictionary enumeration order and adds one to it.
        /// Example: if the last name is "4", the result is "5". An empty list or a non-numeric last
        /// name gives "0", which then collides with an existing "0" in addBreakLine.
        /// </summary>
        private string getNextBreaklineName()
        {
            if (surfaceBreakLineList.Count > 0)
            {
                int tempNum;
                string tempName = "";

                foreach (GARVOTOR_SurfaceBreakLine lineTemp in surfaceBreakLineList.Values)
                {
                    tempName = lineTemp._BreaklineName;
                }

                if (int.TryParse(tempName, out tempNum))
                {
                    tempNum++;
                    return tempNum.ToString();
                }
            }
            return "0";
        }

        /// <summary>
        /// Uses the largest numeric name plus one, skipping non-numeric names. Example: "1", "3"
        /// and "x" give "4". An empty list gives "1"; because maxNum starts at 0, negative names
        /// never lower the result.
        /// </summary>
        private string getNextVerticalBreaklineName()
        {
            int maxNum = 0;
            int actNum = 0;
            if (verticalBreakLineList.Count > 0)
            {
                foreach (var vertLine in verticalBreakLineList.Values)
                {
                    if (int.TryParse(vertLine._Name, out actNum))
                    {
                        if (actNum > maxNum)
                            maxNum = actNum;
                    }
                }
            }

            maxNum++;
            return maxNum.ToString();
        }

        public List<string> getBreakLinesAsList()
        {
            List<string> breakLineNames = new List<string>();
            string temp;
            foreach (var surfaceBreakline in surfaceBreakLineList.Values)
            {
                temp = surfaceBreakline._BreaklineName;
                breakLineNames.Add(temp);
            }
            return breakLineNames;
        }

        /// <summary>
        /// Clears the temporary graphics layer and draws one station marker per entry. Each marker
        /// is drawn on the span between the border-line crossings nearest the axis, so borderline
        /// must be set.
        /// </summary>
        public void drawTempRegionStations(List<double> stationList)
        {

            SurfaceModuleInterface._Instance.graphicConnection.TGL.Clear();
            EQPTAxisDef axis = new EQPTAxisDef();
            this._MyAchse.AddLineDataToAxis(axis);
            axis.CreateGeomByDef();
            // Drawing stations
            foreach (double station in stationList)
            {
                // LongLine for calculation the cutpoint at border line
                Fachkonzept._Instance.actPickProfileWidth = 120;
                // Called while actPickProfileWidth is 120, which per the comment above yields a
                // long line at the station for cutting the border; the width is set back to 2
                // right after.
                GeoLine lineAtStation = this.getLineAtStation(station);
                Fachkonzept._Instance.actPickProfileWidth = 2;
                
                GeoLine cutLine = this.getLineByBorderCutPoints(lineAtStation);
                GARVOTOR_RampStation newStation = new GARVOTOR_RampStation(station);
                newStation.drawMe(SurfaceModuleInterface._Instance.graphicConnection.TGL, cutLine, true);

            }
            SurfaceModuleInterface._Instance.graphicConnection.RedrawTemp();
        }

        /// <summary>
        /// Intersects the given line with the 2D border and keeps crossings that the axis can
        /// station, split into right and left side. From each side it picks the crossing nearest
        /// the midpoint of the given line and returns the line from the right pick to the left
        /// pick. Example: right crossings 10 and 30 away from the midpoint give the one at 10. A
        /// side with no crossing leaves that end as a default GeoPoint.
        /// </summary>
        public GeoLine getLineByBorderCutPoints(GeoLine cutLineOnAxis)
        {
            EQPTAxisDef axis = new EQPTAxisDef();
            this._MyAchse.AddLineDataToAxis(axis);
            axis.CreateGeomByDef();

            List<GeoPoint> cutPoints = new List<GeoPoint>();
            GeoToolIntersection cutTool = new GeoToolIntersection();
            GeoObjectPolyline Borderline2D = this.borderline.CreatePolyline2D();
            cutTool.SetData(cutLineOnAxis, Borderline2D);
            cutTool.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
            if (cutTool.Perform())
            {
                for (int i = 0; i < cutTool.GetCutCount(); i++)
                {
                    GeoPoint cutPoint = cutTool.GetCutPoint(i);
                    cutPoints.Add(cutPoint);
                }
            }
            List<GeoPoint> allCutPointsTemp = new List<GeoPoint>();
            List<GeoPoint> allCutPointsTemp2 = new List<GeoPoint>();
            foreach (GeoPoint point in cutPoints)
            {
                double stTemp = 0;
                GeoTool.SideDef sideTemp = new GeoTool.SideDef();
                if (axis.GetStationByPoint(point, out stTemp, out sideTemp))
                {
                    if (sideTemp == GeoTool.SideDef.SideRight)
                    {
                        allCutPointsTemp.Add(point);
                    }
                    if (sideTemp == GeoTool.SideDef.SideLeft)
                    {
                        allCutPointsTemp2.Add(point);
                    }
                }
            }
            GeoPoint coordInMiddle = new GeoPoint();
            bool ret = GeoTool.Get().CalculateMidPoint(cutLineOnAxis.SP, cutLineOnAxis.EP, ref coordInMiddle);
            GeoPoint correctPoint1 = new GeoPoint();
            // Start value for the nearest-point search; a crossing farther away than this is never
            // picked.
            double actDistance = 999999999;
            foreach (GeoPoint pointTemp in allCutPointsTemp)
            {
                double dis = GeoTool.Get().CoordDistance2D(pointTemp.X, pointTemp.Y, coordInMiddle.X, coordInMiddle.Y);
                if (dis < actDistance)
                {
                    actDistance = dis;
                    correctPoint1 = pointTemp;
                }
            }
            GeoPoint correctPoint2 = new GeoPoint();
            actDistance = 999999999;
            foreach (GeoPoint pointTemp in allCutPointsTemp2)
            {
                double dis = GeoTool.Get().CoordDistance2D(pointTemp.X, pointTemp.Y, coordInMiddle.X, coordInMiddle.Y);
                if (dis < actDistance)
                {
                    actDistance = dis;
                    correctPoint2 = pointTemp;
                }
            }

            return new GeoLine(correctPoint1, correctPoint2);
        }

        #endregion

        #region Serialisierung

        /// <summary>
        /// Fields are read and written in this exact order, so both branches must keep it. Version
        /// 2 only appends dgmToCutKennziffer, which means version 1 data leaves that field at its
        /// current value. The horizon, the areas, edgeList and the vertical breakline dictionary
        /// are not part of this data. The base class data always follows the surface data.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Declares 2 as the version written; on reading, SerializationVersion reports the
            // stored version and selects the branch below.
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref surfaceName);
                cb.AddString(ref kzREB);
                // The enum travels as its int value and is cast back, so reordering SurfaceType
                // members would change the meaning of stored data.
                surfaceType = (GARVOTOR_Surface.SurfaceType)cb.AddEnum((int)surfaceType);
                borderline = cb.AddObjectNullable(borderline);
                cb.AddGenericObjectList(_RealSurfacePointList);
                cb.AddGenericObjectList(realVerticalBreakLineList);
                firstPointOfSurface = cb.AddObjectNullable(firstPointOfSurface);
                fillSlope = cb.AddObjectNullable(fillSlope);
                cutSlope = cb.AddObjectNullable(cutSlope);
                cb.AddBool(ref isRoundedEdges);
                cb.AddDouble(ref edgeAngle);
                cb.AddString(ref dgmToCutName);
                cb.AddGenericObjectList(listCutPoints);
                cb.AddString(ref dgmToCutKennziffer);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref surfaceName);
                cb.AddString(ref kzREB);
                surfaceType = (GARVOTOR_Surface.SurfaceType)cb.AddEnum((int)surfaceType);
                borderline = cb.AddObjectNullable(borderline);
                cb.AddGenericObjectList(_RealSurfacePointList);
                cb.AddGenericObjectList(realVerticalBreakLineList);
                firstPointOfSurface = cb.AddObjectNullable(firstPointOfSurface);
                fillSlope = cb.AddObjectNullable(fillSlope);
                cutSlope = cb.AddObjectNullable(cutSlope);
                cb.AddBool(ref isRoundedEdges);
                cb.AddDouble(ref edgeAngle);
                cb.AddString(ref dgmToCutName);
                cb.AddGenericObjectList(listCutPoints);
            }

            base.DefineSerializationData(cb);

        }

        #endregion

        #region Konstruktionsmethoden

        /// <summary>
        /// Resets every point's _SortIndexPosition to -1, restarts the static counter that all
        /// surfaces share, and lets the first point number the others through
        /// setConstructionOrderPosition. Needs firstPointOfSurface to be set, otherwise the last
        /// call throws.
        /// </summary>
        public void createConstructionOrderPosition()
        {
            this.listOfcalculationOrderPosition.Clear();
            foreach (GARVOTOR_SurfacePoint p in  _SurfacePointList.Values)
            {
                p._SortIndexPosition = -1;
            }
            GARVOTOR_SurfacePoint.calculateSortIndex = 0;
            this.firstPointOfSurface.setConstructionOrderPosition();
        }

        /// <summary>
        /// Same reset-then-walk sequence as createConstructionOrderPosition, for
        /// _SortIndexElevation and setConstructionOrderElevation.
        /// </summary>
        public void createConstructionOrderElevation()
        {
            this.listOfcalculationOrderPosition.Clear();
            foreach (GARVOTOR_SurfacePoint p in _SurfacePointList.Values)
            {
                p._SortIndexElevation = -1;
            }
            GARVOTOR_SurfacePoint.calculateSortIndex = 0;
            this.firstPointOfSurface.setConstructionOrderElevation();
        }

        /// <summary>
        /// Returns false and changes nothing when a point with the same name exists. The first
        /// point stored into an empty list becomes firstPointOfSurface.
        /// </summary>
        public bool addSurfacePoint(GARVOTOR_SurfacePoint mSurfPoint)
        {
            if (this._SurfacePointList.ContainsKey(mSurfPoint._PointName))
            {
                return false;
            }

            if (this._SurfacePointList.Count == 0)
            {
                this.firstPointOfSurface = mSurfPoint;
            }
            this._SurfacePointList.Add(mSurfPoint._PointName, mSurfPoint);
            return true;

        }

        public GARVOTOR_VerticalBreakLine getVerticalBreaklineByName(string name)
        {
            if (verticalBreakLineList.ContainsKey(name))
            {
                return verticalBreakLineList[name];
            }
            return null;
        }

        public GARVOTOR_SurfacePoint getSurfacePointByName(string pointName)
        {
            if (_SurfacePointList.ContainsKey(pointName))
            {
                return _SurfacePointList[pointName];
            }
            return null;
        }

        /// <summary>
        /// Returns the first point in enumeration order that lies within 0.05 of the given point on
        /// each of X, Y and Z, with inclusive bounds. Example: a point at (10, 20, 5) matches a
        /// query at (10.04, 19.97, 5.03) but not one at (10.06, 20, 5). Returns null if nothing
        /// matches.
        /// </summary>
        public GARVOTOR_SurfacePoint getSurfacePointByPointCoord(InterfacePointBase point)
        {
            double diviation = 0.05;
            foreach (GARVOTOR_SurfacePoint p in _SurfacePointList.Values)
            {
                if (p._PositionX - diviation > point.X)
                    continue;
                if (p._PositionX + diviation < point.X)
                    continue;

                if (p._PositionY - diviation > point.Y)
                    continue;
                if (p._PositionY + diviation < point.Y)
                    continue;

                if (p._PositionZ - diviation > point.Z)
                    continue;
                if (p._PositionZ + diviation < point.Z)
                    continue;

                return p;
            }
            return null;
        }
        
        /// <summary>
        /// With a null selection nothing changes, including the slopes. Otherwise it stores the cut
        /// terrain through _DgmToCut and sets both slope values and units, the units parsed by
        /// GARVOTOR_Slope.getUnitByString.
        /// </summary>
        public void setDgmToCut(dgmSelectionBase thisDgmToCut, string thisUnitCut, string thisUnitFill, double thisSlopeFill, double thisSlopeCut)
        {
            if (thisDgmToCut != null)
            {
                this._DgmToCut = thisDgmToCut;
                fillSlope.slopeVal = thisSlopeFill;
                cutSlope.slopeVal = thisSlopeCut;
                fillSlope.locUnit = GARVOTOR_Slope.getUnitByString(thisUnitFill);
                cutSlope.locUnit = GARVOTOR_Slope.getUnitByString(thisUnitCut);
            }

        }
        
        /// <summary>
        /// Removes only the named vertical breakline; the active vertical breakline is left as it
        /// is, even if it is the removed one.
        /// </summary>
        public bool deleteVerticalBreaklinieByName(string name)
        {
            if (!verticalBreakLineList.ContainsKey(name))
            {
                return false;
            }
            verticalBreakLineList.Remove(name);
            return true;
        }

        /// <summary>
        /// Order matters here. The undo entry is recorded first. The follow-up point is found while
        /// the point is still in the dictionary, since getNextPoint looks up its position there.
        /// The border vertex at the same XY is then removed before the point itself. Finally the
        /// follow-up point is selected in the globally active surface, which need not be this one.
        /// </summary>
        public void deletePoint(GARVOTOR_SurfacePoint point)
        {
            
            if (!_SurfacePointList.ContainsKey(point._PointName))
            {
                return;
            }

            TorlaViaCLS._Instance.addPointToUndoList(point, "Delete");

            GARVOTOR_SurfacePoint nextPoint = getNextPoint(point);
            this.deletePointInBoarderLine(point._PositionX, point._PositionY);
            
            bool ret = this._SurfacePointList.Remove(point._PointName);

            if (this._SurfacePointList.Count == 0)
            {
                this.firstPointOfSurface = null;
            }
            Fachkonzept._Instance.setActObject(TorlaViaCLS._Instance._ActSurface, NodeType.Punkte, null, null, null, nextPoint);
        }

        /// <summary>
        /// Finds the current point's position in dictionary enumeration order, then looks forward
        /// and then backward for the nearest point that no station or profile refers to. Example:
        /// with order A, B, C, D, current B and C used, the result is D; if C and D are both used,
        /// the result is A. Returns null if nothing qualifies or the point is not in the list.
        /// </summary>
        public GARVOTOR_SurfacePoint getNextPoint(GARVOTOR_SurfacePoint currentPoint)
        {
            for (int i = 0; i < _SurfacePointList.Count; i++)
            {
                if (_SurfacePointList.ElementAt(i).Value == currentPoint)
                {
                    int count = 1;
                    while (i + count < _SurfacePointList.Count)
                    {
                        if (!this.pointIsUsed(_SurfacePointList.ElementAt(i + count).Value))
                        {
                            return _SurfacePointList.ElementAt(i + count).Value;
                        }
                        count++;
                    }

                    int count2 = 1;
                    while (i - count2 >= 0)
                    {
                        if (!this.pointIsUsed(_SurfacePointList.ElementAt(i - count2).Value))
                        {
                            return _SurfacePointList.ElementAt(i - count2).Value;
                        }
                        count2++;
                    }
                    return null;

                }

            }
            return null;
        }

        /// <summary>
        /// Resolves each name in every station and profile and compares by reference, so a name
        /// unknown to the point list never matches.
        /// </summary>
        private bool pointIsUsed(GARVOTOR_SurfacePoint point)
        {
            foreach (GARVOTOR_RampStation station in this._StationList)
            {
                foreach (string pointName in station._PointNameList)
                {
                    GARVOTOR_SurfacePoint pointOfList = this.getSurfacePointByName(pointName);

                    if (point == pointOfList)
                    {
                        return true;
                    }
                }
            }
            foreach (GARVOTOR_RampProfile profile in this._ProfileList)
            {
                foreach (string pointName in profile._PointNameList)
                {
                    GARVOTOR_SurfacePoint pointOfList = this.getSurfacePointByName(pointName);

                    if (point == pointOfList)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false for a point whose current name is not a key. Otherwise the point is
        /// re-keyed under newName; if newName is already a key, Add throws after the old entry has
        /// been removed. Stations and profiles that refer to points by name are not touched here.
        /// </summary>
        public bool renameSurfacePoint(GARVOTOR_SurfacePoint mPoint, string newName)
        {
            string oldName = mPoint._PointName;

            if (!_SurfacePointList.ContainsKey(oldName))
            {
                return false;
            }

            bool ret = _SurfacePointList.Remove(oldName);

            mPoint._PointName = newName;
            _SurfacePointList.Add(newName, mPoint);
            return true;
        }

        public void setFirstSufacePoint(GARVOTOR_SurfacePoint firstPoint)
        {
            firstPointOfSurface = firstPoint;
        }        
        #endregion

        #region Berechnungsmethoden
        
        /// <summary>
        /// Returns without effect when there is no horizon, the horizon has no hull, or no border
        /// line exists. Otherwise it empties listCutPoints and clears or creates outerHullcurve
        /// before reading the first hull.
        /// </summary>
        public void createCutAndFill(dgmHorizon dgmForCutLocal)
        {
            if (this.dgm == null)
                return;
            if (dgm.InternalTriangulation.InternalHullData.ListOfHulls.Count <= 0)
                return;

            if (this.borderline == null)
                return;
            
            listCutPoints.Clear();
            if (this.outerHullcurve != null)
            {
                this.outerHullcurve.Clear();
            }
            else
            {
                this.outerHullcurve = new GeoObjectPolyline3D();
            }

            constrainedTriangulationHull hull = dgm.InternalTriangulation.InternalHullData.ListOfHulls[0];
        }

        /// <summary>
        /// Picks the slope from the terrain height h under gpa: above the terrain uses the fill
        /// slope in radians, at or below it uses the negated cut slope. When the height lookup
        /// fails, the slope stays 0 and gpe takes gpa's height. Example: gpa.Z = 105 above the
        /// terrain, fill slope 0.5 rad, distance 10 gives gpe.Z = 105 - 10 * tan(0.5) ≈ 99.54.
        /// </summary>
        private void  calcCutPoint(dgmHorizon dgmForCutLocal, GeoPoint3D gpa, GeoPoint3D gpe, int counter)
        {
            double h = 0;
            double slope = 0;
            GeoPoint3D cpt = new GeoPoint3D();
            GeoPoint p = new GeoPoint(gpa.X, gpa.Y);
            if (dgmForCutLocal.PerformCutAPoint(p, out h))
            {
                if (gpa.Z > h)
                {
                    slope = this.fillSlope._SlopeAsRad;
                }
                else
                {
                    slope = this.cutSlope._SlopeAsRad * -1;
                }
            }

            double dr = GeoTool.Get().PointDistance(gpa, gpe);
            gpe.Z = gpa.Z - dr * Math.Tan(slope);

            double lenthFaktor = 200;
            bool bReturn = GeoTool.Get().LineChangeLength3D(ref gpa, ref gpe, lenthFaktor, lenthFaktor);

            List<TriangulationNeighbourTool.TriangleCutResultPoint> cutPointList = new List<TriangulationNeighbourTool.TriangleCutResultPoint>();
            if (dgmForCutLocal.PerformCutAtLine(gpa, gpe, cutPointList))
            {
                // After sorting, the first cut result is stored; a true result from
                // PerformCutAtLine is taken to mean the list has at least one entry.
                cutPointList.Sort();
                this.listCutPoints.Add(cutPointList[0].CutPoint);
                dgm.AddPoint(cpt.X, cpt.Y, cpt.Z, "Zelle" + counter.ToString(), "");

                this.outerHullcurve.AddPoint(cpt);
            }
        }

        /// <summary>
        /// Rebuilds the horizon from scratch on every call. With fewer than three points it stops
        /// right after clearing, so the horizon is empty and the stored areas keep their previous
        /// values. The search extents are built from all points before any point is added. The
        /// stored edges and then both kinds of breakline become constrained edges. Triangulation
        /// must come before createHullCurve, which reads the hull, and hull data and areas are
        /// computed last.
        /// </summary>
        public void CreateHorizon()
        {
            if (dgm == null)
            {
                // Created once, named after the surface and given SideLength 30.0; a later rename
                // of the surface does not rename an existing horizon.
                dgm = new dgmHorizon();
                dgm.InternalPropertyData.Name = surfaceName;
                dgm.InternalPropertyData.SideLength = 30.0;
            }

            dgm.Clear();

            
            if (this._SurfacePointList.Values.Count<3)
            {
                return;
            }

            GeoExtents extents = new GeoExtents();
            foreach (GARVOTOR_SurfacePoint p in this._SurfacePointList.Values)
            {
                bool bReturn = extents.ExtendByPoint(p);
            }
            dgm.IF_CreateSearchData(extents);

            foreach (GARVOTOR_SurfacePoint p in this._SurfacePointList.Values)
            {
                dgm.AddPoint(p._PositionX, p._PositionY, p._PositionZ, p._PointName, "");
            }

            dgm.InternalTriangulation.InternalEdgeData.Clear();
            foreach (constrainedTriangulationEdge e in edgeList)
            {
                dgm.InternalTriangulation.InternalEdgeData.AddEdge(e);
            }

            GeoObjectPolyline modelPolyline = null;
            // A nonzero DeltaZ makes the breakline generate secondary points and a polyline, which
            // are added as points and an edge. Every vertical breakline, including those with zero
            // DeltaZ, also adds an edge through its points' reference positions, and points
            // without a _RefPoint are skipped.
            foreach (GARVOTOR_VerticalBreakLine verticalbreakline in verticalBreakLineList.Values)
            {
                if (verticalbreakline._DeltaZ != 0)
                {
                    modelPolyline = verticalbreakline.createDGMPointsAndBreakline();
                    foreach (GARVOTOR_SurfacePoint secPoint in verticalbreakline._SecPoitList)
                    {
                        dgm.AddPoint(secPoint._PositionX, secPoint._PositionY, secPoint._PositionZ, secPoint._PointName, "");
                    }

                    dgm.AddEdge(modelPolyline);
                }

                constrainedTriangulationEdge cutEdge = new constrainedTriangulationEdge();
                foreach (GARVOTOR_VerticalBreakLinePoint p in verticalbreakline._PointList)
                {
                    if (p._RefPoint != null)
                    cutEdge.AddNewVertex(p._RefPoint.X, p._RefPoint.Y, p._RefPoint.Z);
                }

                dgm.InternalTriangulation.InternalEdgeData.AddEdge(cutEdge);

            }

            foreach (GARVOTOR_VerticalBreakLine verticalbreakline in slopeBreakLineList)
            {
                constrainedTriangulationEdge cutEdge = new constrainedTriangulationEdge();
                foreach (GARVOTOR_VerticalBreakLinePoint p in verticalbreakline._PointList)
                {

                    cutEdge.AddNewVertex(p._RefPoint.X, p._RefPoint.Y, p._RefPoint.Z);
                }

                dgm.InternalTriangulation.InternalEdgeData.AddEdge(cutEdge);

            }


            dgm.PerformTriangulation();
            
            createHullCurve();

            dgm.PerformCalculateHullData();
            dgm.PerformCalculateAreas(out dgmArea2d, out dgmArea3d);
        }
        
        /// <summary>
        /// Builds a border line only when none exists, so a stored or edited border survives later
        /// runs. Standard needs the horizon and computes hull data if no hull exists yet, then
        /// converts the first hull into hullcurve and the border. Rampe builds the border from the
        /// left and right point lists.
        /// </summary>
        public void createHullCurve()
        {
            if (this._SurfaceType == SurfaceType.Standard)
            {
                if (this.borderline == null)
                {
                    if (dgm.InternalTriangulation.InternalHullData.ListOfHulls.Count < 1)
                    {
                        dgm.PerformCalculateHullData();
                    }
                    constrainedTriangulationHull thisHull = dgm.InternalTriangulation.InternalHullData.ListOfHulls[0];
                    hullcurve = thisHull.CreatePolyline2D();
                    this.PolylineToBorderline(hullcurve);
                }
            }
            else if (this._SurfaceType == SurfaceType.Rampe)
            {
                if (this.borderline == null)
                {
                    this.buildBorderlineAtRamp();
                }
            }
        }

        /// <summary>
        /// Replaces the border with a new one holding the curve's vertices in order with their X, Y
        /// and Z; a null curve leaves the current border in place.
        /// </summary>
        public void PolylineToBorderline(GeoObjectPolyline curve)
        {
            if (curve != null)
            {
                this.borderline = new GARVOTOR_SurfaceBorderLine();
                for (int i = 0; i < curve.PL.Count; i++)
                {
                    CommonDataLineVertex point = new CommonDataLineVertex();
                    point.X = curve.PL[i].X;
                    point.Y = curve.PL[i].Y;
                    point.Z = curve.PL[i].Z;
                    borderline.VertexList.Add(point);
                }
            }
        }


        /// <summary>
        /// The copy gets its field values through set(this). For the fields whose getters appear
        /// here, such as the border line, the vertical breakline dictionary, the slopes, the cut
        /// points and the layer volumes, it receives the same object references as this surface
        /// rather than new objects.
        /// </summary>
        public GARVOTOR_Surface createCopy()
        {
            GARVOTOR_Surface copie = new GARVOTOR_Surface();
            copie.set(this);
            return copie;
        }

        /// <summary>
        /// Writes the snapshot back through set and then drops it, so a second call does nothing.
        /// </summary>
        public void useCopy()
        {
            if (this.surfaceCopy != null)
            {
                this.set(this.surfaceCopy);
                this.surfaceCopy = null;
            }
        }

        /// <summary>
        /// Takes over the identifying data, points, vertical breaklines, slopes, axis, stations,
        /// profiles and visibility flags from another surface. Not taken over are the breakline
        /// dictionary, edgeList, the slope and real vertical breakline lists, the horizon and the
        /// areas.
        /// </summary>
        public void set(GARVOTOR_Surface other)
        {
            this.surfaceName = other._SurfaceName;
            this.kzREB = other.KzREB;
            this.surfaceType = other._SurfaceType;
            this.borderline = other._BorderLine;
            this._SurfacePointList = other._SurfacePointList;
            this.verticalBreakLineList = other._VerticalBreakLineList;
            this.firstPointOfSurface = other._FirstPointOfSurface;
            this.fillSlope = other._FillSlope;
            this.cutSlope = other._CutSlope;
            this.isRoundedEdges = other._IsRoundedEdges;
            this.edgeAngle = other.edgeAngle;
            // Round trip through the property: the other surface's pair is resolved to a horizon
            // and stored here as Kennziffer and name; if it resolves to null, this surface keeps
            // its own pair.
            this._DgmToCut = other._DgmToCut;
            this.listCutPoints = other._ListCutPoints;
            this.listOfLayerVolume = other._ListOfLayerVolume;

            // The axis gets a new vertex list, but the vertex objects in it are the other
            // surface's instances.
            this._MyAchse = new CommonDataNamedLine();
            foreach (CommonDataLineVertex p in other._MyAchse.VertexList)
            {
                this._MyAchse.VertexList.Add(p);
            }

            this._StationList = other._StationList;
            this._ProfileList = other._ProfileList;
            this._DGMforAxisHeight = other._DGMforAxisHeight;
            this._dgmSelectionBaseForAxisHeight = other._dgmSelectionBaseForAxisHeight;
            this._IsVisible = other._IsVisible;
            this._PointsAreVisible = other._PointsAreVisible;
            this._StationsAreVisible = other._StationsAreVisible;
            this._ProfilesAreVisible = other._ProfilesAreVisible;
            this._VolumesAreVisible = other._VolumesAreVisible;
        }

        /// <summary>
        /// Counts names referenced by stations and profiles, with repeats and unknown names each
        /// counted, and compares that count with the number of points. Example: 10 points and 4
        /// stations with 2 names each give 8, so the result is true.
        /// </summary>
        private bool existNormalSurfacePoints()
        {
            List<GARVOTOR_SurfacePoint> pointsFromStations = new List<GARVOTOR_SurfacePoint>();
            foreach (GARVOTOR_RampStation station in this._StationList)
            {
                foreach (string pointName in station._PointNameList)
                {
                    GARVOTOR_SurfacePoint p = this.getSurfacePointByName(pointName);
                    pointsFromStations.Add(p);
                }
            }

            foreach (GARVOTOR_RampProfile profile in this._ProfileList)
            {
                foreach (string pointName in profile._PointNameList)
                {
                    GARVOTOR_SurfacePoint p = this.getSurfacePointByName(pointName);
                    pointsFromStations.Add(p);
                }
            }

            if (this._SurfacePointList.Count == pointsFromStations.Count)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Walks the left points in station order, then the right points backwards, and repeats the
        /// first vertex to close the ring. Example: left L1 L2 L3 and right R1 R2 R3 give L1 L2 L3
        /// R3 R2 R1 L1. With no usable station the lists are empty and reading VertexList[0]
        /// throws.
        /// </summary>
        private void buildBorderlineAtRamp()
        {
            this.borderline = new GARVOTOR_SurfaceBorderLine();

            List<GARVOTOR_SurfacePoint> leftSidePointList = null;
            List<GARVOTOR_SurfacePoint> rightSidePointList = null;
            this.getLeftAndRightPointList(out leftSidePointList, out rightSidePointList);
            
            for (int i = 0; i < leftSidePointList.Count; i++)
            {
                GARVOTOR_SurfacePoint point = leftSidePointList[i];

                CommonDataLineVertex vert = borderline.AddPoint(point._PositionX, point._PositionY, point._PositionZ, 0);
            }

            for (int i = rightSidePointList.Count - 1; i >= 0; i--)
            {
                GARVOTOR_SurfacePoint point = rightSidePointList[i];

                CommonDataLineVertex vert = borderline.AddPoint(point._PositionX, point._PositionY, point._PositionZ, 0);
            }

            CommonDataLineVertex last = borderline.AddPoint(borderline.VertexList[0].X, borderline.VertexList[0].Y,
                borderline.VertexList[0].Z, 0);
        }

        /// <summary>
        /// Merges profiles and stations into one list sorted by StationComparer. For each entry
        /// with at least two point names, the side of the first point on the axis decides which
        /// list gets which of the first two points; further names are ignored, and a side that is
        /// neither left nor right skips the entry. Both names must resolve to points.
        /// </summary>
        public void getLeftAndRightPointList(out List<GARVOTOR_SurfacePoint> leftSidePointList, out List<GARVOTOR_SurfacePoint> rightSidePointList)
        {
            leftSidePointList = new List<GARVOTOR_SurfacePoint>();
            rightSidePointList = new List<GARVOTOR_SurfacePoint>();

            List<GARVOTOR_RampStation> stationList = new List<GARVOTOR_RampStation>();
            for (int i = 0; i < this._ProfileList.Count; i++)
            {
                stationList.Add(this._ProfileList[i]);
            }
            for (int i = 0; i < this._StationList.Count; i++)
            {
                stationList.Add(this._StationList[i]);
            }
            StationComparer comparer = new StationComparer();
            stationList.Sort(comparer);

            foreach (GARVOTOR_RampStation station in stationList)
            {
                if (station._PointNameList.Count > 1)
                {
                    GARVOTOR_SurfacePoint point1 = this.getSurfacePointByName(station._PointNameList[0]);
                    GARVOTOR_SurfacePoint point2 = this.getSurfacePointByName(station._PointNameList[1]);

                    GeoTool.SideDef point1Def = this.getPointSideOnAxis(point1._SurfacePoint3D, station._Station);

                    if (point1Def == GeoTool.SideDef.SideLeft)
                    {
                        leftSidePointList.Add(point1);
                        rightSidePointList.Add(point2);
                    }
                    else if (point1Def == GeoTool.SideDef.SideRight)
                    {
                        leftSidePointList.Add(point2);
                        rightSidePointList.Add(point1);
                    }
                }
            }
        }

        /// <summary>
        /// Stations beyond the axis end get a temporary axis made of the XY of every vertex plus
        /// one point 20 beyond the last vertex along the last segment. Example: a last segment from
        /// (0,0) to (100,0) adds (120,0). The axis needs at least two vertices for that branch.
        /// </summary>
        public GeoTool.SideDef getPointSideOnAxis(GeoPoint3D pointSomewhere, double atStation)
        {
            EQPTAxisDef axis = new EQPTAxisDef();
            this._MyAchse.AddLineDataToAxis(axis);
            bool ret = axis.CreateGeomByDef();

            EQPTAxisDef newAxis = new EQPTAxisDef();
            double endStation = this.getEndStation();
            if (atStation > endStation)
            {
                GeoPoint point1 = new GeoPoint(this._MyAchse.VertexList[this._MyAchse.VertexList.Count - 2].X,
                    this._MyAchse.VertexList[this._MyAchse.VertexList.Count - 2].Y);
                GeoPoint point2 = new GeoPoint(this._MyAchse.VertexList[this._MyAchse.VertexList.Count - 1].X,
                    this._MyAchse.VertexList[this._MyAchse.VertexList.Count - 1].Y);
                double dist = GeoTool.Get().CoordDistance2D(point1.X, point1.Y, point2.X, point2.Y);
                double dir = GeoTool.Get().PointDirection(point1, point2);
                GeoPoint temp = new GeoPoint();
                GeoTool.Get().CalculatePointVector(point1, dist + 20, dir, ref temp);

                CommonDataNamedLine temp2 = new CommonDataNamedLine();
                foreach (CommonDataLineVertex p in this._MyAchse.VertexList)
                {
                    CommonDataLineVertex newP = new CommonDataLineVertex();
                    newP.X = p.X;
                    newP.Y = p.Y;
                    temp2.VertexList.Add(newP);
                }
                CommonDataLineVertex newPoint = new CommonDataLineVertex();
                newPoint.X = temp.X;
                newPoint.Y = temp.Y;
                temp2.VertexList.Add(newPoint);
                temp2.AddLineDataToAxis(newAxis);
                newAxis.CreateGeomByDef();
            }
            else
            {
                newAxis = axis;
            }
            // Starts as SideUndefined and is then passed as an out argument, so the returned side
            // is whatever GetStationByPoint assigns.
            GeoTool.SideDef side = GeoTool.SideDef.SideUndefined;
            double calcStation = 0;
            newAxis.GetStationByPoint(pointSomewhere, out calcStation, out side);
            return side;
        }

        /// <summary>
        /// Does nothing without a border line or when the point lies inside it. Otherwise the point
        /// is placed with InsertPoint at the left index of the closest border segment, and the
        /// border is rebuilt from the changed 2D polyline.
        /// </summary>
        public void addPointToBoarderLine(double x, double y)
        {
            if (borderline == null)
                return;

            GeoPoint newPoint = new GeoPoint();
            newPoint.X = x;
            newPoint.Y = y;

            GeoPoint outCutPoint = new GeoPoint();
            double outLeftDist, outRightDist;
            GeoTool.SideDef outSideDef;
            int outIndexLeft, outIndexRight;
            if (this.isMidPointInPoly(newPoint))
            {
                // newPoint ist eine Inselpunkt
            }
            else
            {
                GeoObjectPolyline poly = this.borderline.CreatePolyline2D();
                if (poly.GetClosestSegment(newPoint, ref outCutPoint, out outLeftDist,
                out outRightDist, out outSideDef, out outIndexLeft, out outIndexRight,
                false))
                {
                    poly.InsertPoint(newPoint, outIndexLeft);
                    this.PolylineToBorderline(poly);
                }

            }
        }

        /// <summary>
        /// Finds the border vertex at the old point's XY and moves it to the new XY. At index 0 the
        /// last vertex, which closes the ring, is moved as well so the ring stays closed.
        /// </summary>
        public void editPointInBoarderLine(GARVOTOR_SurfacePoint newPoint, GARVOTOR_SurfacePoint oldPoint)
        {
            if (borderline == null)
                return;

            GeoPoint geoNewPoint = new GeoPoint();
            geoNewPoint.X = newPoint._PositionX;
            geoNewPoint.Y = newPoint._PositionY;

            int indexOfOldPoint;
            GeoObjectPolyline poly = this.borderline.CreatePolyline2D();
            if (borderline.GetVertexByCoord(oldPoint._PositionX, oldPoint._PositionY, out indexOfOldPoint))
            {
                poly.SetPoint(indexOfOldPoint, geoNewPoint);
                if (indexOfOldPoint == 0)
                {
                    poly.SetPoint(poly.PL.Count - 1, geoNewPoint);
                }
                this.PolylineToBorderline(poly);
            }
        }

        /// <summary>
        /// Removes the border vertex at the given XY. Removing index 0 also resets the closing
        /// vertex to the new first one. Example: A B C A with A removed becomes B C A, then B C B.
        /// </summary>
        public void deletePointInBoarderLine(double x, double y)
        {
            if (borderline == null)
                return;
            
            int indexOfPoint;
            GeoObjectPolyline poly = this.borderline.CreatePolyline2D();
            if (borderline.GetVertexByCoord(x, y, out indexOfPoint))
            {
                poly.RemovePoint(indexOfPoint);
                if (indexOfPoint == 0)
                {
                    GeoPoint point = new GeoPoint();
                    point.X = poly.PL[0].X;
                    point.Y = poly.PL[0].Y;
                    poly.SetPoint(poly.PL.Count - 1, point);
                }
                this.PolylineToBorderline(poly);
            }
        }

        /// <summary>
        /// Needs a border line; a null border makes CreatePolyline2D throw here.
        /// </summary>
        public bool isMidPointInPoly(GeoPoint newPoint)
        {
            GeoObjectPolyline poly = borderline.CreatePolyline2D();
            GeoToolInside inside = new GeoToolInside();
            bool ret = inside.AddLine(poly);
            if (!inside.CheckPointInside(newPoint))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Empties the horizon but keeps the object, and clears every point's slope point list; the
        /// border line and hullcurve stay as they are.
        /// </summary>
        public void clearDGM()
        {
            if (dgm != null)
            {
                dgm.Clear();
            }
            foreach (GARVOTOR_SurfacePoint p in _SurfacePointList.Values)
            {
                p._SlopePointList.Clear();
            }
        }

        public void createContourLines(localDisplayList GL)
        {
        }
        #endregion

        #region Importmethoden

        /// <summary>
        /// Copies kzREB into the horizon's Kennziffer just before export, so the file carries the
        /// current value; CreateHorizon must have run.
        /// </summary>
        public void writeREB_File(string filePath)
        {
            this.dgm.InternalPropertyData.Kennziffer = kzREB;
            DgmExportREB cls = new DgmExportREB();
            cls.ExportHorizon(this.dgm, filePath);
        }

        public void writeDGM_DXF(string filePath)
        {
            // An ASCII DXF with the surface's triangles as 3DFACE entities (the fourth corner
            // repeats the third) on a layer named after the surface, numbers with a point.
            System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;
            // Encoding.ASCII writes characters outside ASCII, for example in the surface name used
            // as layer, as '?'.
            using (StreamWriter sw = new StreamWriter(filePath, false, Encoding.ASCII))
            {
                sw.Write("0\nSECTION\n2\nENTITIES\n");
                // Only triangles marked IsCurrentlyUsedTriangle are exported.
                foreach (Triangle t in this.dgm.InternalTriangulation.Groups.GetCompleteTriangleList().Where(t => t.IsCurrentlyUsedTriangle))
                {
                    sw.Write("0\n3DFACE\n8\n" + this.surfaceName + "\n");
                    Point[] corners = { t.Vertex1, t.Vertex2, t.Vertex3, t.Vertex3 };
                    for (int i = 0; i < 4; i++)
                    {
                        // Group codes follow the corner index: corner i uses 10+i, 20+i and 30+i,
                        // so the third corner (i = 2) writes codes 12, 22 and 32 before its X, Y
                        // and Z.
                        sw.Write(string.Format(inv, "{0}\n{1}\n{2}\n{3}\n{4}\n{5}\n", 10 + i, corners[i].X, 20 + i, corners[i].Y, 30 + i, corners[i].Z));
                    }
                }
                sw.Write("0\nENDSEC\n0\nEOF\n");
            }
        }

        public bool writeLandXML(string filePath, out string errMsg)
        {
            if (this.dgm == null)
            {
                errMsg = "DGM is null";
                return false;
            }

            errMsg = "";
            // Only this surface is written, as the terrain model's export starts.
            LandXML._Instance.Clear();
            // Convert.ToInt32 throws FormatException when kzREB is not an integer string.
            DGM.Horizont newHorizont = DGM._Instance.AddHorizont(Convert.ToInt32(this.kzREB), this.surfaceName);
            foreach (GARVOTOR_SurfacePoint point in this._SurfacePointList.Values)
            {
                DGM._Instance._Horizonte[0].AddPunkt(point._PointName, point.X, point.Y, point.Z);
            }
            // A surface is written with its triangles (by point name); without them it is left out.
            foreach (Triangle t in this.dgm.InternalTriangulation.Groups.GetCompleteTriangleList().Where(t => t.IsCurrentlyUsedTriangle))
            {
                // Vertices are cast to constrainedTriangulationVertex to read their names, which
                // tie each triangle to the points added above.
                newHorizont.AddDreieck(((constrainedTriangulationVertex)t.Vertex1).Name, ((constrainedTriangulationVertex)t.Vertex2).Name, ((constrainedTriangulationVertex)t.Vertex3).Name);
            }

            LandXML._Instance.SaveXMLDocument(filePath, false);
            
            return true;
        }

        /// <summary>
        /// Writes one line per point as name;X;Y;Z in ISO-8859-9. The numbers use the current
        /// culture, so a German culture writes 12,5 rather than 12.5. On an exception it returns
        /// false with the exception message in errMsg; on success errMsg holds a confirmation text.
        /// </summary>
        public bool writeCSV(string filePath, out string errMsg)
        {
            try
            {
                string strX, strY, strZ;
                System.IO.StreamWriter sw = new System.IO.StreamWriter(filePath, false, System.Text.Encoding.GetEncoding("iso-8859-9"));
                foreach (GARVOTOR_SurfacePoint P in this._SurfacePointList.Values)
                {
                    strX = string.Format("{0}", P._PositionX);
                    strY = string.Format("{0}", P._PositionY);
                    strZ = string.Format("{0}", P._PositionZ);
                    sw.WriteLine(P._PointName + ";" + strX + ";" + strY + ";" + strZ);
                }
                sw.Close();
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
            errMsg = "Die Datei " + filePath + " wurde erfolgreich erstellt.";
            return true;
        }
        #endregion

        #region button - Methoden
        
        /// <summary>
        /// Shows the horizon in green in the external 3D viewer; needs CreateHorizon to have run,
        /// as this.dgm is dereferenced.
        /// </summary>
        public void showDGM3D()
        {
            ViewerDataContainer myContainer = new ViewerDataContainer();
            myContainer.AddObject(this.dgm, this.dgm.InternalPropertyData.Name, Color.Green, true);
            caltaBex.projectManagermentUI._Instance.PerformDisplayExternal3D(myContainer, false);
        }

        #endregion

    }
}
