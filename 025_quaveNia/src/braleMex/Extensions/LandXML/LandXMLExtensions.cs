/*
 * Converts between LandXML alignments and AxisObject axes in both directions. GetAxes calls
 * GetAxis per alignment, which turns each stationed Line, Curve or Spiral of the first CoordGeom
 * into an AxisStation, adds a closing station and attaches the gradient from GetGradient. AddAxes
 * passes each axis to AddAxis, which builds one element per pair of consecutive stations, choosing
 * its kind from RadiusValue and ParameterValue, and then AddGradient appends one ProfAlign per
 * gradient.
 */
namespace braleMex.Extensions.LandXML
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using torvaRel;
    using zendaZa.Extensions.LandXML;
    using AchsManager;
    using static AchsManager.Data;
    using valtenia.VectorGeometry;
    using LandXML1_2;
    using solvino;
    using fennoNor.garvotor_common;
    using Point = valtenia.VectorGeometry.Point;
    using Circle = valtenia.VectorGeometry.Circle;
    using Line = LandXML1_2.Line;

    public static class LandXMLExtensions
    {

        /// <summary>
        /// Throws on a null document and returns an empty list when there are no alignments. A null
        /// vertex map is replaced by the document's global points. Alignments without coordinate
        /// geometry, and null results from GetAxis, are dropped, so the list can be shorter than
        /// the alignment count.
        /// </summary>
        public static IReadOnlyList<AxisObject> GetAxes(this LandXml landXML, IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap)
        {

            if (landXML == null)
            {
                throw new ArgumentNullException(nameof(landXML));
            }

            if (!landXML.AlignmentsSpecified)
            {
                return Array.Empty<AxisObject>();
            }

            globalVertexMap = globalVertexMap ?? landXML.GetGlobalPoints();
            var axes = new List<AxisObject>();

            foreach (var alignments in landXML.Alignments)
            {
                foreach (var alignment in alignments.Alignment)
                {
                    if (!alignment.CoordGeomSpecified)
                    {
                        continue;
                    }

                    var axis = alignment.GetAxis(globalVertexMap);
                    if (axis != null)
                    {
                        axes.Add(axis);
                    }
                }
            }

            return axes.AsReadOnly();
        }

        /// <summary>
        /// Only the first CoordGeom is read. Unstationed elements are skipped, and an unsupported
        /// stationed type throws NotSupportedException. stat starts at StaStart and grows by each
        /// element's length after that element's station is stamped, so each station holds its own
        /// start: with StaStart 1000, a 120 line and then an 80 curve give stations 1000 and 1120.
        /// </summary>
        public static AxisObject GetAxis(this Alignment alignment, IReadOnlyDictionary<string, CommonDataNamedPoint> globalVertexMap)
        {
            if (alignment == null)
            {
                throw new ArgumentNullException(nameof(alignment));
            }
            if (!alignment.CoordGeomSpecified)
            {
                return null;
            }

            var staStart = alignment.StaStart;
            var length = alignment.Length;

            double stat = staStart;

            var axis = new AxisObject
            {
                AxisName = alignment.Name ?? "",
                AidName = alignment.Name ?? "",
            };
            // At least one stationed element is needed, because the closing station reads this
            // point's coordinates.
            Point lastEndPoint = null;

            foreach (var coordGeomElement in alignment.CoordGeom[0].Elements)
            {
                if (!(coordGeomElement is IStationedCoordGeomElement stationedCoordGeomElement))
                {
                    continue;
                }

                // Single throws unless the element has exactly one start entry and exactly one end
                // entry.
                var startPoint = stationedCoordGeomElement.Start.Single().ToValtenia(globalVertexMap);
                var endPoint = stationedCoordGeomElement.End.Single().ToValtenia(globalVertexMap);
                lastEndPoint = endPoint;

                double arcValue = 0;
                double radiusValue = 0;
                double radiusBEValue = 0;
                double winkelValue = 0;
                char stationType;

                double stationLength;
                switch (coordGeomElement)
                {
                    case Line line:
                        stationType = 'G';
                        // Without a stored length, the distance between the end points is used;
                        // for example, (0,0) to (30,40) gives 50.
                        stationLength = line.LengthValueSpecified ? line.Length.Value : startPoint.DistanceTo(endPoint);
                        break;
                    case Curve curve:
                        // The radius takes the sign of the rotation from GetSign, so radius 250
                        // with sign -1 gives -250. A missing length is measured along a line built
                        // from the curve's points.
                        stationType = 'R';
                        winkelValue = curve.DirStart.GetValueOrDefault();
                        var sign = curve.Rot.GetSign();
                        arcValue = curve.Radius.GetValueOrDefault() * sign;
                        radiusValue = arcValue;
                        stationLength = curve.LengthValueSpecified ? curve.Length.Value : new CommonDataNamedLine() { VertexList = curve.GetPoints(globalVertexMap).ToList() }.CalculateLength();
                        break;
                    case Spiral spiral:
                        // The signed start radius goes into arcValue and the signed end radius
                        // into radiusValue, and the clothoid parameter is derived from both radii
                        // and the length. The start angle is taken from the first PI point, and is
                        // 0 when there is none.
                        stationType = 'K';
                        var winding = spiral.Rot.GetSign();
                        arcValue = spiral.RadiusStart.GetClothoidRadius() * winding;
                        radiusValue = spiral.RadiusEnd.GetClothoidRadius() * winding;
                        radiusBEValue = Spiral.GetParameter(arcValue, radiusValue, spiral.Length);
                        stationLength = spiral.Length;
                        var pi = spiral.Pi.FirstOrDefault()?.ToValtenia(globalVertexMap);
                        winkelValue = pi == null ? 0d : (Spiral.GetStartingAngleGrad(startPoint, pi));
                        break;
                    default:
                        throw new NotSupportedException();
                }

                // The start radius is stored as both ArcValue and RadiusValue, the spiral end
                // radius as RadiusBEValue and the parameter as ParameterValue. A line leaves all
                // of these at 0, and AddAxis tests exactly these fields.
                AxisStation station = new AxisStation()
                {
                    StationType = stationType.ToString(),
                    StationValue = stat,
                    ParameterValue = radiusBEValue,
                    ArcValue = arcValue,
                    RadiusValue = arcValue,
                    RadiusBEValue = radiusValue,
                    WinkelValue = winkelValue,
                    RechtsValue = startPoint.X,
                    HochValue = startPoint.Y
                };

                stat += stationLength;
                axis.AddStation(station);
            }

            // The closing station has no type. Its value is StaStart plus the declared Length
            // rather than stat, so it can differ from the summed element lengths.
            axis.AddStation(new AxisStation()
            {
                StationValue = alignment.StaStart + alignment.Length,
                HochValue = lastEndPoint.Y,
                RechtsValue = lastEndPoint.X
            });
            // Geometry is built from the stations before the gradient is attached, and
            // calculateData runs last, with both in place.
            DataTable axisData = axis.initializeGeometry();

            AxisGradient gradient = alignment.GetGradient();

            if (gradient != null)
            {
                axis.axisGradients.Add(gradient);
            }
            axis.calculateData();
            return axis;
        }

        /// <summary>
        /// Returns null when there is no profile. Only the first Profile is read.
        /// </summary>
        public static AxisGradient GetGradient(this Alignment alignment)
        {
            if (alignment == null)
            {
                throw new ArgumentNullException(nameof(alignment));
            }

            if (!alignment.ProfileSpecified)
            {
                return null;
            }

            return alignment.Profile[0].GetGradient();
        }

        /// <summary>
        /// Returns null when there is no ProfAlign, and reads only the first one. Each element's
        /// Value text becomes a point whose X and Y are passed on as the pair that AddGradient
        /// writes as station and height. Elements that are not IAlignmentProfile, or that match
        /// none of the cases below, add nothing.
        /// </summary>
        public static AxisGradient GetGradient(this Profile profile)
        {
            if (!profile.ProfAlignSpecified)
            {
                return null;
            }

            var profAlign = profile.ProfAlign[0];

            var gradient = new AxisGradient()
            {
                GradientName = profAlign.Name,
                IsRadiusModus = true
            };

            foreach (var element in profAlign.Elements)
            {
                if (!(element is IAlignmentProfile alignmentProfile))
                {
                    continue;
                }

                var point = alignmentProfile.GetPoint();
                switch (alignmentProfile)
                {
                    // A PVI is added with radius 0, and a circular curve with its own radius.
                    case Pvi _:
                        {
                            gradient.addPoint(point.X, point.Y, 0);
                        }

                        break;

                    case CircCurve _:

                        {
                            var circCurve = (CircCurve)alignmentProfile;
                            gradient.addPoint(point.X, point.Y, circCurve.Radius);
                        }

                        break;

                    // A parabolic curve is added by half its length instead of by a radius, so a
                    // length of 120 gives 60. It also turns radius mode off for the whole
                    // gradient, including points added earlier, and logs one info entry per curve.
                    case ParaCurve paraCurve:
                        {
                            gradient.IsRadiusModus = false;
                            gradient.AddPointByLength(point.X, point.Y, paraCurve.Length / 2, "");
                            GARVOTOR_errorList._Instance.addInfo("LandXML-Konvertierung: paraCurve im Längsschnitt " + profAlign.Name + " nicht unterstützt und wird als Gefällestrecke hinzugefügt - kz4");
                        }
                        break;
                }
            }

            var b=gradient.testGradianData(false);
            return gradient;
        }

        public static Point GetPoint(this IAlignmentProfile alignmentProfile)
        {
            return alignmentProfile.Value.ParsePointXY();
        }

        /// <summary>
        /// Throws on null arguments. An empty list returns before any Alignments block is created.
        /// Otherwise every axis goes into the first block, which is created if it is missing.
        /// </summary>
        public static void AddAxes(this LandXml landXml, IReadOnlyList<AxisObject> axes)
        {
            if (landXml == null)
            {
                throw new ArgumentNullException(nameof(landXml));
            }
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }
            if (axes.Count == 0)
            {
                return;
            }
            if (!landXml.AlignmentsSpecified)
            {
                landXml.Alignments.Add(new Alignments());
            }
            var alignments = landXml.Alignments[0];
            foreach (var axis in axes)
            {
                alignments.AddAxis(axis);
            }
        }

        /// <summary>
        /// StaStart and Length come from the first and last station, so the axis needs at least one
        /// station. Each consecutive pair of stations yields one element, so n stations give n-1
        /// elements; for example, stations 0, 100 and 150 give elements of length 100 and 50.
        /// </summary>
        public static void AddAxis(this Alignments alignments, AxisObject axis)
        {
            if (alignments == null)
            {
                throw new ArgumentNullException(nameof(alignments));
            }
            if (axis == null)
            {
                throw new ArgumentNullException(nameof(axis));
            }

            var alignment = new Alignment()
            {
                StaStart = axis.AxisStations.First().StationValue,
                Length = axis.AxisStations.Last().StationValue - axis.AxisStations.First().StationValue,
                Name = axis.AxisName,
                Desc = axis.AidName
            };
            alignments.Alignment.Add(alignment);

            var coordGeom = new CoordGeom();
            alignment.CoordGeom.Add(coordGeom);

            for (var i = 0; i < axis.AxisStations.Count - 1; ++i)
            {
                AxisStation station = axis.AxisStations[i];
                AxisStation nextStation = axis.AxisStations[i + 1];

                // A station with no radius and no parameter becomes a straight.
                if (station.RadiusValue == 0 && station.ParameterValue == 0)
                {
                    coordGeom.Elements.Add(new Line(station.ToPoint(), nextStation.ToPoint(), true)
                    {
                        StaStart = station.StationValue,
                        Length = nextStation.StationValue - station.StationValue,
                    });
                    continue;
                }
                else if (station.RadiusValue != 0 && station.ParameterValue == 0)
                {
                    // A radius without a parameter becomes an arc around the centre chosen from
                    // the signed radius. Its start direction is the angle of the start-to-centre
                    // vector, in degrees from the Y axis, plus 90 times the radius sign, because
                    // an arc's tangent is perpendicular to its radius.
                    var startPoint = station.ToPoint();
                    var endPoint = nextStation.ToPoint();
                    var centerPoint = GetCenterPoint(startPoint, endPoint, station.RadiusValue * 1);

                    coordGeom.Elements.Add(new Curve(startPoint, endPoint, centerPoint, ignoreZ: true)
                    {
                        StaStart = station.StationValue,
                        Length = nextStation.StationValue - station.StationValue,
                        Rot = station.RadiusValue.ToWindingDirection(),
                        CrvType = CurveType.Arc,
                        DirStart = Angle.FromRAD(Vector3d.YAxis.SignedAngle(new Vector3d(startPoint, centerPoint))).DEG + 90 * Math.Sign(station.RadiusValue),
                    });
                    continue;
                }
                else if (station.ParameterValue != 0)
                {
                    // Any nonzero parameter makes a clothoid, whatever the radius. A zero end
                    // radius becomes infinite. The rotation comes from the start radius, or from
                    // the next station's radius when the start radius is 0. The PI is the point
                    // where the tangents given by both stations' WinkelValue meet.
                    var startPoint = station.ToPoint();
                    var endPoint = nextStation.ToPoint();
                    var spiral = new Spiral(startPoint, endPoint, true)
                    {
                        RadiusStart = ConvertRadius(station.RadiusValue),
                        RadiusEnd = ConvertRadius(nextStation.RadiusValue),
                        Rot = (station.RadiusValue != 0 ? station.RadiusValue : nextStation.RadiusValue).ToWindingDirection(),
                        SpiType = SpiralType.Clothoid,
                        Length = nextStation.StationValue - station.StationValue,

                    };
                    spiral.Pi.Add(Spiral.CalculateTangentIntersection(startPoint, endPoint, station.WinkelValue, nextStation.WinkelValue));
                    coordGeom.Elements.Add(spiral);
                    continue;
                }
            }

            // Gradients are written after the geometry.
            alignment.AddGradients(axis.axisGradients);
        }

        /// <summary>
        /// Zero, which marks a straight end, becomes positive infinity. Other radii keep their
        /// sign, so -300 stays -300.
        /// </summary>
        private static double ConvertRadius(double radiusValue)
        {
            if (radiusValue == 0)
            {
                return double.PositiveInfinity;
            }

            return radiusValue;
        }

        /// <summary>
        /// Returns the midpoint when the radius is less than 0.001 above half the chord; for
        /// example, a (0,0), b (100,0) and radius 50 give (50,0). Otherwise the circles of radius
        /// |r| around a and b meet at two candidate centres, one on each side of the chord.
        /// </summary>
        private static Point GetCenterPoint(Point a, Point b, double radius)
        {
            var radiusAbs = Math.Abs(radius);
            if (radiusAbs - (a.DistanceTo(b) / 2) < 0.001)
            {
                return (a + b) / 2;
            }
            var aCircle = new Circle(a, radiusAbs, Vector3d.Up);
            var bCircle = new Circle(b, radiusAbs, Vector3d.Up);

            // The tighter epsilon covers only the intersection and is popped straight after it.
            Global.PushEpsilon(1e-8, Global.RelativeEpsilon, "GetCenterPoint");
            ReadOnlyCollection<Point> collection = aCircle.Intersect2d(bCircle).ToList().AsReadOnly();
            Global.PopEpsilon();

            // The first intersection is returned when the sign of the angle from a-b to
            // a-candidate is opposite to the radius sign. Otherwise the second one is returned.
            if (Math.Sign(new Vector3d(a, b).SignedAngle(new Vector3d(a, collection[0]))) != Math.Sign(radius))
            {
                return collection[0];
            }

            return collection[1];
        }

        /// <summary>
        /// Rechts becomes X, Hoch becomes Y, and Z is set to 0.
        /// </summary>
        private static Point ToPoint(this AxisStation station)
        {
            return new Point(station.RechtsValue, station.HochValue, 0);
        }

        /// <summary>
        /// Writes station and height separated by a space, in invariant culture: 120.5 and 34.25
        /// give 120.5 34.25.
        /// </summary>
        private static string FormatValues(this AxisGradiantPoint axisGradientPoint)
        {
            return axisGradientPoint.station.ToString(CultureInfo.InvariantCulture) + " " + axisGradientPoint.height.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each gradient becomes its own ProfAlign in the first profile, in list order.
        /// </summary>
        public static void AddGradients(this Alignment alignment, IReadOnlyList<AxisGradient> gradients)
        {
            foreach (var gradient in gradients)
            {
                alignment.AddGradient(gradient);
            }
        }

        /// <summary>
        /// Throws on null arguments. A missing profile is created and named after the project
        /// designation. A point with radius 0 becomes a PVI. Any other point becomes a ParaCurve
        /// whose length is the span between its tangent stations, so 480 to 560 gives 80;
        /// GetGradient reads such a curve back by half that length, with radius mode off.
        /// </summary>
        public static void AddGradient(this Alignment alignment, AxisGradient gradient)
        {
            if (alignment == null)
            {
                throw new ArgumentNullException(nameof(alignment));
            }
            if (gradient == null)
            {
                throw new ArgumentNullException(nameof(gradient));
            }

            if (!alignment.ProfileSpecified)
            {
                alignment.Profile.Add(new Profile()
                {
                    Name = WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung,
                });
            }

            var profile = alignment.Profile[0];
            var profAlign = new ProfAlign()
            {
                Name = gradient.GradientName,
            };

            profile.ProfAlign.Add(profAlign);

            foreach (var axisGradiantPoint in gradient.PointList)
            {
                if (axisGradiantPoint.radius == 0)
                {
                    profAlign.Elements.Add(new Pvi()
                    {
                        Value = axisGradiantPoint.FormatValues()
                    });
                }
                else
                {
                    profAlign.Elements.Add(new ParaCurve()
                    {
                        Value = axisGradiantPoint.FormatValues(),
                        Length = axisGradiantPoint.endStationTangent - axisGradiantPoint.startStationTangent
                    });
                }
            }
        }
    }
}
