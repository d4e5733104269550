/*
 * Models a labelled station point on a supply pipe's axis: a leader line runs from StationPoint to
 * TextDistancePoint and carries the formatted station value as text. CreateCopy and
 * DefineSerializationData carry the label's side, offset and origin, plus their changed flags,
 * through copies and through three stored layouts. drawObject reads those points, and GripFunction
 * edits them interactively: one grip moves the station along the pipe axis, the other changes the
 * label's side and its distance from the axis. Stations order by station value. The split-item
 * members treat one station as both start and end.
 */
using static sytaTec.Kostentraeger;
using GeometrieManager;
using zendaZa;
using zendaZa.Interactive;
using torvaRel;
using solsaBex;
using callator;
using lorlaZa;
using sytaTec;
using selneVo;
using telsaLor;
using caldero;
using galnono;
using Newtonsoft.Json.Schema;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using static brisaVia.SupplyPipeLink;
using Path = System.IO.Path;

namespace brisaVia
{
    public partial class SupplyPipe : CommonDataNamedLine, ISupplyObject, callator.IFormulaProvider, garvotor_interface_node_iconname, IPlanFrameAssignedObject, IGeoExtentable, SerializationInterface, garvotor_interface_drawable, IComparable<SupplyPipe>, isl_interface_PipePit, garvotor_interface_SupplyPipe, isl_interface_commonDataNamedLine, garvotor_interface_bufferedDrawable, IStationCreator, isl_interface_cpixml_export, isl_interface_Sewer, IBillingCriteriaContainer, IGeoInsideSelection, garvotor_interface_transformable, IGlobalChangeable, IAxisObject, InterfaceReferenceGUID, IRegenerateLocalGraphic, IGuidingLines
    {
        #region Support
        /// <summary>
        /// Flag values, so First and Last can be combined into 3; Default (0) means neither is set.
        /// </summary>
        [Flags]
        public enum PavementLocation
        {
            Default = 0,
            First = 1,
            Last = 2
        }

        public partial class Station : CommonDataBaseStation, garvotor_interface_grip, isl_interface_SplitStationItem, IAxisStation, solsaBex.IStation, IComparable<IAxisStation>, IRegenerateLocalGraphic
        {
            #region Einstellungen
            /// <summary>
            /// Tells which side of the axis the label sits on; drawObject and GripFunction both
            /// branch on it and flip the orientation of their lines to match.
            /// </summary>
            public enum AxisDirection
            {
                links,
                rechts
            }

            public delegate void OnValueChange(Station station);

            #endregion

            /// <summary>
            /// The cast to Station throws if the base copy is another type. The station-specific
            /// fields are then copied over the base result one by one.
            /// </summary>
            public override CommonDataBaseStation CreateCopy(CommonDataNamedLine parentLine)
            {
                var retVal = (Station)base.CreateCopy(parentLine);

                // Without a parent line, the copy gets its own copy of this station's link. With a
                // parent line, a new link is built from that line's GUID, so the copy belongs to
                // the new line and not to the source pipe.
                if (parentLine == null)
                {
                    // Copy
                    retVal.parentPipeLink = (SupplyPipeLink)parentPipeLink.CreateCopy();
                }
                else
                {
                    retVal.parentPipeLink = new SupplyPipeLink(parentLine.GetID().GetGUID());
                }

                // The changed flags are copied together with their values, so a side or offset the
                // user set by hand stays marked as set by hand in the copy.
                retVal._origin = this._origin;
                retVal._originText = this._originText;

                retVal.direction = this.direction;
                retVal.directionChanged = this.directionChanged;

                retVal.axisDistance = this.axisDistance;
                retVal.axisDistanceChanged = this.axisDistanceChanged;

                retVal.textSize = this.textSize;
                return retVal;
            }

            /// <summary>
            /// Supplies an empty Station of this nested type, with no fields filled.
            /// </summary>
            public override CommonDataBaseStation CallCreateStation()
            {
                return new Station();
            }

            /// <summary>
            /// Fields must be read in exactly the order they were written, so each version keeps
            /// its own list. Version 3 added _originText after _origin. Only version 1 still stores
            /// _stationValue here. The base class data is handled after the station's own fields.
            /// </summary>
            public override void DefineSerializationData(SerializationCallback cb)
            {
                // Declares 3 as the current version; the branches below follow whichever version
                // cb reports, so data written in an older layout is read in that layout.
                cb.HandleVersion(3);
                if (cb.SerializationVersion == 3)
                {
                    parentPipeLink = cb.AddObjectNullable(parentPipeLink);
                    _origin = (IAxisStation.StationOrigins)cb.AddEnum((int)_origin);
                    cb.AddString(ref _originText);
                    direction = (AxisDirection)cb.AddEnum((int)direction);
                    cb.AddBool(ref directionChanged);
                    cb.AddDouble(ref axisDistance);
                    cb.AddBool(ref axisDistanceChanged);
                    cb.AddDouble(ref textSize);
                }
                else if (cb.SerializationVersion == 2)
                {
                    parentPipeLink = cb.AddObjectNullable(parentPipeLink);
                    _origin = (IAxisStation.StationOrigins)cb.AddEnum((int)_origin);
                    direction = (AxisDirection)cb.AddEnum((int)direction);
                    cb.AddBool(ref directionChanged);
                    cb.AddDouble(ref axisDistance);
                    cb.AddBool(ref axisDistanceChanged);
                    cb.AddDouble(ref textSize);
                }
                else if (cb.SerializationVersion == 1)
                {
                    parentPipeLink = cb.AddObjectNullable(parentPipeLink);
                    cb.AddDouble(ref _stationValue);
                    _origin = (IAxisStation.StationOrigins)cb.AddEnum((int)_origin);
                    direction = (AxisDirection)cb.AddEnum((int)direction);
                    cb.AddBool(ref directionChanged);
                    cb.AddDouble(ref axisDistance);
                    cb.AddBool(ref axisDistanceChanged);
                    cb.AddDouble(ref textSize);
                }

                base.DefineSerializationData(cb);
            }

            #region Zeichnen
            public override bool drawObject(localDisplayList GL)
            {
                GL.AddAdaptiveModesOff();
                GL.AddLineWidth(0.1);
                GL.AddBorderFillModes(true, false);
                double textDist = 8;

                // Everything up to StopGroup is grouped under this station, so it can be selected
                // as a single object.
                displayObjectGroup dog = GL.StartGroup(this);
                SupplyPipe pipe = GetParentPipe();

                // Selection layers are cleared first. The generator layer is added if it exists,
                // then the pipe's branch layer if it exists, so the station is selectable on both.
                GL.SetNoObjectsToSelectionLayer();

                if (SupplyPipes._Instance.ContainsSelectionLayer(CommonStr._GeneratorLayer))
                {
                    GL.SetFollowingObjectsToSelectionLayer(CommonStr._GeneratorLayer);
                }

                if (pipe != null)
                {
                    if (SupplyPipes._Instance.ContainsSelectionLayer(pipe.Branch.ToString()))
                    {
                        GL.SetFollowingObjectsToSelectionLayer(pipe.Branch.ToString());
                    }
                }

                string stationValue;
                SizeF freeAreaSize;
                // While either point is unset (GripFunction clears both when the station moves),
                // only a plain line taken from the pipe at StationValue and axisDistance is drawn,
                // with no text.
                if (StationPoint == null || TextDistancePoint == null)
                {
                    if (pipe != null)
                    {
                        var line = pipe.getLineAtPipeStation(StationValue, axisDistance);
                        GL.AddLine2D(line, 0.05);
                    }
                }
                else
                {
                    stationValue = GetFormatStationValue(DisplayStationValue);
                    // The starting value of 8 is replaced by the measured text width plus the
                    // free-area width; this is the length by which the text line is adjusted.
                    textDist = GL.MeasureTextWithOffset(textSize, stationValue, out freeAreaSize).Width;
                    textDist += freeAreaSize.Width;

                    // For links, both lines run from TextDistancePoint to StationPoint; for
                    // rechts, from StationPoint to TextDistancePoint. In both cases textDist is
                    // passed as the ChangeLength argument for the TextDistancePoint end, the first
                    // argument here and the second in the other branch.
                    if (direction == AxisDirection.links)
                    {
                        GeoLine line = new GeoLine(TextDistancePoint.X, TextDistancePoint.Y,
                            StationPoint.X, StationPoint.Y);

                        GL.AddLine2D(line, 0.05);

                        var line2 = new GeoLine(TextDistancePoint.X, TextDistancePoint.Y,
                            StationPoint.X, StationPoint.Y);

                        line2.ChangeLength(textDist, 0.0);
                        GL.AddTextOnLine2D(stationValue, line2.SP.X, line2.SP.Y, line2.EP.X, line2.EP.Y, textSize, 4,
                            false);
                    }
                    else
                    {
                        GeoLine line = new GeoLine(StationPoint.X, StationPoint.Y,
                            TextDistancePoint.X, TextDistancePoint.Y);

                        GL.AddLine2D(line, 0.05);

                        var line2 = new GeoLine(StationPoint.X, StationPoint.Y,
                            TextDistancePoint.X, TextDistancePoint.Y);

                        line2.ChangeLength(0.0, textDist);
                        GL.AddTextOnLine2D(stationValue, line2.SP.X, line2.SP.Y, line2.EP.X, line2.EP.Y, textSize, 6,
                            false);
                    }
                }


                GL.StopGroup();
                return true;
            }
            #endregion Zeichnen

            #region Greifen

            /// <summary>
            /// Builds two helper points 1 unit from StationPoint on either side, along the leader's
            /// direction turned a quarter turn toward the current side. These serve as a reference
            /// line for deciding on which side a dragged text grip lands. GripMove does nothing.
            /// GripMoveDelta registers grip 0 at StationPoint and grip 1 at TextDistancePoint.
            /// GripMoveTo applies the dragged grips by those indices.
            /// </summary>
            public void GripFunction(graphicInteractiveGripTool.GripDataObject griptool)
            {
                // Variables for position calculation
                GeoPoint textPoint = new GeoPoint();
                GeoPoint stationPoint = new GeoPoint();
                double angle = GeoTool.Get().PointDirection(StationPoint, TextDistancePoint);
                if (direction == AxisDirection.links)
                {
                    angle -= Math.PI / 2;
                }
                else if (direction == AxisDirection.rechts)
                {
                    angle += Math.PI / 2;
                }

                // Points for Grip
                // Text Point
                bool calc1 = GeoTool.Get().CalculatePointVector(StationPoint, 1.0, angle + Math.PI, ref textPoint);
                // Station Point
                bool calc2 = GeoTool.Get().CalculatePointVector(StationPoint, 1.0, angle, ref stationPoint);


                if (griptool.gripTool.currentFunction ==
                    graphicInteractiveGripTool.CurrentFunctionDef.GrippMove)
                {
                }
                else if (griptool.gripTool.currentFunction ==
                         graphicInteractiveGripTool.CurrentFunctionDef.GripMoveDelta)
                {
                    griptool.AddGripPoint(StationPoint, 0);
                    griptool.AddGripPoint(TextDistancePoint, 1);
                }
                else if (griptool.gripTool.currentFunction ==
                         graphicInteractiveGripTool.CurrentFunctionDef.GripMoveTo)
                {
                    GeoLine axis = new GeoLine(StationPoint.X, StationPoint.Y, TextDistancePoint.X, TextDistancePoint.Y);
                    // The leader line is lengthened by 100 at each end before the dragged text
                    // grip is projected onto it.
                    axis.ChangeLength(100, 100);

                    foreach (graphicInteractiveGripTool.GripPoint gp in griptool.ChangedGrippoints)
                    {
                        if (gp.index == 0)
                        {
                            SupplyPipe pipe = GetParentPipe();
                            if (pipe != null)
                            {

                                // The station grip takes effect only if the pipe finds a station
                                // on its axis for the dropped position; otherwise the drop is
                                // ignored.
                                if (pipe.GetStationOnAxis(gp.X, gp.Y, out var sp))
                                {
                                    // Both points are cleared before the pipe recalculates this
                                    // station from its new StationValue. Until they are set again,
                                    // drawObject falls back to the plain line.
                                    StationPoint = null;
                                    TextDistancePoint = null;
                                    StationValue = sp.StationValue;
                                    pipe.CalculateStation(this);
                                }
                            }
                        }
                        else if (gp.index == 1)
                        {
                            GeoPoint textPointResult = new GeoPoint();

                            double distance = 0.0;
                            var checkPointResult =
                                GeoTool.Get().CheckPointOnLineDistance(axis.SP, axis.EP, gp, ref textPointResult, out distance);
                            // Abstand zum aktuellen Punkt, für die Ausrichtung (Links/Rechts)
                            distance = GeoTool.Get().PointDistance(StationPoint, textPointResult);

                            // Drops that land within 0.0001 of StationPoint change nothing. For
                            // example, a projection 0.00005 away leaves direction, axisDistance
                            // and TextDistancePoint untouched.
                            if (distance > 0.0001)
                            {
                                // The label side flips only when the projected point lies on the
                                // other side of the helper line. Each flip is recorded in
                                // directionChanged, so the side counts as set by hand.
                                bool isLeft = GeoTool.Get().GetIsLeftSide(textPoint, stationPoint, textPointResult);

                                if (direction == AxisDirection.rechts && isLeft)
                                {
                                    direction = AxisDirection.links;
                                    directionChanged = true;
                                }
                                else if (direction == AxisDirection.links && isLeft == false)
                                {
                                    direction = AxisDirection.rechts;
                                    directionChanged = true;
                                }

                                if (axisDistance != distance)
                                {
                                    axisDistance = distance;
                                    axisDistanceChanged = true;
                                }

                                // Only X and Y of the existing TextDistancePoint object are
                                // changed, so anything that holds that same object sees the new
                                // position.
                                TextDistancePoint.X = textPointResult.X;
                                TextDistancePoint.Y = textPointResult.Y;
                            }
                        }
                    }
                }
            }
            #endregion


            #region Public
            /// <summary>
            /// Refreshes the whole graphics view through the Fachkonzept instance, not just this
            /// station.
            /// </summary>
            public void RegenerateLocalGraphic()
            {
                Fachkonzept._Instance.RefreshGraphics();
            }
            #endregion

            #region Interface IComparable<IAxisStation>
            /// <summary>
            /// A null station sorts before this one. This station's raw _stationValue field is
            /// compared with the other station's StationValue property.
            /// </summary>
            public int CompareTo(IAxisStation compareStation)
            {
                if (compareStation == null)
                {
                    return 1;
                }

                return this._stationValue.CompareTo(compareStation.StationValue);
            }
            #endregion


            #region StationValueFormatting
            /// <summary>
            /// The decimal part is cut to three digits, not rounded. For example, 1234.56789 splits
            /// into "1234" and "56789", which becomes "567", giving "1.234.567". A whole number
            /// such as 7 has no point and gets "000", giving "0.007.000".
            /// </summary>
            public string GetFormatStationValue(double stationValue)
            {
                int pointIndex = -1;
                string stringValue = "";
                string wholeNumberString = "";
                string decimalString = "";

                // The value is formatted with the invariant culture, so the decimal separator is
                // always ".", whatever the current culture.
                pointIndex = stationValue.ToString(CultureInfo.InvariantCulture).IndexOf(".");
                if (pointIndex != -1)
                {
                    wholeNumberString = stationValue.ToString(CultureInfo.InvariantCulture).Substring(0, pointIndex);
                    decimalString = stationValue.ToString(CultureInfo.InvariantCulture).Substring(pointIndex + 1);

                    if (decimalString.Length > 3)
                    {
                        decimalString = decimalString.Remove(3);
                    }

                    stringValue = getFormatStationValue(wholeNumberString, decimalString);
                }
                else
                {
                    wholeNumberString = stationValue.ToString(CultureInfo.InvariantCulture);
                    decimalString = "000";

                    stringValue = getFormatStationValue(wholeNumberString, decimalString);
                }

                return stringValue;
            }


            /// <summary>
            /// Makes exactly one split, before the last three digits of the whole part, and pads
            /// the decimal part on the right to three digits. For example, "1234" with "5" gives
            /// "1.234.500", and "1234567" gives "1234.567.…" because only one separator is
            /// inserted. A whole part of three digits or fewer becomes "0." plus a left-padded
            /// group, so "12" with "5" gives "0.012.500".
            /// </summary>
            private string getFormatStationValue(string wholeNumberString, string decimalString)
            {
                string stringValue = "";

                if (wholeNumberString.Length > 3)
                {
                    stringValue = wholeNumberString.Substring(0, wholeNumberString.Length - 3) + ".";

                    stringValue += wholeNumberString.Substring(wholeNumberString.Length - 3) + ".";

                    stringValue += decimalString.PadRight(3, '0');
                }
                else
                {
                    stringValue = "0.";
                    stringValue += wholeNumberString.PadLeft(3, '0') + ".";

                    stringValue += decimalString.PadRight(3, '0');
                }

                return stringValue;
            }
            #endregion

            #region isl_interface_SplitStationItem Member

            /// <summary>
            /// Returns the raw _stationValue field, boxed as a double, as this item's key.
            /// </summary>
            public object GetKey()
            {
                return _stationValue;
            }

            /// <summary>
            /// A station is a single point, so it serves as both the start and the end of a split
            /// item. The start and end getters and setters all read or write the same StationValue.
            /// </summary>
            public solsaBex.IStation GetStartStation()
            {
                return this;
            }

            public solsaBex.IStation GetEndStation()
            {
                return this;
            }

            public double GetStartStationValue()
            {
                return this.StationValue;
            }

            public void SetStartStationValue(double station)
            {
                this.StationValue = station;
            }

            public double GetEndStationValue()
            {
                return this.StationValue;
            }

            public void SetEndStationValue(double station)
            {
                this.StationValue = station;
            }

            public void UpdateInternalData()
            {
            }
            #endregion
        }
        #endregion
    }

}
