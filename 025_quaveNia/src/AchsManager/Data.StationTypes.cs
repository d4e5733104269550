/*
 * Holds the station records that the axis data model keeps, sorts and draws. The records are
 * shared label state on StationBase, a curve-parameter station (AxisStation), a calculation
 * station that knows its origin (AxisCalculationStation), and a group that pairs middle-axis
 * stations with two side axes. Both drawable station types follow the same cycle. drawObject
 * writes a leader line and station text into a display list, placed at TextDistancePoint on the
 * side that _direction names. GripFunction exposes that point as grip 0 and, when it is dragged,
 * projects it onto the leader's line, flips _direction if it crosses the perpendicular through the
 * station point, and stores the new position. The next draw then refreshes ActualAngleValue from
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using lorlaZa;
using GeometrieManager;
using zendaZa;
using fennoNor;
using solsaBex;
using telsaLor;
using dalnoRix;

namespace AchsManager
{
    public sealed partial class Data
    {

        public partial class StationBase
        {
            /// <summary>
            /// Read by both drawObject methods. When false they skip the whole leader-and-text
            /// group, though AxisStation still emits its point marker.
            /// </summary>
            [Browsable(false)]
            public bool DrawLabel
            {
                get { return drawLabel; }
                set { drawLabel = value; }
            }

            /// <summary>
            /// Set to true by GripFunction whenever a drag flips _direction. Nothing in these
            /// classes sets it back to false, so it stays raised until cleared elsewhere.
            /// </summary>
            [Browsable(false)]
            public bool DirectionChanged
            {
                get { return directionChanged; }
                set { directionChanged = value; }
            }

            /// <summary>
            /// Direction from the station point to TextDistancePoint, written by drawObject and
            /// read by GripFunction to build its side test. It keeps its previous value while the
            /// two points coincide.
            /// </summary>
            [Browsable(false)]
            public double ActualAngleValue
            {
                get { return actualAngleValue; }
                set { actualAngleValue = value; }
            }

            [Browsable(false)]
            public string StatTextCurrent
            {
                // An empty aCurrent gives only rCurrent. Otherwise both are joined as two lines. A
                // null aCurrent does not equal string.Empty, so it takes the joined path and
                // yields rCurrent followed by a bare newline.
                get
                {
                    if (aCurrent == string.Empty)
                    {
                        return rCurrent;
                    }
                    return rCurrent + "\n" + aCurrent;
                }
            }

            [Browsable(false)]
            public string StatTextPrevious
            {
                // Same rule as StatTextCurrent, built from RPrevious and aPrevious. drawObject
                // writes it on the opposite side of the leader from the current text (top anchors
                // instead of bottom).
                get
                {
                    if (aPrevious == string.Empty)
                    {
                        return RPrevious;
                    }
                    return RPrevious + "\n" + aPrevious;
                }

            }

        }

        /// <summary>
        /// Station with curve data (radius, parameter, position rechts/hoch, arc), listed through
        /// ToString, sortable by station and drawn with a draggable label.
        /// </summary>
        public class AxisStation : StationBase, lorlaZa.garvotor_interface_drawable, lorlaZa.garvotor_interface_grip
        {

            private double stationValue;
            /// <summary>
            /// Starts as "" rather than null, so StationType reads non-null even after the
            /// parameterless constructor.
            /// </summary>
            private string stationType = "";
            private double radiusValue;
            private double radiusBEValue;
            private double parameterValue;
            private double rechtsValue;
            private double hochValue;
            private double arcValue;
            /// <summary>
            /// The one value field the constructors never set. It stays 0 until WinkelValue is
            /// assigned.
            /// </summary>
            private double winkelValue;
            private double calcLengthValue;
            private double stationLengthValue;

            /// <summary>
            /// Leaves every number at 0 and StationType empty; the values are filled in through the
            /// properties afterwards.
            /// </summary>
            public AxisStation()
            {

            }

            /// <summary>
            /// Copies each argument into its field, with type ending up in StationType.
            /// </summary>
            public AxisStation(double station, double radius, double radiusBE, double parameter, double rechts, double hoch,
                double arc, double calcLength, double stationLength, string type)
            {
                this.stationValue = station;
                this.radiusValue = radius;
                this.radiusBEValue = radiusBE;
                this.parameterValue = parameter;
                this.rechtsValue = rechts;
                this.hochValue = hoch;
                this.arcValue = arc;
                this.calcLengthValue = calcLength;
                this.stationLengthValue = stationLength;
                this.stationType = type;
            }

            #region Properties

            /// <summary>
            /// Hidden from a PropertyGrid. The grid instead shows DisplayStationValue under
            /// "Station", which has no setter, so the value is visible there but not editable.
            /// </summary>
            [Browsable(false)]
            public double StationValue
            {
                get { return stationValue; }
                set { stationValue = value; }
            }

            [Browsable(true)]
            [DisplayName("Station")]
            public double DisplayStationValue
            {
                get { return stationValue; }

            }

            [Browsable(false)]
            public double RadiusValue
            {
                get { return radiusValue; }
                set { radiusValue = value; }
            }

            [Browsable(false)]
            public double RadiusBEValue
            {
                get { return radiusBEValue; }
                set { radiusBEValue = value; }
            }

            [Browsable(false)]
            public double ParameterValue
            {
                get { return parameterValue; }
                set { parameterValue = value; }
            }

            [Browsable(false)]
            public double RechtsValue
            {
                get { return rechtsValue; }
                set { rechtsValue = value; }
            }

            [Browsable(false)]
            public double HochValue
            {
                get { return hochValue; }
                set { hochValue = value; }
            }


            [Browsable(false)]
            public double WinkelValue
            {
                get { return winkelValue; }
                set { winkelValue = value; }
            }

            [Browsable(false)]
            public double ArcValue
            {
                get { return arcValue; }
                set { arcValue = value; }
            }

            [Browsable(false)]
            public double ArcValueDegree
            {
                // Scales arcValue by 180/200, taking 200 units as a half turn. For example, 50 →
                // 45 and 200 → 180.
                get { return arcValue * 180 / 200; }
            }

            [Browsable(false)]
            public string StationType
            {
               
                get { return stationType; }
                set { stationType = value; }
            }

            #endregion Properties

            private AxisLink _axisLink;

            /// <summary>
            /// Creates the link object once, on first use. Later calls reuse that instance and only
            /// re-point it to the new parent axis.
            /// </summary>
            public void SetAxisLink(AxisObject parentAxis)
            {
                if (_axisLink == null)
                    _axisLink = new AxisLink();

                _axisLink.SetLink(parentAxis);
            }

            /// <summary>
            /// Starts with the station formatted at precision 3, then appends according to which of
            /// radius and parameter are non-zero. Neither adds just a space, radius only adds " R:"
            /// and the radius, and parameter only adds " A" and the parameter. With both set, " A"
            /// is followed by the parameter and then the radius, with no separator between them.
            /// </summary>
            public override string ToString()
            {
                string s = formatTool.formatedStr(stationValue, 3);
                if (radiusValue == 0 && parameterValue == 0)
                {
                    s += " ";
                }
                else if (radiusValue != 0 && parameterValue == 0)
                {
                    s += " R:" + formatTool.formatedStr(radiusValue, 3);
                }
                else if (radiusValue == 0 && parameterValue != 0)
                {
                    s += " A" + formatTool.formatedStr(parameterValue, 3);
                }
                else if (radiusValue != 0 && parameterValue != 0)
                {
                    s += " A" + formatTool.formatedStr(parameterValue, 3) + formatTool.formatedStr(radiusValue, 3);
                }
                return s;
            }

            /// <summary>
            /// Comparison delegate for List.Sort that orders ascending by StationValue. For
            /// example, a=10, b=20 gives a negative result. Both arguments are dereferenced, so
            /// neither may be null.
            /// </summary>
            public static int CompareByStationValue(AxisStation a, AxisStation b)
            {
                double valA = a.StationValue;

                return valA.CompareTo(b.StationValue);
            }

            #region interfaces

            /// <summary>
            /// Emits a point at (rechts, hoch) and, when a label point exists and DrawLabel is set,
            /// a grouped leader line with three texts. Always returns true.
            /// </summary>
            public bool drawObject(localDisplayList GL)
            {
                GL.AddAdaptiveModesOff();
                GL.AddLineWidth(0.1);

                GL.AddBorderFillModes(true, false);

                GL.AddPoint3D(rechtsValue, hochValue, 0, 0.1);
                // Attaches a GeoPoint at the station position to the point just added to the
                // display list.
                GL.SetConnectedObject(new GeoPoint(rechtsValue, hochValue));

                // Height grows with the station's size. For example, 5000 stays 8, 50000 gives 9,
                // and 150000 passes both tests and ends at 10. It is used only to resize the line
                // the station number is written along.
                double textHeight = 8;
                if (StationValue > (double)10000)
                {
                    textHeight = 9;
                }

                if (StationValue > (double)100000)
                {
                    textHeight = 10;
                }

                GeoPoint center = new GeoPoint(rechtsValue, HochValue);

                // Without a label point only the point marker is drawn.
                if (TextDistancePoint != null)
                {

                    // Coincident points have no defined direction, so the cached angle is left as
                    // it was.
                    if (GeoTool.Get().PointDistance(center, TextDistancePoint) > 0.0001) // if the actual graphics is not the same as the actual model, then recalculate all needed attributes (direction)
                    {
                        ActualAngleValue = GeoTool.Get().PointDirection(center, TextDistancePoint);
                    }

                    if (DrawLabel)
                    {
                        // Binds the leader and texts that follow to this station until StopGroup.
                        GL.StartGroup(this);

                        string station = garvotorFormat.GetFormattedStationString(StationValue, 3);

                        // The leader runs from the label point to the station point. The current
                        // text sits below it (bottomLeft), the previous text above it (topLeft),
                        // and the station number at rightMiddle of the resized copy.
                        if (_direction == IStation.AxisDirections.right)
                        {
                            GeoLine txtLine1 = new GeoLine(TextDistancePoint.X, TextDistancePoint.Y, rechtsValue, hochValue);
                            GL.AddLine2D(txtLine1);

                            GeoLine txtLine = new GeoLine(TextDistancePoint.X, TextDistancePoint.Y, rechtsValue, hochValue);
                            // A second line with the same endpoints is passed to ChangeLength with
                            // textHeight as its first argument. The station number is then placed
                            // along this line's new SP/EP.
                            txtLine.ChangeLength(textHeight, 0);

                            GL.AddTextOnLine2D(StatTextCurrent, TextDistancePoint.X, TextDistancePoint.Y, rechtsValue, hochValue, 1, (int)textPositions.bottomLeft, false);

                            GL.AddTextOnLine2D(StatTextPrevious, TextDistancePoint.X, TextDistancePoint.Y, rechtsValue, hochValue, 1, (int)textPositions.topLeft, false);

                            GL.AddTextOnLine2D(station, txtLine.SP.X, txtLine.SP.Y, txtLine.EP.X, txtLine.EP.Y, 1.5, (int)textPositions.rightMiddle, false);
                        }

                        else if (_direction == IStation.AxisDirections.left)
                        {
                            // The mirrored case: the endpoints are swapped, textHeight goes to
                            // ChangeLength's second argument, and the anchors become bottomRight,
                            // topRight and leftMiddle. A _direction that is neither right nor left
                            // draws an empty group.
                            GeoLine txtLine1 = new GeoLine(rechtsValue, hochValue, TextDistancePoint.X, TextDistancePoint.Y);
                            GL.AddLine2D(txtLine1);

                            GeoLine txtLine = new GeoLine(rechtsValue, hochValue, TextDistancePoint.X, TextDistancePoint.Y);
                            txtLine.ChangeLength(0, textHeight);
                            GL.AddTextOnLine2D(StatTextCurrent, rechtsValue, hochValue, TextDistancePoint.X, TextDistancePoint.Y, 1, (int)textPositions.bottomRight, false);

                            GL.AddTextOnLine2D(StatTextPrevious, rechtsValue, hochValue, TextDistancePoint.X, TextDistancePoint.Y, 1, (int)textPositions.topRight, false);

                            GL.AddTextOnLine2D(station, txtLine.SP.X, txtLine.SP.Y, txtLine.EP.X, txtLine.EP.Y, 1.5, (int)textPositions.leftMiddle, false);
                        }


                        // Closes the group opened above. Both calls sit inside the DrawLabel
                        // branch, so they always pair.
                        GL.StopGroup();
                    }
                }

                return true;

            }

            /// <summary>
            /// Handles the grip tool's phases for the label point. Under ObjectSelection it does
            /// nothing. GetObjectGripData registers the point, ChangeObjectByGrip moves it and may
            /// flip the side, and GripPointSelected redraws the axis base data.
            /// </summary>
            public void GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject griptool)
            {
                GeoPoint relCentre = new GeoPoint();
                GeoPoint relBase = new GeoPoint();

                GeoPoint center = new GeoPoint(rechtsValue, HochValue);

                // Angle perpendicular to the leader, turned toward the label's side:
                // ActualAngleValue − π/2 for right, + π/2 for left, and 0 if _direction is not a
                // defined enum value. For example, right with ActualAngleValue = π/2 gives 0.
                double @base = Enum.IsDefined(typeof(IStation.AxisDirections), _direction) ? (_direction == IStation.AxisDirections.right) ? ActualAngleValue - garvotor_math.PIHALF : ActualAngleValue + garvotor_math.PIHALF : 0;

                // Unit-distance points on both sides of the centre along that perpendicular.
                // Together they form the reference line the side test below uses.
                bool test1 = GeoTool.Get().CalculatePointVector(center, 1, @base + garvotor_math.PI, ref relCentre);
                bool test2 = GeoTool.Get().CalculatePointVector(center, 1, @base, ref relBase);

                if (griptool.gripTool.currentFunction != lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.ObjectSelection)
                {
                    if (griptool.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
                    {
                        // Offers TextDistancePoint as the only grip, which receives index 0, then
                        // stops.
                        griptool.AddGripPointMoveOffset(TextDistancePoint, 0);
                        return;
                    }
                    if (griptool.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
                    {
                        // Line from the station point through the label point, passed to
                        // ChangeLength(100, 100) before the dragged point is projected onto it.
                        GeoLine cLine = new GeoLine(rechtsValue, hochValue, TextDistancePoint.X, TextDistancePoint.Y);
                        cLine.ChangeLength(100, 100);

                        foreach (var item in griptool.ChangedGrippoints)
                        {

                            // Only grip 0 exists, so any other index is ignored.
                            if (item.index == 0)
                            {
                                GeoPoint vm = new GeoPoint();
                                double factor = 0;
                                lorlaZa.graphicInteractiveGripTool.GripPoint gp = item;
                                // vm receives the foot of the dragged point on cLine, so the label
                                // stays on the line through the station point.
                                GeoTool.MeetPointDef checkVal = GeoTool.Get().CheckPointOnLineDistance(cLine.SP, cLine.EP, gp, ref vm, out factor);

                                // A projection onto the station point itself is dropped. It would
                                // leave a zero-length leader with no direction.
                                if (GeoTool.Get().PointDistance(center, vm) > 0.0001)
                                {
                                    // A point on the left of the reference line while the label is
                                    // on the left (or the reverse for right) means the drag
                                    // crossed the station point. The side is then switched and
                                    // DirectionChanged is raised.
                                    bool isLeft = GeoTool.Get().GetIsLeftSide(relCentre, relBase, vm);

                                    if (_direction == IStation.AxisDirections.left && isLeft == true)
                                    {
                                        this._direction = IStation.AxisDirections.right;
                                        DirectionChanged = true;
                                    }
                                    else if (_direction == IStation.AxisDirections.right && isLeft == false)
                                    {
                                        this._direction = IStation.AxisDirections.left;
                                        DirectionChanged = true;
                                    }

                                    // Writes the projected position into the existing label point.
                                    // The next drawObject derives the new ActualAngleValue from
                                    // it.
                                    TextDistancePoint.X = vm.X;
                                    TextDistancePoint.Y = vm.Y;

                                }


                            }

                        }

                    }
                    else if (griptool.gripTool.currentFunction == lorlaZa.graphicInteractiveGripTool.CurrentFunctionDef.GripPointSelected)
                    {
                        // Redraws the axis base data through the module's shared graphics
                        // connection.
                        Graphics._Instance.drawAxesBaseData(amModuleInterface._Instance.graphicConnection.GL);
                    }
                }

            }
            #endregion
        }

        /// <summary>
        /// Calculation station along an axis that records where it came from. It orders against any
        /// IAxisStation by value and draws a leader with only the station number.
        /// </summary>
        public class AxisCalculationStation : StationBase, lorlaZa.garvotor_interface_drawable, lorlaZa.garvotor_interface_grip, 
            IAxisStation, IComparable<IAxisStation>
        {

            private double _rightValue;
            private double _highValue;
            private double _stationValue;
            private string _originText = string.Empty;
            /// <summary>
            /// Left at the enum's default when the single-argument constructor is used.
            /// </summary>
            private IAxisStation.StationOrigins _origin;

            public AxisCalculationStation(double stationValue)
            {
                _stationValue = stationValue;
      
            }

            /// <summary>
            /// Runs the station-only constructor first, then sets the origin.
            /// </summary>
            public AxisCalculationStation(double stationValue, IAxisStation.StationOrigins origin):this(stationValue)
            {
                _origin = origin;
            }

            #region properties

            [Browsable(false)]
            public double StationValue
            {
                get { return _stationValue; }
                set { _stationValue = value; }
            }

            /// <summary>
            /// Read-only mirror of StationValue that the property grid shows as
            /// "Berechnungsstation" with three decimals.
            /// </summary>
            [DisplayFormat(DataFormatString = "f3")]
            [Browsable(true)]
            [DisplayName("Berechnungsstation")]
            public double DisplayStationValue
            {
                get { return _stationValue; }

            }

            [Browsable(false)]
            public IAxisStation.StationOrigins Origin
            {
                get { return _origin; }
                set { _origin = value; }
            }

            [Browsable(true)]
            [DisplayName("Herkunft")]
            public string OriginDescription
            {
                // Axis origin gives "Achse: " plus the linked axis ID. The null-conditional calls
                // make an unset link or axis give just "Achse: ". The two input-group origins and
                // the measurement group return the free OriginText. Every other origin falls back
                // to the enum's GetDescription text.
                get
                {
                    if(_origin == IAxisStation.StationOrigins.Axis)
                    {
                        return "Achse: " + _axisLink?.GetAxis()?.AxisID;
                    }
                 
                    if (_origin == IAxisStation.StationOrigins.InputGroup || _origin == IAxisStation.StationOrigins.InputGroupLabel || _origin == IAxisStation.StationOrigins.MeasurementGroup)
                    {
                        return _originText;
                    }

                    return _origin.GetDescription();
                }
            }

      
            [Browsable(false)]
            public string OriginText
            {
                get { return _originText; }
                set { _originText = value; }
            }

            [Browsable(false)]
            public double RightValue
            {
                get { return _rightValue; }
                set { _rightValue = value; }
            }

            [Browsable(false)]
            public double HighValue
            {
                get { return _highValue; }
                set { _highValue = value; }
            }

            #endregion properties

            /// <summary>
            /// Ascending comparison by StationValue for sorting List&lt;AxisCalculationStation&gt;.
            /// It behaves like AxisStation.CompareByStationValue.
            /// </summary>
            public static int CompareByCalcStationValue(AxisCalculationStation a, AxisCalculationStation b)
            {
                double valA = a.StationValue;

                return valA.CompareTo(b.StationValue);
            }


            private AxisLink _axisLink;

            /// <summary>
            /// Lazily creates the link once and re-points it on each later call. OriginDescription
            /// reads the axis through it.
            /// </summary>
            public void SetAxisLink(AxisObject parentAxis)
            {
                if (_axisLink == null)
                    _axisLink = new AxisLink();

                _axisLink.SetLink(parentAxis);
            }

            /// <summary>
            /// Because null counts as smaller, List.Sort puts null entries first. Equal values
            /// return 0 with no further tie-break.
            /// </summary>
            public int CompareTo(IAxisStation compareStation)
            {
                // A null value means that this object is greater.
                if (compareStation == null)
                    return 1;

                else
                    return this._stationValue.CompareTo(compareStation.StationValue);
            }

            /// <summary>
            /// Compares by value only, through the double overload. A null station throws when
            /// StationValue is read.
            /// </summary>
            public bool EqualsStationValue(IAxisStation station)
            {
                return EqualsStationValue(station.StationValue);
            }

            /// <summary>
            /// Exact double equality with no tolerance, so 10.0000001 and 10.0 count as different.
            /// </summary>
            public bool EqualsStationValue(double stationValue)
            {
                return _stationValue == stationValue;
            }

 
            /// <summary>
            /// Fixed three decimals in the current culture. For example, 12.5 → "12.500".
            /// </summary>
            public override string ToString()
            {
                return _stationValue.ToString("f3");
            }

            #region IDrawable und IGrip

            /// <summary>
            /// Unlike AxisStation, it emits no point marker and no current or previous texts, only
            /// the leader and the station number. Always returns true.
            /// </summary>
            public bool drawObject(localDisplayList GL)
            {
                GL.AddAdaptiveModesOff();
                GL.AddLineWidth(0.1);

                GL.AddBorderFillModes(true, false);

                // Fixed at 8 here; there is no scaling by station size.
                double textHeight = 8;
  
                GeoPoint center = new GeoPoint(_rightValue, HighValue);

                // TextDistancePoint is read here with no null branch, so it has to be set before
                // drawing.
                if (GeoTool.Get().PointDistance(center, TextDistancePoint) > 0.0001) // if the actual graphics is not the same as the actual model, then recalculate all needed attributes (direction)
                {
                    ActualAngleValue = GeoTool.Get().PointDirection(center, TextDistancePoint);
                }

                if (DrawLabel)
                {
                    displayObjectGroup txtGroup = GL.StartGroup(this);

                    string station = garvotorFormat.GetFormattedStationString(StationValue, 3);

                    // Right puts the number at rightMiddle. The else branch covers left and any
                    // other _direction value alike, so some label is always drawn when DrawLabel
                    // is set.
                    if (_direction == IStation.AxisDirections.right)
                    {
                        GeoLine txtLine1 = new GeoLine(TextDistancePoint.X, TextDistancePoint.Y, _rightValue, _highValue);
                        GL.AddLine2D(txtLine1);

                        GeoLine txtLine = new GeoLine(TextDistancePoint.X, TextDistancePoint.Y, _rightValue, _highValue);
                        txtLine.ChangeLength(textHeight, 0);
                        GL.AddTextOnLine2D(station, txtLine.SP.X, txtLine.SP.Y, txtLine.EP.X, txtLine.EP.Y, 1.5, (int)textPositions.rightMiddle, false);

                    }
                    else
                    {

                        GeoLine txtLine1 = new GeoLine(_rightValue, _highValue, TextDistancePoint.X, TextDistancePoint.Y);   
                        GL.AddLine2D(txtLine1);

                        GeoLine txtLine = new GeoLine(_rightValue, _highValue, TextDistancePoint.X, TextDistancePoint.Y);
                        txtLine.ChangeLength(0, textHeight);
                        GL.AddTextOnLine2D(station, txtLine.SP.X, txtLine.SP.Y, txtLine.EP.X, txtLine.EP.Y, 1.5, (int)textPositions.leftMiddle, false);

                    }

                    GL.StopGroup();
                }

                return true;

            }


            /// <summary>
            /// Same grip logic as AxisStation.GripFunction, built on _rightValue and _highValue as
            /// the station point.
            /// </summary>
            public void GripFunction(graphicInteractiveGripTool.GripDataObject griptool)
            {
                GeoPoint relCentre = new GeoPoint();
                GeoPoint relBase = new GeoPoint();

                GeoPoint center = new GeoPoint(_rightValue, HighValue);

                // Perpendicular to the leader on the label's side, or 0 for an undefined
                // direction. See the matching step in AxisStation.
                double @base = Enum.IsDefined(typeof(IStation.AxisDirections), _direction) ? (_direction == IStation.AxisDirections.right) ? ActualAngleValue - garvotor_math.PIHALF : ActualAngleValue + garvotor_math.PIHALF : 0;

                bool test1 = GeoTool.Get().CalculatePointVector(center, 1, @base + garvotor_math.PI, ref relCentre);
                bool test2 = GeoTool.Get().CalculatePointVector(center, 1, @base, ref relBase);

                if (griptool.gripTool.currentFunction != graphicInteractiveGripTool.CurrentFunctionDef.ObjectSelection)
                {
                    if (griptool.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
                    {
                        griptool.AddGripPointMoveOffset(TextDistancePoint, 0);
                        return;
                    }
                    if (griptool.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
                    {
                        // Line through station and label point, resized by ChangeLength(100, 100),
                        // onto which drags are projected.
                        GeoLine cLine = new GeoLine(_rightValue, _highValue, TextDistancePoint.X, TextDistancePoint.Y);
                        cLine.ChangeLength(100, 100);

                        foreach (var item in griptool.ChangedGrippoints)
                        {

                            if (item.index == 0)
                            {
                                GeoPoint vm = new GeoPoint();
                                double factor = 0;
                                graphicInteractiveGripTool.GripPoint gp = item;
                                GeoTool.MeetPointDef checkVal = GeoTool.Get().CheckPointOnLineDistance(cLine.SP, cLine.EP, gp, ref vm, out factor);

                                // Drops projections that land on the station point. Otherwise the
                                // side test may flip _direction before the label point is moved.
                                if (GeoTool.Get().PointDistance(center, vm) > 0.0001)
                                {
                                    bool isLeft = GeoTool.Get().GetIsLeftSide(relCentre, relBase, vm);

                                    if (_direction == IStation.AxisDirections.left && isLeft == true)
                                    {
                                        this._direction = IStation.AxisDirections.right;
                                        DirectionChanged = true;
                                    }
                                    else if (_direction == IStation.AxisDirections.right && isLeft == false)
                                    {
                                        this._direction = IStation.AxisDirections.left;
                                        DirectionChanged = true;
                                    }

                                    TextDistancePoint.X = vm.X;
                                    TextDistancePoint.Y = vm.Y;

                                }


                            }

                        }

                    }
                    else if (griptool.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GripPointSelected)
                    {
                        // Redraws axis base data when a grip point is selected.
                        Graphics._Instance.drawAxesBaseData(amModuleInterface._Instance.graphicConnection.GL);
                    }
                }

            }
            #endregion
        }

        /// <summary>
        /// Named set of station items tied to a first and a second side axis. Items are kept unique
        /// by their middle-axis station value.
        /// </summary>
        [DefaultProperty("Name")]
        public class AxisStationGroup
        {
            private string stationGroupName;
            private AxisObject firstSideAxis;
            private AxisObject secondSideAxis;
            private List<AxisStationGroupItem> stationGroupItems;

            /// <summary>
            /// Starts with an empty name, fresh axis objects and an empty list, so the name
            /// properties and the item methods work before anything is assigned.
            /// </summary>
            public AxisStationGroup()
            {
                stationGroupName = "";
                firstSideAxis = new AxisObject();
                secondSideAxis = new AxisObject();
                stationGroupItems = new List<AxisStationGroupItem>();
            }

            #region Properties
            [Description("Der Name der Stationsgruppe")]
            [DisplayName("Name")]
            [Category("Eigenschaften")]
            public string StationGroupName
            {
                get { return stationGroupName; }
                set { stationGroupName = value; }
            }


            [Browsable(false)]
            [Category("Eigenschaften")]
            [DisplayName("erstes AchsObjekt")]
            [Description("Das erste Achsobjekt")]
            public AxisObject FirstSideAxis
            {
                get { return firstSideAxis; }
                set { firstSideAxis = value; }
            }

            [Category("Eigenschaften")]
            [DisplayName("erstes AchsObjekt")]
            [Description("Das erste Achsobjekt der Stationsgruppe")]
            public string FirstSideAxisName
            {
                // Read-only name from the first axis. It throws if FirstSideAxis has been set to
                // null.
                get { return firstSideAxis.AidName; }
            }

            [Category("Eigenschaften")]
            [Browsable(false)]
            [Description("Das zweite Achsobjekt")]
            [DisplayName("zweites AchsObjekt")]
            public AxisObject SecondSideAxis
            {
                get { return secondSideAxis; }
                set { secondSideAxis = value; }
            }

            [Description("Das zweite Achsobjekt der Stationsgruppe")]
            [Category("Eigenschaften")]
            [DisplayName("zweites AchsObjekt")]
            public string SecondSideAxisName
            {
                // Same as FirstSideAxisName, for the second axis.
                get { return secondSideAxis.AidName; }
            }

            [Browsable(false)]
            public List<AxisStationGroupItem> StationGroupItems
            {
                get { return stationGroupItems; }
                set { stationGroupItems = value; }
            }

            #endregion Properties

            /// <summary>
            /// Rejects an item whose middle station exactly equals an existing one. For example,
            /// adding 120.0 twice returns true, then false. The list is not sorted here.
            /// </summary>
            public bool addStationGroupItem(AxisStationGroupItem stationGroupItem)
            {
                foreach (AxisStationGroupItem stgi in stationGroupItems)
                {
                    if (stationGroupItem.MiddleAxisStationValue == stgi.MiddleAxisStationValue)
                    {
                        return false;
                    }
                }

                stationGroupItems.Add(stationGroupItem);
                return true;
            }

            /// <summary>
            /// Removes the first item with that exact middle station. The break is needed because
            /// continuing to enumerate the list after Remove would throw. It returns true even when
            /// no item matched.
            /// </summary>
            public bool deleteStationGroupItem(double middleAxisStationValue)
            {
                foreach (AxisStationGroupItem stgi in stationGroupItems)
                {
                    if (stgi.MiddleAxisStationValue == middleAxisStationValue)
                    {
                        this.stationGroupItems.Remove(stgi);
                        break;
                    }
                }
                return true;
            }
        }

        public partial class AxisStationGroupItem
        {
            private GeoTool.SideDef tmpSide = new GeoTool.SideDef();

            private GeoTool.SideDef sideDefFirstAxis;
            private GeoTool.SideDef sideDefSecondAxis;

            /// <summary>
            /// Station values of one item on the middle axis and on the two side axes.
            /// </summary>
            private double middleAxisStationValue;
            private double firstSideAxisStationValue;
            private double secondSideAxisStationValue;

            private GeoLine referenceLine = new GeoLine();
            private List<EQPAxisTool.EQPTAxisCutPoint> sideAxisFirstCutPoints = new List<EQPAxisTool.EQPTAxisCutPoint>();
            private List<EQPAxisTool.EQPTAxisCutPoint> sideAxisSecondCutPoints = new List<EQPAxisTool.EQPTAxisCutPoint>();
            private double pickedStationSideAxis1FirstStation = -1;
            private double pickedStationSideAxis1LastStation = -1;
            private double dummyDoubleSideAxis1 = -1;
            private double pickedStationSideAxis2FirstStation = -1;
            private double pickedStationSideAxis2LastStation = -1;
            private double dummyDoubleSideAxis2 = -1;

            /// <summary>
            /// Start as new points, so the getters below return non-null until a setter stores
            /// null.
            /// </summary>
            private GeoPoint middleAxisStaionGeoPoint = new GeoPoint();
            private GeoPoint firstSideAxisStaionGeoPoint = new GeoPoint();
            private GeoPoint secondSideAxisStaionGeoPoint = new GeoPoint();

            #region Properties

            public double MiddleAxisStationValue
            {
                get { return middleAxisStationValue; }
                set { middleAxisStationValue = value; }
            }

            public double FirstSideAxisStationValue
            {
                get { return firstSideAxisStationValue; }
                set { firstSideAxisStationValue = value; }
            }

            public GeoTool.SideDef SideDefFirstAxis
            {
                get { return sideDefFirstAxis; }
                set { sideDefFirstAxis = value; }
            }

            public double SecondSideAxisStationValue
            {
                get { return secondSideAxisStationValue; }
                set { secondSideAxisStationValue = value; }
            }

            public GeoTool.SideDef SideDefSecondAxis
            {
                get { return sideDefSecondAxis; }
                set { sideDefSecondAxis = value; }
            }

            public GeoPoint MiddleAxisStaionGeoPoint
            {
                get { return middleAxisStaionGeoPoint; }
                set { middleAxisStaionGeoPoint = value; }
            }

            public GeoPoint FirstSideAxisStaionGeoPoint
            {
                get { return firstSideAxisStaionGeoPoint; }
                set { firstSideAxisStaionGeoPoint = value; }
            }

            public GeoPoint SecondSideAxisStaionGeoPoint
            {
                get { return secondSideAxisStaionGeoPoint; }
                set { secondSideAxisStaionGeoPoint = value; }
            }

            #endregion Properties

            /// <summary>
            /// Ascending order by middle-axis station, for sorting a group's StationGroupItems. For
            /// example, 50 sorts before 80.
            /// </summary>
            public static int CompareByMainAxisStation(AxisStationGroupItem a, AxisStationGroupItem b)
            {
                return a.middleAxisStationValue.CompareTo(b.middleAxisStationValue);
            }



        }



    }
}
