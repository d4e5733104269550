/*
 * Holds one axis's editable properties for a property grid, draws the axis, extends its geometry
 * and rebuilds its station labels. ExtendAxisElement is the main editing path. It turns an
 * ExtendModes value into an arc or straight extension at the start or end, and the private helpers
 * either move an existing end station or build a new one, which is then prepended or appended. The
 * geometry and labels are then recalculated and the module graphic is refreshed. The labeling
 * methods read and write shared state: the main station list _axisStations, the calculation
 * station list _calcStations, internalAxis and the two default label distances. Main stations must
 * be labeled before calculation stations, because the latter copy their direction from the former.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Linq;

using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using system = System;
using lorlaZa;
using torvaRel;
using telsaLor;
using caldero;
using solsaBex;
using System.ComponentModel.DataAnnotations;
using fennoNor;

namespace AchsManager
{
    public partial class Data
    {
        public partial class AxisObject : garvotor_interface_drawable, ICloneable, garvotor_interface_commonnode_external_visibility, InterfaceReferenceGUID, SerializationInterface, isl_interface_property, garvotor_interface_grip, garvotor_interface_node_iconname, solsaBex.IAxisObject
        {
            [Category("Achseigenschaften")]
            [Browsable(false)]
            [Description("Der numerische Achs-ID Wert")]
            public int IntAxisID
            {
                get { return intAxisID; }
                set
                {
                    intAxisID = value;
                }
            }
            [DisplayName("Achsname")]
            [Category("Achseigenschaften")]
            [Description("Der Name der aktuellen Achse")]
            public string AxisName
            {
                get { return axisName; }
                set
                {
                    axisName = value;
                }
            }
            [DisplayName("Achsfarbe")]
            [Category("Achseigenschaften")]
            [Description("Die Farbe der Achse")]
            public Color AxisColor
            {
                get { return axisColor; }
                set { axisColor = value; }
            }

            /// <summary>
            /// AsReadOnly returns a wrapper over the live list, so it reflects later changes but
            /// cannot change them; changes go through AddStation, PrependStation, RemoveStation,
            /// ClearStations and SortStations.
            /// </summary>
            [DisplayName("Achsstationen")]
            [Description("Liste aller Achsstationen")]
            [Browsable(false)]
            [Category("Achseigenschaften")]
            public IReadOnlyList<AxisStation> AxisStations { get { return _axisStations.AsReadOnly(); } }
            [Browsable(false)]
            [Category("Achseigenschaften")]
            [DisplayName("Berechnungsstationen")]
            [Description("Liste aller Berechnungsstationen")]
            public IReadOnlyList<AxisCalculationStation> CalcStations { get { return _calcStations.AsReadOnly(); } }
            /// <summary>
            /// The displayed length is the last station value of internalAxis, rounded to three
            /// decimals, not a difference between first and last station; an axis running from
            /// 100.0 to 350.0 shows "350".
            /// </summary>
            [DisplayName("Länge")]
            [ReadOnly(true)]
            [Category("Achseigenschaften")]
            [Description("Die Länge der aktuellen Achse")]
            public string Laenge
            {
                get
                {
                    // Emptiness is tested on _axisStations, but the value is read from
                    // internalAxis.AxisStations; when the latter is empty, dVal stays 0.0 and the
                    // text is "0".
                    if (_axisStations.Count > 0)
                    {
                        double dVal = 0.0;
                        bool retVal = getLastAxisStationValue(out dVal);

                        // ToString with no arguments uses the current culture, so the decimal
                        // separator follows the UI language.
                        return dVal.ToString();
                    }
                    return "kA";

                }
                set { axisName = value; }
            }
            [Category("Achseigenschaften")]
            [Browsable(false)]
            [Description("Die ID-Name Kombination der Achse")]
            public string AidName { get { return aidName; } set { aidName = value; } }
            [Category("Eigenschaften")]
            [Description("interne Achsstationstabelle")]
            [Browsable(false)]
            public DataTable AxisStationTable { get { return axisStationTable; } set { axisStationTable = value; } }
            [Description("das interne Achsobjekt mit Geometrie")]
            [Browsable(false)]
            [Category("Eigenschaften")]
            public dalnoRix.EQPAxisTool.EQPTAxisDef InternalAxis { get { return internalAxis; } set { internalAxis = value; } }

            [Browsable(false)]
            [Category("Eigenschaften")]
            [Description("Guid der Achsgruppe")]
            public Guid AxisGroupGUID { get { return _axisGroupGUID; } set { _axisGroupGUID = value; } }

            /// <summary>
            /// drawObject copies this flag onto every main station before drawing it, so it
            /// overrides any per-station DrawLabel value.
            /// </summary>
            [Category("Achseigenschaften")]
            [DisplayName("Beschriftung Achshauptpunkte")]
            [Description("Sichtbarkeit der Achshauptpunktbeschriftung der Achse")]
            public bool DrawAxisLabels
            {
                get { return drawAxisLabels; }
                set
                {
                    drawAxisLabels = value;
                }
            }
            /// <summary>
            /// Label offset from the axis that CalculateStationPointValues uses for main stations
            /// (AxisStation instances).
            /// </summary>
            [Category("Achseigenschaften")]
            [DisplayName("Abstand Achshauptpunkte")]
            [Description("Der Standard-Abstand der Achshauptpunkte")]
            public double DefaultAxisDistance
            {
                get { return defaultAxisDistance; }
                set
                {
                    defaultAxisDistance = value;
                }
            }
            [Category("Achseigenschaften")]
            [DisplayName("Beschriftung Berechnungsstationen")]
            [Description("Sichtbarkeit der Berechnungsstationsbeschriftung der Achse")]
            public bool DrawAxisCalcLabels
            {
                get { return drawAxisCalcLabels; }
                set
                {
                    drawAxisCalcLabels = value;
                }
            }
            /// <summary>
            /// Label offset from the axis that CalculateStationPointValues uses for stations that
            /// are not AxisStation, i.e. calculation stations.
            /// </summary>
            [Category("Achseigenschaften")]
            [DisplayName("Abstand Berechnungsstationen")]
            [Description("Der Standard-Abstand der Berechnungsstationen")]
            public double DefaultCalcAxisDistance
            {
                get { return defaultCalcAxisDistance; }
                set
                {
                    defaultCalcAxisDistance = value;
                }
            }


            public string GetNodeIconName()
            {
                return "AxisIcon";
            }
            public override string ToString()
            {
                return aidName;
            }
            public bool GetExternalNodeVisibility()
            {
                return isVisible;
            }
            public void SetExternalNodeVisibility(bool isVisible)
            {
                this.isVisible = isVisible;
            }
            /// <summary>
            /// Passes this axis to the Fachkonzept singleton; the returned flag is not used here.
            /// </summary>
            public void SetVisibilityOnExternalDataNode()
            {
                bool retVal = Fachkonzept._Instance.SetVisibilityOnExternalDataNode(this);
            }
            /// <summary>
            /// Forwards with index -1 to the two-argument overload.
            /// </summary>
            public bool drawObject(localDisplayList GL)
            {
                return drawObject(GL, -1);
            }
            /// <summary>
            /// Sets the display list state (adaptive modes off, 0.1 line width, border without
            /// fill, axis colour) before adding the axis curve, so the curve is drawn with these
            /// settings. SetConnectedObject is called right after the curve, before stations are
            /// added. Main stations, calculation stations and track widths are then drawn in that
            /// order, and the method returns true whatever the station draws return.
            /// </summary>
            public bool drawObject(localDisplayList GL, int index)
            {
                GL.AddAdaptiveModesOff();
                GL.AddLineWidth(0.1);
                GL.AddBorderFillModes(true, false);
                GL.AddColorDef(axisColor);
                GeometrieManager.GeoConnectedCurve gcc = InternalAxis.createDrawingConnectedCurve(-1, null);
                GL.AddConnectedCurve2D(gcc);
                GL.SetConnectedObject(this);
                foreach (AxisStation station in _axisStations)
                {
                    // The label flag is pushed on each draw, so changing DrawAxisLabels takes
                    // effect on the next redraw without touching the stations.
                    station.DrawLabel = drawAxisLabels;
                    bool result = station.drawObject(GL);
                }

                GeometrieManager.GeoLine line = new GeometrieManager.GeoLine();
                GeometrieManager.GeoPoint lpoint = new GeometrieManager.GeoPoint();
                foreach (AxisCalculationStation station in _calcStations)
                {
                    station.DrawLabel = drawAxisCalcLabels;
                    bool result = station.drawObject(GL);
                }
                // Track widths get the axis itself, so they can work from its geometry when
                // drawing.
                foreach (AxisTrackWidth trackWidth in axisTrackWidths)
                {
                    trackWidth.drawTrackWidth(GL, this);
                }
                return true;
            }


            object ICloneable.Clone()
            {
                return Clone();
            }
            /// <summary>
            /// MemberwiseClone makes a shallow copy: reference fields such as _axisStations,
            /// _calcStations and internalAxis point to the same objects in both the clone and the
            /// original.
            /// </summary>
            public AxisObject Clone()
            {
                return (AxisObject)this.MemberwiseClone();
            }
            /// <summary>
            /// Has the Comparison&lt;AxisObject&gt; shape, so it can be passed to List.Sort; it
            /// orders by IntAxisID ascending.
            /// </summary>
            public static int CompareByAxisID(AxisObject a, AxisObject b)
            {
                int AIdA = a.IntAxisID;
                return AIdA.CompareTo(b.IntAxisID);
            }
            #region "Eksterne methoden"

            /// <summary>
            /// Turns the mode into two flags. Arc modes set extendOrTransformGeometry, and start
            /// modes set prependStation. ExtendStraightEnd forces isNewStraight to false, so the
            /// existing end station is moved. Any mode not listed goes the straight way and
            /// appends. An arc mode with isNewStraight true also takes the straight branch. After
            /// any change that reaches the end, the geometry, labels and display are rebuilt in a
            /// fixed order. On an arc failure it returns false before that rebuild, leaving the
            /// stations unchanged.
            /// </summary>
            public bool ExtendAxisElement(ExtendModes extendMode, bool atBeginning, dalnoRix.EQPAxisTool.EQPTAxisStationDef neighbourElement, AxisStation neighbourStation, double neighbourLength, string mssgPart, bool isNewStraight, double prolongation, double extensionRadius)
            {
                bool extendOrTransformGeometry = false;
                bool prependStation = false;

                switch (extendMode)
                {
                    case ExtendModes.AppendRadiusStart:
                    case ExtendModes.AppendRadiusStartBeforeCloth:
                        extendOrTransformGeometry = true;
                        prependStation = true;
                        break;
                    case ExtendModes.AppendRadiusEnd:
                    case ExtendModes.ExtendRadiusEnd:
                        extendOrTransformGeometry = true;
                        break;
                    case ExtendModes.AppendStraightStart:
                        prependStation = true;
                        break;
                    case ExtendModes.ExtendStraightEnd:
                        isNewStraight = false;
                        break;
                }

                if (extendOrTransformGeometry && !isNewStraight)
                {
                    // At the start, AppendArc receives prependStation as its backwards flag. With
                    // AppendRadiusStart the arc is built backwards from the neighbour and the new
                    // station goes to index 0.
                    if (atBeginning)
                    {
                        AxisStation newStation = null;
                        if (!AppendArc(neighbourElement, neighbourStation, extensionRadius, prolongation, prependStation, out newStation))
                        {
                            return false;
                        }
                        if (newStation != null)
                        {
                            PrependStation(newStation);
                        }
                    }
                    else
                    {
                        // ExtendRadiusEnd lengthens the existing end arc in place by moving
                        // neighbourStation; no station is added.
                        if (extendMode == ExtendModes.ExtendRadiusEnd)
                        {
                            if (!ExtendArc(neighbourElement, neighbourStation, prolongation))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            AxisStation newStation = null;
                            if (!AppendArc(neighbourElement, neighbourStation, extensionRadius, prolongation, prependStation, out newStation))
                            {
                                return false;
                            }
                            if (newStation != null)
                            {
                                AddStation(newStation);
                            }
                        }
                    }
                }
                else
                {
                    AxisStation newStation = null;
                    // Its return value is not checked; when the point calculation fails,
                    // newStation stays null and nothing is added, but the recalculation below
                    // still runs.
                    ExtendOrAppendStraight(atBeginning, neighbourElement, neighbourStation, prolongation, isNewStraight, out newStation);

                    if (newStation != null)
                    {
                        if (prependStation)
                        {
                            PrependStation(newStation);//ebenfalls Achsknoten erzeugen.
                        }
                        else
                        {
                            AddStation(newStation);
                        }
                    }
                }

                // Runs only once the station list is final: geometry data first, then labels
                // (which place text through InternalAxis), then the axis geometry is rebuilt from
                // its definition and the module graphic is refreshed.
                DataTable dtResult = initializeGeometry();
                calculateLabeling();

                bool retVal = InternalAxis.CreateGeomByDef();
                amModuleInterface._Instance.RefreshModuleGraphic();
                return true;
            }
            /// <summary>
            /// Builds an arc from the end station's coordinates with the neighbour curve's radius
            /// and its forward direction converted to gon. On success the end station moves to the
            /// arc end point, and its station value grows by the extension, e.g. 250.0 + 20.0 =
            /// 270.0. On failure the message from GeoArc.Create is shown with the title "Fehler",
            /// false is returned and the station is left unchanged.
            /// </summary>
            private bool ExtendArc(dalnoRix.EQPAxisTool.EQPTAxisStationDef lastElement, AxisStation endStation, double extensionLength)
            {
                GeometrieManager.GeoArc appendArc = new GeometrieManager.GeoArc();
                double tangLaenge;
                string mssgString;
                if (!appendArc.Create(
                        new GeometrieManager.GeoPoint(endStation.RechtsValue, endStation.HochValue),
                        lastElement.GeomCurve.GetRadius(),
                        extensionLength,
                        GeometrieManager.GeodeticTools.GetDirectionAngleGon(lastElement.GeomCurve.GetDirectionAngle()),
                        out tangLaenge,
                        out mssgString))
                {
                    DialogResult dlgResult = garvotorMessageBox.ShowMessage(mssgString, "Fehler");
                    return false;
                }
                else
                {
                    endStation.RechtsValue = appendArc.EP.X;
                    endStation.HochValue = appendArc.EP.Y;
                    endStation.StationValue += extensionLength;
                }
                return true;
            }
            /// <summary>
            /// Creates a new arc station rather than moving one. Backwards uses the neighbour's
            /// backward direction and negates the radius passed to GeoArc.Create, while RadiusValue
            /// keeps the radius as given. The new station value is start ± length: from 0.0 with
            /// 15.0 backwards it is -15.0, and forwards it is 15.0. newStation stays null when the
            /// arc cannot be created.
            /// </summary>
            private bool AppendArc(dalnoRix.EQPAxisTool.EQPTAxisStationDef neighbourElement, AxisStation startStation, double currentRadius, double extensionLength, bool appendBackwards, out AxisStation newStation)
            {
                newStation = null;

                GeometrieManager.GeoArc prependArc = new GeometrieManager.GeoArc();
                double parameterSign = 1;

                double directionAngle = neighbourElement.GeomCurve.GetDirectionAngle();
                if (appendBackwards)
                {
                    directionAngle = neighbourElement.GeomCurve.GetDirectionAngleBackwards();
                    parameterSign = -1;
                }
                double tangLaenge;
                string mssgString;
                if (!prependArc.Create(
                        new GeometrieManager.GeoPoint(startStation.RechtsValue, startStation.HochValue),
                        currentRadius * parameterSign,
                        extensionLength,
                        GeometrieManager.GeodeticTools.GetDirectionAngleGon(directionAngle),
                        out tangLaenge,
                        out mssgString))
                {
                    DialogResult dlgResult = garvotorMessageBox.ShowMessage(mssgString, "Fehler");
                    return false;
                }
                else
                {
                    newStation = new AxisStation();
                    newStation.RadiusValue = currentRadius;
                    newStation.RechtsValue = prependArc.EP.X;
                    newStation.HochValue = prependArc.EP.Y;
                    // New arc stations get type "station95"; straight ones made in
                    // ExtendOrAppendStraight get "station47".
                    newStation.StationType = "station95";
                    newStation.StationValue = startStation.StationValue + (extensionLength * parameterSign);
                }
                return true;
            }
            /// <summary>
            /// At the start, a new element is always created (asNewElement is overwritten to true),
            /// and the point is projected from the neighbour curve's start point in its backward
            /// direction. At the end, the point is projected forward from the curve's end point,
            /// and the end station is either moved or a new station is built. Example at the end:
            /// station 120.0 with length 30.0 gives 150.0 in both cases. If CalculatePointVector
            /// fails, false is returned and nothing is changed.
            /// </summary>
            private bool ExtendOrAppendStraight(bool isStart, dalnoRix.EQPAxisTool.EQPTAxisStationDef lastElement, AxisStation endStation, double extensionLength, bool asNewElement, out AxisStation newStation)
            {
                newStation = null;
                double endStationValue = 0.0;
                double directionAngle = 0.0;
                GeometrieManager.GeoPoint startOrEndPoint = null;
                if (isStart)
                {
                    directionAngle = lastElement.GeomCurve.GetDirectionAngleBackwards();
                    asNewElement = true;
                    startOrEndPoint = lastElement.GeomCurve.GetStartpoint();
                    // The start case subtracts, e.g. 0.0 − 25.0 = -25.0, so the prepended station
                    // gets a value lower than the first one.
                    endStationValue = endStation.StationValue - extensionLength;
                }
                else
                {
                    endStationValue = endStation.StationValue + extensionLength;
                    directionAngle = lastElement.GeomCurve.GetDirectionAngle();
                    startOrEndPoint = lastElement.GeomCurve.GetEndpoint();
                }
                GeometrieManager.GeoPoint newPoint = new GeometrieManager.GeoPoint();
                if (!GeometrieManager.GeoTool.Get().CalculatePointVector(startOrEndPoint, extensionLength, directionAngle, ref newPoint))
                {
                    return false;
                }
                if (asNewElement)
                {
                    newStation = new AxisStation();
                    newStation.StationValue = endStationValue;
                    newStation.RechtsValue = newPoint.X;
                    newStation.HochValue = newPoint.Y;
                    newStation.StationType = "station47";
                }
                else
                {
                    endStation.RechtsValue = newPoint.X;
                    endStation.HochValue = newPoint.Y;
                    endStation.StationValue += extensionLength;
                }
                return true;
            }
            /// <summary>
            /// Adds one line per item of a slope: its station with three decimals, then " Seite: "
            /// and the given side text. A null slope adds nothing.
            /// </summary>
            private void setSlopeStations(AxisTrackSlope currSlope, string sideStr, ref List<string> resultList)
            {
                if (currSlope == null)
                {
                    return;
                }
                foreach (AxisTrackSlopeItem item in currSlope.stationList)
                {
                    resultList.Add(garvotorFormat.format(item.station, 3) + " Seite: " + sideStr);
                }
            }
            /// <summary>
            /// Counts main cross slopes per side and remembers the last slope ID seen on each side.
            /// When adding (isEdit false), it fails once the total count is exactly two. Then, for
            /// the requested side, it fails if that side has exactly one main slope and actID is
            /// not its ID. So editing the existing left main slope passes, and adding a left one
            /// while only a right one exists passes. mssg stays empty on success.
            /// </summary>
            public bool testNewMainSlopes(Guid actID, bool isEdit, bool isleft, out string mssg)
            {
                int leftMainTrackslopes = 0;
                int rightMainTrackslopes = 0;
                Guid guidLeftMainTrackslope = Guid.Empty;
                Guid guidRightMainTrackslope = Guid.Empty;
                mssg = "";
                foreach (AxisTrackSlope currSlope in axisTrackSlopes)
                {
                    if (currSlope.isMain)
                    {
                        if (currSlope.isleft)
                        {
                            leftMainTrackslopes += 1;
                            guidLeftMainTrackslope = currSlope.slopeID;
                        }
                        else
                        {
                            rightMainTrackslopes += 1;
                            guidRightMainTrackslope = currSlope.slopeID;
                        }
                    }
                }
                if (!isEdit && (leftMainTrackslopes + rightMainTrackslopes) == 2)
                {
                    mssg = "Beide Hauptquerneigungen sind bereits vorhanden!";
                    return false;
                }
                if (isleft)
                {
                    if ((actID != guidLeftMainTrackslope) && (leftMainTrackslopes == 1))
                    {
                        mssg = "Es ist bereits eine linke Hauptquerneigung vorhanden!";
                        return false;
                    }
                }
                else
                {
                    if ((actID != guidRightMainTrackslope) && (rightMainTrackslopes == 1))
                    {
                        mssg = "Es ist bereits eine rechte Hauptquerneigung vorhanden!";
                        return false;
                    }
                }
                return true;
            }
            /// <summary>
            /// Compares station values with exact double equality and returns the first match, or
            /// null; a value differing in the last bit is not found.
            /// </summary>
            public AxisStation getStation(double Station)
            {
                foreach (AxisStation station in _axisStations)
                {
                    if (station.StationValue == Station)
                    {
                        return station;
                    }
                }
                return null;
            }
            /// <summary>
            /// Reads internalAxis, not _axisStations, and rounds to three decimals; when
            /// internalAxis has no stations it returns false with 0.0.
            /// </summary>
            public bool getFirstAxisStationValue(out double firstStationValue)
            {
                firstStationValue = 0.0;
                if (internalAxis.AxisStations.Count > 0)
                {
                    firstStationValue = system.Math.Round(internalAxis.AxisStations[0].StationValue, 3);
                    return true;
                }
                return false;
            }
            public bool getLastAxisStationValue(out double lastStationValue)
            {
                lastStationValue = 0.0;
                if (internalAxis.AxisStations.Count > 0)
                {
                    lastStationValue = system.Math.Round(internalAxis.AxisStations.Last().StationValue, 3);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Returns true when no station group already has this exact name, using case-sensitive
            /// ordinal string equality, so "A1" and "a1" count as different.
            /// </summary>
            public bool checkForValidAxisStationGroup(string stationGroupString)
            {
                foreach (AxisStationGroup asg in axisStationGroups)
                {
                    if (asg.StationGroupName == stationGroupString)
                    {
                        return false;
                    }
                }
                return true;
            }
            /// <summary>
            /// Same rebuild as after an extension, without rebuilding the axis geometry or
            /// refreshing the display.
            /// </summary>
            public void calculateData()
            {
                DataTable dtResult = initializeGeometry();
                calculateLabeling();
            }
            /// <summary>
            /// Main stations must go first: calculateCalcStationLabeling copies Direction from main
            /// stations that calculateStationLabeling sets.
            /// </summary>
            public void calculateLabeling()
            {
                calculateStationLabeling();
                calculateCalcStationLabeling();

            }
            /// <summary>
            /// Walks the stations in list order with a previous station (null at index 0) and a
            /// next station. A station counts as straight only when both radius and parameter are
            /// zero; anything else, including a clothoid with radius 0, takes the curve path. Text
            /// points are computed only where none exists, so earlier or moved positions are kept.
            /// </summary>
            public void calculateStationLabeling()
            {
                GeometrieManager.GeoLine geoLine = new GeometrieManager.GeoLine();
                GeometrieManager.GeoPoint currPoint = new GeometrieManager.GeoPoint();
                GeometrieManager.GeoLine geoTextbar = new GeometrieManager.GeoLine();
                GeometrieManager.GeoPoint textPoint = new GeometrieManager.GeoPoint();
                AxisStation oldstation = null;
                AxisStation station = null;
                AxisStation nextstation = null;
                for (int i = 0; i < _axisStations.Count; i++)
                {
                    if (i > 0)
                    {
                        oldstation = _axisStations[i - 1];
                    }
                    station = _axisStations[i];
                    // The last station uses itself as next, so a straight last station takes its
                    // direction from its own radius; 0 gives right.
                    if (i == _axisStations.Count - 1)
                    {
                        nextstation = _axisStations[i];
                    }
                    else
                    {
                        nextstation = _axisStations[i + 1];
                    }
                    if (station.RadiusValue == 0 && station.ParameterValue == 0)
                    {
                        setStationTextStraight(i, oldstation, station, nextstation);
                    }
                    else
                    {
                        setStationTextCurve(i, oldstation, station, nextstation);
                    }
                    if (station.TextDistancePoint == null)
                    {
                        CalculateStationPointValues(station);
                    }
                }
            }

            /// <summary>
            /// Picks the station value and the label offset by runtime type: AxisStation uses
            /// defaultAxisDistance, and otherwise the station is read as an AxisCalculationStation
            /// with defaultCalcAxisDistance. Callers pass one of these two types.
            /// </summary>
            public void CalculateStationPointValues(StationBase station)
            {
                GeometrieManager.GeoLine geoLine = new GeometrieManager.GeoLine();
                GeometrieManager.GeoPoint currPoint = new GeometrieManager.GeoPoint();

                var basicAxisStation = station as AxisStation;
                var outerCalculationStation = station as AxisCalculationStation;

                double stationValue = basicAxisStation == null ? outerCalculationStation.StationValue : basicAxisStation.StationValue;
                double referenceDistance = basicAxisStation == null ? defaultCalcAxisDistance : defaultAxisDistance;

                // For right, the offset goes in the first distance slot and the text anchor is the
                // line's start point. For left, it goes in the second slot and the anchor is the
                // end point. Calculation stations always get new coordinates from the returned
                // point, while an existing TextDistancePoint is kept.
                if (station.Direction == IStation.AxisDirections.right)
                {
                    bool result = InternalAxis.CreateLineAtStation(stationValue, referenceDistance, 0, ref geoLine, ref currPoint);
                    if (outerCalculationStation != null)
                    {
                        outerCalculationStation.RightValue = currPoint.X;
                        outerCalculationStation.HighValue = currPoint.Y;
                    }
                    if (station.TextDistancePoint == null)
                    {
                        station.TextDistancePoint = geoLine.SP;
                    }
                }
                else
                {
                    bool result = InternalAxis.CreateLineAtStation(stationValue, 0, referenceDistance, ref geoLine, ref currPoint);
                    if (outerCalculationStation != null)
                    {
                        outerCalculationStation.RightValue = currPoint.X;
                        outerCalculationStation.HighValue = currPoint.Y;
                    }
                    if (station.TextDistancePoint == null)
                    {
                        station.TextDistancePoint = geoLine.EP;
                    }
                }
            }

            /// <summary>
            /// Unless the user changed the direction, a straight's side comes from the next
            /// station's radius sign: zero or positive gives right, negative gives left. RCurrent
            /// becomes "-" and ACurrent empty. At index 0 only RPrevious is cleared, and APrevious
            /// keeps its earlier value.
            /// </summary>
            private void setStationTextStraight(int k, AxisStation oldstation, AxisStation station, AxisStation nextstation)
            {
                if (!station.DirectionChanged)
                {
                    station.Direction = nextstation.RadiusValue >= 0 ? IStation.AxisDirections.right : IStation.AxisDirections.left;
                }
                station.RCurrent = "-";
                station.ACurrent = "";
                if (k == 0)
                {
                    station.RPrevious = "";
                }
                else
                {
                    setTextPrevious(oldstation, station);
                }
            }
            /// <summary>
            /// Relies on the caller having set station.RCurrent already. After a clothoid
            /// (parameter not zero), RPrevious copies that value and APrevious shows the parameter,
            /// e.g. 120.5 gives "A=120.5". Otherwise APrevious is cleared and RPrevious shows the
            /// previous radius.
            /// </summary>
            private void setTextPrevious(AxisStation oldstation, AxisStation station)
            {
                if (oldstation.ParameterValue != 0)
                {
                    station.RPrevious = station.RCurrent;
                    station.APrevious = "A=" + string.Format("{0:0.###}", oldstation.ParameterValue);
                }
                else
                {
                    station.APrevious = string.Empty;
                    station.RPrevious = getRAdiusText(oldstation.RadiusValue);
                }
            }
            /// <summary>
            /// Zero gives "-"; otherwise "R=" and up to three decimals in the current culture, e.g.
            /// -350.25 gives "R=-350.25" and 400 gives "R=400".
            /// </summary>
            private string getRAdiusText(double radiusValue)
            {
                string returnVal = "";
                if (radiusValue != 0)
                {
                    returnVal = "R=" + string.Format("{0:0.###}", radiusValue);
                }
                else
                {
                    returnVal = "-";
                }
                return returnVal;
            }
            /// <summary>
            /// Unless the user changed the direction, a positive own radius gives right, and zero
            /// or negative gives left, so a clothoid with radius 0 gets left and RCurrent "-".
            /// ACurrent shows the parameter when it is not zero.
            /// </summary>
            private void setStationTextCurve(int k, AxisStation oldstation, AxisStation station, AxisStation nextstation)
            {
                if (!station.DirectionChanged)
                {
                    station.Direction = station.RadiusValue > 0 ? IStation.AxisDirections.right : IStation.AxisDirections.left;
                }
                station.RCurrent = getRAdiusText(station.RadiusValue);
                if (station.ParameterValue != 0)
                {
                    station.ACurrent = "A=" + string.Format("{0:0.###}", station.ParameterValue);
                }
                else
                {
                    station.ACurrent = "";
                }
                if (k == 0)
                {
                    station.RPrevious = "";
                }
                else
                {
                    setTextPrevious(oldstation, station);
                }

            }
            /// <summary>
            /// A calculation station is recalculated only when its text point is missing, its
            /// Direction is not a defined enum value, or both coordinates are zero. Its direction
            /// is taken, unless user-changed, from the first main station in list order with a
            /// larger station value; after SortStations that is the next one ahead. If none is
            /// larger, the direction stays as it was.
            /// </summary>
            public void calculateCalcStationLabeling()
            {
                GeometrieManager.GeoLine geoLine = new GeometrieManager.GeoLine();
                GeometrieManager.GeoPoint currPoint = new GeometrieManager.GeoPoint();

                foreach (AxisCalculationStation station in _calcStations)
                {
                    if (station.TextDistancePoint == null || (!Enum.IsDefined(typeof(IStation.AxisDirections), station.Direction) || (station.RightValue == 0 && station.HighValue == 0)))
                    {
                        GeometrieManager.GeoLine geoTextbar = new GeometrieManager.GeoLine();
                        GeometrieManager.GeoPoint textPoint = new GeometrieManager.GeoPoint();
                        if (!station.DirectionChanged)
                        {
                            foreach (AxisStation ausatation in _axisStations)
                            {
                                if (ausatation.StationValue > station.StationValue)
                                {
                                    station.Direction = ausatation.Direction;
                                    break;
                                }
                            }
                        }

                        CalculateStationPointValues(station);
                    }
                }

            }
            /// <summary>
            /// Exact double equality as in getStation; returns the first match or null.
            /// </summary>
            public AxisCalculationStation getCalculationStation(double Station)
            {
                foreach (AxisCalculationStation station in _calcStations)
                {
                    if (station.StationValue == Station)
                    {
                        return station;
                    }
                }
                return null;
            }

            public IEnumerable<IAxisStation> GetSpecialStations(bool getGraphicStations = false)
            {
                // Builds the list lazily from the main stations, the gradient, track width, main
                // cross slope and bridge stations (AxisObject.StationSources.cs). Since it is lazy, the sources
                // are read when the result is enumerated, not when this method is called.
                // Duplicate values are not removed.
                return EnumerateAxisStations().Concat(
                    GetAxisStationsFromGradientList()).Concat(
                    GetAxisStationFromTrackWidthItemList()).Concat(
                    GetMainCrossSlope()).Concat(
                    GetBridgeStationList());
            }
            /// <summary>
            /// Range of internalAxis; see the overload for the empty case.
            /// </summary>
            public (double, double) GetStationRange()
            {
                return GetStationRange(internalAxis);
            }
            /// <summary>
            /// Returns (0.0, 0.0) for a null axis or one without stations, so callers cannot tell
            /// that case apart from a real range at zero.
            /// </summary>
            public (double startStation, double endStation) GetStationRange(dalnoRix.EQPAxisTool.EQPTAxisDef axis)
            {
                if ((axis == null) || (axis.AxisStations.Count == 0))
                {
                    return (0.0, 0.0);
                }
                return (axis.GetStartStation(), axis.GetEndStation());
            }
            /// <summary>
            /// Wraps the bare value and origin in a temporary calculation station to reuse the
            /// overload.
            /// </summary>
            public IAxisStation GetStationObjectInsideRange(double stationValue, IAxisStation.StationOrigins stationOrigin, double startStation, double endStation)
            {
                return GetStationObjectInsideRange(new AxisCalculationStation(stationValue, stationOrigin), startStation, endStation);
            }
            /// <summary>
            /// A value inside the inclusive range yields a new calculation station with the same
            /// value, origin and origin text. A value just outside may snap to a range end: with
            /// range 0 to 500, 500.0008 gives a station at 500, -0.0005 gives one at 0, and 500.002
            /// gives null.
            /// </summary>
            public IAxisStation GetStationObjectInsideRange(IAxisStation station, double startStation, double endStation)
            {
                if (station.StationValue >= startStation)
                {
                    if (station.StationValue <= endStation)
                    {
                        return new AxisCalculationStation(station.StationValue, station.Origin) { OriginText = station.OriginDescription };
                    }
                }

                var calcStationWithinTolerance = GetCalculationStationWithTolerance(station.StationValue, startStation, endStation);
                if (calcStationWithinTolerance != null)
                {
                    calcStationWithinTolerance.Origin = station.Origin;
                    calcStationWithinTolerance.OriginText = station.OriginDescription;
                    return calcStationWithinTolerance;
                }

                return null;
            }
            public AxisCalculationStation GetCalculationStationWithTolerance(double stationValue, double firstAxisStation, double lastAxisStation)
            {
                // The snapping band is 0.001 on each side. The upper test also accepts the end
                // itself, while the lower band excludes the start, since values inside the range
                // are handled before this is called.
                if (stationValue >= lastAxisStation && stationValue <= lastAxisStation + 0.001)
                {
                    return new AxisCalculationStation(lastAxisStation);
                }
                if (stationValue >= firstAxisStation - 0.001 && stationValue < firstAxisStation)
                {
                    return new AxisCalculationStation(firstAxisStation);
                }
                return null;
            }
            /// <summary>
            /// Display and axis station values are the same here, so the value is returned
            /// unchanged.
            /// </summary>
            public double TransformDisplayStationValueToAxis(double displayStation)
            {
                return displayStation;
            }


            /// <summary>
            /// Appends without sorting; the back link ties the station to this axis. Call
            /// SortStations if order matters for labeling.
            /// </summary>
            public void AddStation(AxisStation station)
            {
                _axisStations.Add(station);
                station.SetAxisLink(this);
            }
            /// <summary>
            /// Inserts at index 0, which extensions at the start use, so the list stays in
            /// ascending order without a sort.
            /// </summary>
            public void PrependStation(AxisStation station)
            {
                _axisStations.Insert(0, station);
                station.SetAxisLink(this);
            }
            /// <summary>
            /// List.Remove takes out only the first matching entry and does nothing when the
            /// station is absent.
            /// </summary>
            public void RemoveStation(AxisStation station)
            {
                var retVal = _axisStations.Remove(station);
            }
            /// <summary>
            /// List.RemoveAt throws ArgumentOutOfRangeException for an index outside the list.
            /// </summary>
            public void RemoveStation(int index)
            {
                _axisStations.RemoveAt(index);
            }
            public void ClearStations()
            {
                _axisStations.Clear();
            }
            /// <summary>
            /// List.Sort is not stable, so stations with equal values may change their relative
            /// order.
            /// </summary>
            public void SortStations()
            {
                _axisStations.Sort(AxisStation.CompareByStationValue);
            }
            #endregion
        }

    }
}
