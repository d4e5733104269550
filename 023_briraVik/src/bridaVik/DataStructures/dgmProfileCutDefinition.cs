/*
 * Keeps one profile-cut definition: a named axis polyline, a list of stations (each a station
 * value with left and right offsets) and a list of selected objects that the cut applies to. Every
 * geometric query first rebuilds the shared axisdef from axisLine through CreateAxisDefinition, so
 * edits to the axis take effect on the next query without any explicit refresh. drawObject draws
 * the axis and one cross line with a value label per station, using the same CalculateStationLine
 * path that fills free-cut definitions. Serialization reads four formats and turns the two-point
 * axis of the older ones into a two-vertex polyline.
 */
using dalnoRix;
using torvaRel;
using solsaBex;
using lorlaZa;
using caldero;
using GeometrieManager;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace bridaVik.DataStructures
{
    /// <summary>
    /// Drawn through a buffered draw list, with grip editing passed on to the axis polyline.
    /// </summary>
    public class dgmProfileCutDefinition : caldero.SerializationInterface, garvotor_interface_drawable, garvotor_interface_bufferedDrawable, garvotor_interface_grip
    {
        /// <summary>
        /// Shared by every instance; while it is false, drawObject draws only the instances whose
        /// PermanentVisible is set.
        /// </summary>
        public static bool IsModuleActive = false;
        private DrawDataBuffer InternalDrawingBuffer = null;
        /// <summary>
        /// Creates the buffer on first call and binds its 2D and 3D parts and its owner to the
        /// module singleton, so dgmModuleInterface._Instance must already be set by then; later
        /// calls return the same buffer.
        /// </summary>
        public DrawDataBuffer GetDrawDataBuffer()
        {
            if (this.InternalDrawingBuffer == null)
            {
                this.InternalDrawingBuffer = new DrawDataBuffer();
                this.InternalDrawingBuffer.OwnGL2D.ModuleGraphic = dgmModuleInterface._Instance.graphicConnection;
                this.InternalDrawingBuffer.OwnGL3D.ModuleGraphic = dgmModuleInterface._Instance.graphicConnection;
                this.InternalDrawingBuffer.OwnerModule = dgmModuleInterface._Instance;
            }
            return this.InternalDrawingBuffer;
        }

        private string name = string.Empty;
        private double textSize = 1.00;
        private List<dgmSelectionBase> cutObjectList = new List<dgmSelectionBase>();
        private CommonDataNamedLine axisLine = new CommonDataNamedLine();
        private List<StationData> stationList = new List<StationData>();
        /// <summary>
        /// -1 means no station is highlighted; drawObject compares it with each loop index, so any
        /// value outside 0..Count-1 highlights none.
        /// </summary>
        private int activeStationIndex = -1;
        private bool permanentVisible = false;
        /// <summary>
        /// Reused for all axis queries and reinitialised by CreateAxisDefinition before each one,
        /// so it never holds data from an older axis.
        /// </summary>
        private EQPAxisTool.EQPTAxisDef axisdef = new EQPAxisTool.EQPTAxisDef();

        public dgmProfileCutDefinition()
        {
        }

        /// <summary>
        /// HandleVersion(4) fixes the written format at 4; when reading, the branch matching the
        /// stored version runs. Version 4 adds permanentVisible after the axis line, version 3
        /// stores the axis line itself, and versions 2 and below stored only a start and end point.
        /// The order of the Add calls is the file layout and must stay as it is.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(4);
            if (cb.SerializationVersion == 4)
            {
                cb.AddString(ref this.name);
                cb.AddDouble(ref this.textSize);
                cb.AddGenericObjectList(this.cutObjectList);
                cb.AddGenericObjectList(this.stationList);
                SerializationInterface seri = cb.AddObject(this.axisLine);
                cb.AddBool(ref this.permanentVisible);
            }
            else if (cb.SerializationVersion == 3)
            {
                cb.AddString(ref this.name);
                cb.AddDouble(ref this.textSize);
                cb.AddGenericObjectList(this.cutObjectList);
                cb.AddGenericObjectList(this.stationList);
                SerializationInterface seri = cb.AddObject(this.axisLine);
            }
            else if (cb.SerializationVersion == 2)
            {
                // The old start and end points are read into temporaries and turned into the axis
                // polyline only after the station list has been read, matching the stored order.
                GeoPoint spa = new GeoPoint();
                GeoPoint spe = new GeoPoint();
                cb.AddString(ref this.name);
                cb.AddDouble(ref this.textSize);
                cb.AddGenericObjectList(this.cutObjectList);
                SerializationInterface seri = cb.AddObject(spa);
                seri = cb.AddObject(spe);
                cb.AddGenericObjectList(this.stationList);
                // Clearing first leaves the axis with exactly the two loaded vertices, with z and
                // the fourth value set to 0.
                this.axisLine.Clear();
                this.axisLine.AddPoint(spa.X, spa.Y, 0.0, 0.0);
                this.axisLine.AddPoint(spe.X, spe.Y, 0.0, 0.0);
            }
            else
            {
                // The oldest format has no text size, so textSize keeps its current value (1.00
                // for a new object).
                GeoPoint spa = new GeoPoint();
                GeoPoint spe = new GeoPoint();
                cb.AddString(ref this.name);
                cb.AddGenericObjectList(this.cutObjectList);
                SerializationInterface seri = cb.AddObject(spa);
                seri = cb.AddObject(spe);
                cb.AddGenericObjectList(this.stationList);
                this.axisLine.Clear();
                CommonDataLineVertex vertex1 = this.axisLine.AddPoint(spa.X, spa.Y, 0.0, 0.0);
                CommonDataLineVertex vertex2 = this.axisLine.AddPoint(spe.X, spe.Y, 0.0, 0.0);
            }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public double TextSize
        {
            get { return this.textSize; }
            set { this.textSize = value; }
        }

        public bool PermanentVisible
        {
            get { return this.permanentVisible; }
            set { this.permanentVisible = value; }
        }

        public List<dgmSelectionBase> CutObjectList
        {
            get { return this.cutObjectList; }
        }

        public void ClearCutObjectList()
        {
            cutObjectList.Clear();
        }

        public CommonDataNamedLine AxisLine
        {
            get { return this.axisLine; }
            set { this.axisLine = value; }
        }

        public List<StationData> StationList
        {
            get { return this.stationList; }
        }

        public int ActiveStationIndex
        {
            get { return this.activeStationIndex; }
            set { this.activeStationIndex = value; }
        }

        /// <summary>
        /// True as soon as one selection is a horizon or a calculated cut definition; an empty list
        /// or uncalculated cuts only give false.
        /// </summary>
        public bool HasOutputData()
        {
            foreach (dgmSelectionBase data in this.cutObjectList)
            {
                if (data.SelectedObject is dgmHorizon)
                    return true;
                else if (data.SelectedObject is dgmCutDefinition)
                {
                    if (((dgmCutDefinition)data.SelectedObject).isCalculated())
                        return true;
                }
            }
            return false;
        }

        public bool HasPlotData()
        {
            if (CutObjectList.Any() && StationList.Any())
                return true;

            return false;
        }

        public bool drawObject(localDisplayList GL)
        {
            // Visible when the module is active, or when it is inactive but the cut is marked
            // permanently visible.
            if (!IsModuleActive) { if (!this.PermanentVisible) { return false; } }

            this.AxisLine.DrawDirectionArrows = false;
            // Line width scales with text size: textSize 1.0 gives 0.05, and the active station is
            // drawn three times as wide, 0.15.
            double ls = this.textSize / 20.00;

            GL.AddAdaptiveModesOff();
            GL.AddColorDef(Color.Black);
            GL.AddBorderFillModes(true, false);
            GL.AddLineWidth(ls);
            Boolean success = this.axisLine.drawObject(GL);

            GL.AddAdaptiveModesOff();
            GeoPoint spa = new GeoPoint();
            GeoPoint spe = new GeoPoint();
            // spa and spe are shared across iterations and are only overwritten when a station
            // line can be built, so otherwise they keep the previous values.
            for (int i = 0; i < this.stationList.Count; ++i)
            {
                this.CalculateStationLine(i, spa, spe);
                GL.AddColorDef(Color.Black);
                if (i == this.activeStationIndex)
                    GL.AddLineWidth(ls * 3);
                else
                    GL.AddLineWidth(ls);
                GL.AddLine3D(spa, spe);
                // Label with two decimals, e.g. 12.3456 becomes "12.35".
                String stationtext = string.Format("{0:0.00}", this.stationList[i].StationValue);
                GL.AddTextOnLine2D(stationtext, spa, spe, this.textSize, 7, false, false, true, true);
            }
            GL.AddAdaptiveModesOff();
            return true;
        }

        public StationData AddStation(double stationvalue, double offsetleft, double offsetright)
        {
            StationData data = new StationData();
            // Station values are stored rounded to three decimals, e.g. 10.12345 becomes 10.123;
            // offsets are stored as given.
            data.StationValue = Math.Round(stationvalue, 3);
            data.OffsetLeft = offsetleft;
            data.OffsetRight = offsetright;
            this.stationList.Add(data);
            return data;
        }

        /// <summary>
        /// index must lie within stationList, otherwise the list indexer throws.
        /// </summary>
        public void CalculateStationLine(int index, GeoPoint spa, GeoPoint spe)
        {
            this.CalculateStationLine(this.stationList[index].StationValue, this.stationList[index].OffsetLeft, this.stationList[index].OffsetRight, spa, spe);
        }

        public void CreateAxisDefinition()
        {
            this.axisdef.Init();
            this.axisLine.AddLineDataToAxis(this.axisdef);
        }

        /// <summary>
        /// Rebuilds the axis each call, so the length always reflects the current axis line.
        /// </summary>
        public double GetAxisLength()
        {
            this.CreateAxisDefinition();
            return this.axisdef.GetAxisLength();
        }

        /// <summary>
        /// Finds the station of basepoint on the axis, then the axis point at that station with
        /// zero offset. The offset returned is the plain distance from basepoint to that point, so
        /// it carries no side sign. On failure it returns false with both outputs 0 and pointonaxis
        /// unchanged.
        /// </summary>
        public bool CalculatePointOnAxis(GeoPoint basepoint, ref GeoPoint pointonaxis, out double stationvalue, out double stationoffset)
        {
            Boolean res = false;
            stationvalue = 0.0;
            stationoffset = 0.0;
            this.CreateAxisDefinition();
            double station = 0.0;
            GeoTool.SideDef side = default(GeoTool.SideDef);
            if (this.axisdef.GetStationByPoint(basepoint, out station, out side) == true)
            {
                GeoPoint3D p = new GeoPoint3D();
                if (this.axisdef.GetPoint3D(station, 0.0, 0.0, ref p) == true)
                {
                    pointonaxis.setCoord(p.X, p.Y);
                    stationvalue = station;
                    stationoffset = GeoTool.Get().PointDistance(basepoint, pointonaxis);
                    res = true;
                }
            }
            return res;
        }

        public void CalculateStationLine(double stationvalue, double offsetleft, double offsetright, GeoPoint spa, GeoPoint spe)
        {
            this.CalculateStationLine(stationvalue, offsetleft, offsetright, spa, spe, null);
        }

        /// <summary>
        /// spa and spe receive the ends of the cross line and spm, when not null, the point on the
        /// axis; if CreateLineAtStation fails, none of them is changed.
        /// </summary>
        public void CalculateStationLine(double stationvalue, double offsetleft, double offsetright, GeoPoint spa, GeoPoint spe, GeoPoint spm)
        {
            this.CreateAxisDefinition();
            GeoLine line = new GeoLine();
            GeoPoint point = new GeoPoint();
            if (this.axisdef.CreateLineAtStation(stationvalue, offsetleft, offsetright, ref line, ref point) == true)
            {
                spa.set(line.GetStartpoint());
                spe.set(line.GetEndpoint());
                if (spm != null)
                    spm.set(point);
            }
        }

        /// <summary>
        /// Uses a fixed offset of 150.00 on each side of the axis.
        /// </summary>
        public void SetCutData(dgmFreeCutDefinition cutdef, double stationvalue)
        {
            cutdef.CreateEmptyCutLine();
            this.CalculateStationLine(stationvalue, 150.00, 150.00, cutdef.GetStartPoint(), cutdef.GetEndPoint());
        }

        public void SetCutData(dgmFreeCutDefinition cutdef, double stationvalue, double offsetleft, double offsetright)
        {
            cutdef.CreateEmptyCutLine();
            this.CalculateStationLine(stationvalue, offsetleft, offsetright, cutdef.GetStartPoint(), cutdef.GetEndPoint());
        }

        public void SetCutDataWithAxis(dgmFreeCutDefinition cutdef, double stationvalue, double offsetleft, double offsetright)
        {
            // A fresh AxisPoint is set before the call so the axis point is always written into a
            // non-null target.
            cutdef.AxisPoint = new GeoPoint();
            cutdef.CreateEmptyCutLine();
            this.CalculateStationLine(stationvalue, offsetleft, offsetright, cutdef.GetStartPoint(), cutdef.GetEndPoint(), cutdef.AxisPoint);
        }

        public virtual void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
        {
            this.AxisLine.GripFunction(grip);
        }

        /// <summary>
        /// Matches by the selected object's Equals and stops at the first hit; an empty list gives
        /// false.
        /// </summary>
        public bool ContainsSelection(object checkdgm)
        {
            Boolean res = false;
            foreach (dgmSelectionBase data in this.cutObjectList)
            {
                if (data.SelectedObject.Equals(checkdgm) == true)
                {
                    res = true;
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// One station on the axis with its cross-line extents; new stations default to value 0 and
        /// offsets 1.00 per side.
        /// </summary>
        public class StationData : SerializationInterface, IComparable<StationData>
        {
            private double stationValue = 0.00;
            private double offsetLeft = 1.00;
            private double offsetRight = 1.00;

            public StationData()
            {
            }

            /// <summary>
            /// Single format (version 1): station value, left offset, right offset, in that order.
            /// </summary>
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                cb.AddDouble(ref this.stationValue);
                cb.AddDouble(ref this.offsetLeft);
                cb.AddDouble(ref this.offsetRight);
            }

            /// <summary>
            /// Orders by station value only, so two stations with equal values compare as 0
            /// whatever their offsets.
            /// </summary>
            public int CompareTo(StationData other)
            {
                if (this.stationValue > other.stationValue)
                    return 1;
                else if (this.stationValue < other.stationValue)
                    return -1;

                return 0;
            }

            public double StationValue
            {
                get { return this.stationValue; }
                set { this.stationValue = value; }
            }

            public double OffsetLeft
            {
                get { return this.offsetLeft; }
                set { this.offsetLeft = value; }
            }

            public double OffsetRight
            {
                get { return this.offsetRight; }
                set { this.offsetRight = value; }
            }
        }
    }
}
