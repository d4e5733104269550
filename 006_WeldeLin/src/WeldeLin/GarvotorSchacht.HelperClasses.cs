/*
 * Defines the helper types that sit beside GarvotorSchacht: sortable buffers and layer points,
 * layer and horizon containers, extra quantity positions that are written into a DataTable, and
 * pipe pieces that draw their own 2D outline. Sorting types compare on a single numeric field, so
 * List.Sort gives ascending order by that field. For drawing, draw2d sets colours on the display
 * list and then passes the outline from getShape. getShape walks the left wall, the optional
 * bottom socket and the right wall. It calls the virtual addBranchLeft/addBranchRight hooks, which
 * only PipeBranch fills in. PipeBranch also derives its station from a start station, its offset
 * and the connected object's outer diameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;
using DevExpress.XtraEditors;
using lorlaZa;
using dalbetia;
using fennoNor;
using GeometrieManager;
using solvino;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid.Events;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace WeldeLin {
    public partial class GarvotorSchacht : weldelinObjekt, garvotor_interface_drawable, dalbetia_interface, garvotor_interface_grip,
        IComparable<GarvotorSchacht>, solsaBex.IGlobalChangeable, lorlaZa.IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable {

        /// <summary>
        /// Does no work: it ignores the context, always reports an empty error list and returns
        /// false.
        /// </summary>
        public bool TryUpdateSharedVertices(solvino.CalleVia.CalleViaImport context,
                                            out IReadOnlyList<fennoNor.garvotor_common.LogEntry> errors) {
            errors = Array.Empty<fennoNor.garvotor_common.LogEntry>();
            return false;
        }

        /// <summary>
        /// Sorts by restHeight ascending. If either value is NaN, every comparison is false and 0
        /// is returned, so such entries count as equal to all others.
        /// </summary>
        public class TempBuffer : IComparable<TempBuffer> {
            public GARVOTOR_Schachtbauteil cone;
            public double restHeight;
            public List<double> ringHeights;
            public TempBuffer() { }

            public int CompareTo(TempBuffer other) {
                int r = 0;
                if (restHeight < other.restHeight) {
                    r = -1;
                }
                else if (restHeight > other.restHeight) {
                    r = 1;
                }
                return r;
            }

        }


        public class PropertyData : graphicInteractivePropertyDataBase {
            GarvotorSchacht original;

            /// <summary>
            /// Keeps a reference to the given object rather than a copy.
            /// </summary>
            public PropertyData(GarvotorSchacht obj) {
                original = obj;
            }

            public override void SaveChanges() {
                
            }
        }
    
        public enum schachtTypeList { rund, polygonal, fiktiv };
        enum layerType {bottom, top, layer };
    }
    
    /// <summary>
    /// The ShapeList getter returns the live list, so adding to it directly has the same effect as
    /// addShape.
    /// </summary>
    public class fillLayer {
        List<GeoObjectPolyline> shapeList = new List<GeoObjectPolyline>();
        
        public fillLayer() {
        }

        public List<GeoObjectPolyline> ShapeList {
            get {
                return shapeList;
            }
        }

        public void addShape(GeoObjectPolyline newshape) {
            shapeList.Add(newshape);
        }
    }

    public class manHoleLayer {
        public Guid myID;
        public Color myColor = Color.Gray;
        public string name = "";
        public string connectedPipeName = "";        
        List<manHoleLayerPoint> pointList = new List<manHoleLayerPoint>();
        public string oZ = ""; //nur zum zwischenspeichern für die FBS-Schnittstelle
        public double elevationMiddle;
        public bool isZulage;

        public manHoleLayer() {
        }

        /// <summary>
        /// Sets the identity, middle elevation, colour and names. The point list starts empty.
        /// </summary>
        public manHoleLayer(Guid id, double height, Color color, string newName, string connPipeName) {
            myID = id;
            elevationMiddle = height;
            myColor = color;
            name = newName;
            connectedPipeName = connPipeName;
        }

        /// <summary>
        /// The setter replaces the list reference, so the caller and this layer then share one
        /// list.
        /// </summary>
        public List<manHoleLayerPoint> PointList {
            get {
                return pointList;
            }
            set {
                pointList = value;
            }
        }

    }

    public class manHoleLayerPoint : IComparable<manHoleLayerPoint> {
        public double angle;
        public GeoPoint3D internalPoint = new GeoPoint3D();
        public GarvotorHaltung myPipe; //nur notwendig, wenn aus einem Kanal kommend
        public int segmentIndex = -1; //für evtl. interpolierte LP, die nicht in einem Trigon liegen

        public manHoleLayerPoint() {
        }

        /// <summary>
        /// Orders points by angle ascending, so sorting a PointList arranges the points by
        /// increasing angle. Equal angles and NaN both return 0.
        /// </summary>
        public int CompareTo(manHoleLayerPoint otherPoint) {
            int r = 0;
            if (angle < otherPoint.angle) {
                r = -1;
            }
            else if (angle > otherPoint.angle) {
                r = 1;
            }
            return r;
        }
    }

    public class ManholePitHorizon {
        public zalroRia.TriangulationContainer horizon = new zalroRia.TriangulationContainer();
        public double thickness;
        public Color horizonColor = Color.Gray;
        public string name ="";
        private string sourceName = "";
        public string oZ = ""; //nur zum zwischenspeichern für die FBS-Schnittstelle
        public cutTypes cutType;
        public bool isZulage;
        public double width;
        
        public ManholePitHorizon() {
        }

        /// <summary>
        /// The getter appends the suffix straight onto the stored name with no separator:
        /// sourceName "A" with isZulage true reads "ASchnitt für Zulage". Writing that value back
        /// while isZulage is still true would store the suffix and add it a second time.
        /// </summary>
        public string SourceName {
            get {
                string sNameSource = sourceName;                            
                if (isZulage) {
                    sNameSource += "Schnitt für Zulage";
                }
                return sNameSource;
            }
            set {
                sourceName = value;
            }
        }

        /// <summary>
        /// Takes the Z of the first horizon point, rounded to three decimals (12.34567 gives
        /// 12.346). The horizon must therefore hold at least one point.
        /// </summary>
        public double GetElevation() {
            return Math.Round(horizon.PointList[0].Z, 3);
        }

        /// <summary>
        /// Produces semicolon-separated text. Because it calls GetElevation, it needs the same
        /// non-empty horizon.
        /// </summary>
        public override string ToString() {
            return string.Format("Schicht: {0};Stärke: {1};Höhe: {2}; OZ: {3}",name,thickness,GetElevation(),oZ);
        }

        /// <summary>
        /// Adds the delta on both sides: pitWidth 1.2 with deltaWidth 0.3 gives width 1.8.
        /// </summary>
        public void setWidth(double pitWidth,double deltaWidth) {
            width = pitWidth + (2 * deltaWidth);
        }
            
    }

    public class manholeExtraPositions {
        GarvotorSchacht parent;
        public List<manholeExtraPosition> posList = new List<manholeExtraPosition>();
        
        /// <summary>
        /// The parent supplies the Nummer written into every saved row.
        /// </summary>
        public manholeExtraPositions(GarvotorSchacht myParent) {
            parent = myParent;
        }

        /// <summary>
        /// Builds the empty table whose column names fillTableByList writes to. Any table passed
        /// there needs these same columns, or the row indexer throws.
        /// </summary>
        public static System.Data.DataTable createSaveTable() {
            DataTable tabExtras = new System.Data.DataTable() { TableName = "sonstigePositionen" };
            tabExtras.Columns.Add("schachtNr", typeof(string));
            var parentIDCol = tabExtras.Columns.Add("parentID", typeof(int));
            var atConnCol = tabExtras.Columns.Add("atConnection", typeof(bool));            
            tabExtras.Columns.Add("description", typeof(string));
            tabExtras.Columns.Add("oz", typeof(string));
            tabExtras.Columns.Add("unit", typeof(string));
            var valueCol = tabExtras.Columns.Add("value", typeof(double));            
            return tabExtras;
        }

        /// <summary>
        /// Adds one row per entry in posList, and none when the list is empty. Every row gets the
        /// same parent number, parent ID and isAtConn flag. The Guid is turned into an int through
        /// TC_ID_Mapping.GetIntFromGuid to fit the int column.
        /// </summary>
        public void fillTableByList(DataTable tab, Guid parentID, bool isAtConn) {
            foreach (manholeExtraPosition pos in posList) {
                DataRow row = tab.NewRow();
                row["schachtNr"] = parent.Nummer;
                row["parentID"] = TC_ID_Mapping.GetIntFromGuid(parentID);
                row["atConnection"] = isAtConn;                
                row["description"] = pos.Description;
                row["oz"] = pos.OZ;
                row["unit"] = pos.Unit;
                row["value"] = pos.Value;
                tab.Rows.Add(row);
            }
        }

    }

    public class manholeExtraPosition  {
        string manholeNumber = "";        
        string description = "";
        string oz = "";
        Einheiten.Einheit unit;
        double _value;
        public bool isExport = true;


        public manholeExtraPosition() {
            
        }

        /// <summary>
        /// Description, OZ and Unit are marked Browsable(true). Value, Formula and Result are
        /// hidden from property grids.
        /// </summary>
        [Browsable(true),
         DisplayName("Bezeichnung")]
        public string Description {
            get {
                return description;
            }
            set {
                description = value;
            }
        }

        [Browsable(true),
         DisplayName("Ordnungszahl")]
        public string OZ {
            get {
                return oz;
            }
            set {
                oz = value;
            }
        }

        [Browsable(true),
         DisplayName("Einheit")]
        public Einheiten.Einheit Unit {
            get {
                return unit;
            }
            set {
                unit = value;
            }
        }

        [Browsable(false),
         DisplayName("Menge")]
        public double Value {
            get {
                return _value;
            }
            set {
                _value = value;
            }
        }

        [Browsable(false),
         DisplayName("Formel")]
        public string Formula {
            // Appending an empty string gives exactly the text of Result.
            get {
                return Result + "";
            }
        }

        [Browsable(false),
         DisplayName("Ergebnis")]
        public string Result {
            // Formats the stored value through garvotorFormat.format with 3 as the precision
            // argument.
            get {
                return garvotorFormat.format(_value, 3);
            }
        }

        /// <summary>
        /// Semicolon-separated OZ, description, value formatted like Result, and unit.
        /// </summary>
        public override string ToString() {
            return OZ + ";" + Description + ";" + garvotorFormat.format(Value, 3) + ";" + Unit.ToString();
        }

        /// <summary>
        /// Copies the five private fields. isExport is not copied, so the copy starts with its
        /// default of true.
        /// </summary>
        public manholeExtraPosition CreateCopy() {
            manholeExtraPosition r = new manholeExtraPosition {
                manholeNumber = this.manholeNumber,
                description = this.description,
                oz = this.oz,
                unit = this.unit,
                _value = this._value
            };
            return r;
        }

        /// <summary>
        /// Copies in the direction from this instance into other, overwriting other's five fields.
        /// isExport is left unchanged.
        /// </summary>
        public void CopyValues(manholeExtraPosition other) {
            other.manholeNumber = this.manholeNumber;
            other.description = this.description;
            other.oz = this.oz;
            other.unit = this.unit;
            other._value = this._value;
        }
    }

    public class PipeObject : IComparable<PipeObject> {
        protected double locLength;
        protected PipeTypes locType;
        protected int sortIndex;

        public PipeObject() { }

        /// <summary>
        /// Parses the type name through GetTypeByString, so an unknown name falls back to Standard.
        /// </summary>
        public PipeObject(double length, string strType) {
            locLength = length;
            locType = GetTypeByString(strType);
        }

        public PipeObject(double length, PipeTypes oType) {
            locLength = length;
            locType = oType;
        }

        public PipeObject(double length, PipeTypes oType, int sortInd) {
            locLength = length;
            locType = oType;
            SortIndex = sortInd;
        }

        /// <summary>
        /// Orders pipe pieces by sortIndex ascending, which is the order they are stacked in when
        /// drawn.
        /// </summary>
        public int CompareTo(PipeObject other) {
            int r = 0;
            if (sortIndex < other.sortIndex) {
                r = -1;
            }
            else if (sortIndex > other.sortIndex) {
                r = 1;
            }
            return r;
        }

        public int SortIndex {
            get {
                return sortIndex;
            }
            set {
                sortIndex = value;
            }
        }

        public double Length {
            get {
                return locLength;
            }
            set {
                locLength = value;
            }
        }

        public override string ToString() {
            return "Länge: " + sortIndex.ToString() + ";" + locType.ToString() + ";Länge:" + string.Format("{0:0.000}", Length);
        }

        /// <summary>
        /// Always creates a plain PipeObject, even when called on a PipeBranch, so only length,
        /// type and sort index carry over.
        /// </summary>
        public PipeObject createCopy() {
            PipeObject copy = new PipeObject {
                locLength = this.locLength,
                locType = this.locType,
                sortIndex = this.sortIndex
            };
            return copy;
        }

        public virtual PipeTypes getPipeType() {
            return locType;
        }

        public virtual void setPipeType(PipeTypes pT) {
            locType = pT;
        }

        /// <summary>
        /// Enum.TryParse is case-sensitive here. A numeric string also succeeds even if no member
        /// has that value. Null or unmatched text returns Standard.
        /// </summary>
        PipeTypes GetTypeByString(string strType) {
            PipeTypes pTLocal;
            if (Enum.TryParse<PipeTypes>(strType, out pTLocal)) {
                return pTLocal;
            }
            return PipeTypes.Standard;
        }

        /// <summary>
        /// Builds the outline along the x axis from xOffset, with a 0.02 wall inset. Example with
        /// startY 0, Length 1, pipeWidth 0.3, xOffset 0, type neither joint kind: (0.02,0.09),
        /// (0.02,1), (0,1.02), (0,1.09), (0.34,1.09), (0.34,1.02), (0.32,1), (0.32,0.09), left
        /// open.
        /// </summary>
        GeoObjectPolyline getShape(double pipeWidth, double startY, double xOffset, out double endY) {
            // This first endY includes the 0.09 gap. It is only used for the lower edge of the
            // widened end section, and the value handed back is reset at the end.
            endY = startY + Length;
            double rohrFugeInM = 0.09;
            if (locType != PipeTypes.GelenkSpitzende) {
                endY += rohrFugeInM;
            }

            GeoObjectPolyline newPL = new GeoObjectPolyline();
            // A GelenkMuffe piece starts its walls at startY. Every other type starts 0.09 further
            // along.
            if (locType == PipeTypes.GelenkMuffe) {
                newPL.PL.Add(new GeoPoint(xOffset + 0.02, startY));
            }
            else {
                newPL.PL.Add(new GeoPoint(xOffset + 0.02, startY + rohrFugeInM));
            }

            //bei einer linksseitigen längsliegenden Abzweig die Punkte des Abzweig einfügen
            if (this is PipeBranch) {
                if ((this as PipeBranch).IsLeft) {
                    addBranchLeft(ref newPL, xOffset, startY);
                }
            }
            newPL.PL.Add(new GeoPoint(xOffset + 0.02, startY + Length));
            //hier folgt der Boden der Haltung
            if (locType != PipeTypes.GelenkSpitzende) {
                newPL.PL.Add(new GeoPoint(xOffset, startY + Length + 0.02));
                newPL.PL.Add(new GeoPoint(xOffset, endY));
                newPL.PL.Add(new GeoPoint(xOffset + pipeWidth + 0.04, endY));
                newPL.PL.Add(new GeoPoint(xOffset + pipeWidth + 0.04, startY + Length + 0.02));
            }
            //und jetzt der andere Schenkel
            newPL.PL.Add(new GeoPoint(xOffset + pipeWidth + 0.02, startY + Length));
            //bei einem längsliegenden Abzweig die Punkte des Abzweig einfügen
            if (this is PipeBranch) {
                // The right branch points are inserted while walking the right wall back towards
                // startY.
                if ((this as PipeBranch).IsLeft == false) {
                    addBranchRight(ref newPL, pipeWidth, xOffset, startY);
                }
            }


            if (locType == PipeTypes.GelenkMuffe) {
                newPL.PL.Add(new GeoPoint(xOffset + pipeWidth + 0.02, startY));
            }
            else {
                newPL.PL.Add(new GeoPoint(xOffset + pipeWidth + 0.02, startY + rohrFugeInM));
            }
            // Only GelenkMuffe closes the polyline. Other types leave the two wall starts
            // unconnected.
            if (locType == PipeTypes.GelenkMuffe) {
                newPL.Close();
            }

            // Callers receive startY+Length, so the next piece starts there and the gap or end
            // section overlaps it.
            endY = startY + Length;
            return newPL;
        }

        /// <summary>
        /// No-op hooks in the base class. PipeBranch overrides them to splice its outlet into the
        /// outline.
        /// </summary>
        protected virtual void addBranchLeft(ref GeoObjectPolyline newPL, double xOffset, double startY) { }

        protected virtual void addBranchRight(ref GeoObjectPolyline newPL, double pipeWidth, double xOffset, double startY) { }

        /// <summary>
        /// Convenience overload that discards the end position.
        /// </summary>
        public void draw2d(localDisplayList DL, double pipeWidth, double startY, double xOffset, bool isTemp) {
            double eY = 0;
            draw2d(DL, pipeWidth, startY, xOffset, out eY, isTemp);
        }

        /// <summary>
        /// Temporary pieces use magenta with AddBorderFillModes(true, false). Others use black with
        /// light gray as the second colour. The outline is added with 0.01 as its final argument.
        /// </summary>
        public void draw2d(localDisplayList DL, double pipeWidth, double startY, double xOffset, out double endY, bool isTemp) {
            if (isTemp) {
                DL.AddColorDef(Color.Magenta);
                DL.AddBorderFillModes(true, false);
            }
            else {
                DL.AddColorDef(Color.Black, Color.LightGray);
            }
            // The out parameter has to be assigned before the call. getShape then overwrites it.
            endY = 0;
            DL.AddPolyline2D(getShape(pipeWidth, startY, xOffset, out endY), 0.01);
        }
    }

    /// <summary>
    /// Type is fixed to Abzweig in the constructor, getPipeType and setPipeType. offsetE defaults
    /// to 0.085 and sets where the outlet starts along the pipe.
    /// </summary>
    public class PipeBranch : PipeObject {
        bool isRectAngle;
        bool isLeft = true;
        bool isLocated = false;
        double offsetE = 0.085;
        //von außen einmal vorbelegen
        public Guid myID = Guid.Empty;
        public GarvotorHausanschluss conn;
        public double station;

        public PipeBranch(double length, bool isRect) {
            locLength = length;
            isRectAngle = isRect;
            locType = PipeTypes.Abzweig;
        }

        public bool IsLeft {
            get {
                return isLeft;
            }
            set {
                isLeft = value;
            }
        }

        public bool IsRectAngle {
            get {
                return isRectAngle;
            }
            set {
                isRectAngle = value;
            }
        }

        public double OffsetE {
            get {
                return offsetE;
            }
            set {
                offsetE = value;
            }
        }

        public bool IsLocated {
            get {
                return isLocated;
            }
            set {
                isLocated = value;
            }
        }

        public override string ToString() {
            return "Länge: " + sortIndex.ToString() + ";" + locType.ToString() + ";Länge:" + string.Format("{0:0.000}", Length) + ";" + "Station:" + string.Format("{0:0.000}", station);
            
        }

        public override PipeTypes getPipeType() {
            return PipeTypes.Abzweig;
        }

        public override void setPipeType(PipeTypes pT) {
            //Das Geschäftsmodell sieht keine weiteren Typen vor
            locType = PipeTypes.Abzweig;
        }

        /// <summary>
        /// Example with startStation 10 and offsetE 0.085. With no conn, the station is 10.085.
        /// With conn of outer diameter 0.2 and a rectangular branch, the station is 10 + 0.085 +
        /// 0.1 = 10.185. For the angled case the half diameter is divided by √2: 0.1/1.414 ≈
        /// 0.0707, giving ≈ 10.1557. RohrAnfangStation is then added whenever conn.Haltung is set.
        /// </summary>
        public void setStation(double startStation) {
            if (conn == null) {
                station = startStation + offsetE;
            }
            else {
                double connOffs;
                //nachher auch noch den Kanalanfang addieren Haltung!!
                if (isRectAngle) {
                    //Stationierung von der Rohrmitte aus
                    connOffs = conn.AussenDurchmesserInM / 2;
                }
                else {
                    connOffs = (conn.AussenDurchmesserInM / 2) / Math.Sqrt(2.0);
                }

                station = startStation + offsetE + connOffs;
                if (conn.Haltung != null) {
                    station += conn.Haltung.RohrAnfangStation;
                }
            }
        }

        /// <summary>
        /// Angles are passed in radians as multiples of π/4. If CalculatePointVectorCoord reports
        /// failure, a freshly constructed GeoPoint is returned without setting X or Y.
        /// </summary>
        GeoPoint getPointPolar(GeoPoint gP, double length, double angle) {
            GeoPoint gPoint3 = new GeoPoint();
            double newX;
            double newY;
            if (GeoTool.Get().CalculatePointVectorCoord(gP.X, gP.Y, length, angle, out newX, out newY)) {
                gPoint3.X = newX;
                gPoint3.Y = newY;
            }
            return gPoint3;
        }

        /// <summary>
        /// conn must be set, because its Durchmesser is read. That value is divided by 1000 to give
        /// the outlet opening, e.g. 150 gives 0.15.
        /// </summary>
        protected override void addBranchLeft(ref GeoObjectPolyline newPL, double xOffset, double startY) {
            double rootTwo = Math.Sqrt(2.0);
            double lenMod = 0.17;
            
            double anschlussDN_M;


            anschlussDN_M = (double)(conn.Durchmesser) / 1000.0;

            GeoPoint point1 = new GeoPoint(xOffset + 0.02, startY + offsetE);
            newPL.PL.Add(point1);
            // Right-angled outlet: it leaves the wall at startY+offsetE and runs out to
            // xOffset−0.08. A 0.02 chamfer follows, then an outer edge at xOffset−0.17 spanning
            // 0.02 beyond each side of the opening. It returns to the wall at
            // startY+offsetE+opening.
            if (isRectAngle) {                
                newPL.PL.Add(new GeoPoint(xOffset - (lenMod - 0.09), startY + offsetE));
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), 0.02 * rootTwo, Math.PI / 4 * 5));
                newPL.PL.Add(new GeoPoint(xOffset - (lenMod), startY + offsetE - 0.02));
                newPL.PL.Add(new GeoPoint(xOffset - (lenMod), startY + offsetE + anschlussDN_M + 0.02));
                newPL.PL.Add(new GeoPoint(xOffset - (lenMod - 0.07), startY + offsetE + anschlussDN_M + 0.02));
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), 0.02 * rootTwo, Math.PI / 4 * 7));
                newPL.PL.Add(new GeoPoint(xOffset + 0.02, startY + offsetE + anschlussDN_M));
            }
            else {
                // 45° outlet: lenMod is 0.28·√2 ≈ 0.396, so the first leg is ≈ 0.306. A 45° cut
                // across the wall makes the opening along the wall the opening times √2, e.g. 0.15
                // gives ≈ 0.212.
                lenMod = 0.28*rootTwo;
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), lenMod - 0.09, Math.PI / 4 * 3));
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), 0.02 * rootTwo, Math.PI));
                //6cm cos45° + 4cm
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), 0.07, Math.PI / 4 * 3));
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), anschlussDN_M + 0.04, Math.PI / 4 * 1));
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), 0.07, Math.PI / 4 * 7));
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), 0.02*rootTwo, Math.PI / 4 * 6));
                newPL.PL.Add(new GeoPoint(xOffset + 0.02, startY + offsetE + anschlussDN_M*rootTwo));
            }            
        }

        /// <summary>
        /// Mirrors addBranchLeft on the right wall at xOffset+0.02+pipeWidth, and also needs conn.
        /// The right wall is walked back towards startY, so the outlet starts at the far end of the
        /// opening and finishes at startY+offsetE.
        /// </summary>
        protected override void addBranchRight(ref GeoObjectPolyline newPL, double pipeWidth, double xOffset, double startY) {
            double rootTwo = Math.Sqrt(2.0);
            double lenMod = 0.17;
            double anschlussDN_M;

            anschlussDN_M = (double) (conn.Durchmesser) / 1000;
            double y = startY + offsetE + anschlussDN_M;
            double xDown = xOffset + 0.02 + pipeWidth;
            GeoPoint point1 = new GeoPoint(xDown, 0);
            newPL.PL.Add(point1);
            // For the right-angled case, the far end is startY+offsetE+opening. The outer edge
            // sits 0.17 outside the wall.
            if (isRectAngle) {
                point1.Y = y;
                newPL.PL.Add(new GeoPoint(xDown + (lenMod - 0.09), y));
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), 0.02 * rootTwo, Math.PI / 4));
                newPL.PL.Add(new GeoPoint(xDown + (lenMod), y + 0.02));
                newPL.PL.Add(new GeoPoint(xDown + (lenMod), startY + offsetE - 0.02));
                newPL.PL.Add(new GeoPoint(xDown + (lenMod - 0.07), startY + offsetE - 0.02));
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), 0.02 * rootTwo, Math.PI / 4 * 3));
                newPL.PL.Add(new GeoPoint(xDown , startY + offsetE));
            }
            else {
                // For the 45° case, the far end is offset by the opening times √2. The legs mirror
                // the left side with the angles reflected.
                point1.Y = startY + offsetE + anschlussDN_M * rootTwo;
                lenMod = 0.28 * rootTwo;
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), lenMod - 0.09, Math.PI / 4));
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), 0.02*rootTwo, Math.PI/2));
                //6cm cos45° + 4cm
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), 0.07, Math.PI / 4));
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), anschlussDN_M + 0.04, Math.PI / 4 * 7));
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), 0.07, Math.PI / 4 * 5));
                newPL.PL.Add(getPointPolar(newPL.PL.Last(), 0.02 * rootTwo, Math.PI / 4 * 3));
                newPL.PL.Add(new GeoPoint(xDown, startY + offsetE));
            }   
        }        
    }    
}
