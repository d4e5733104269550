/*
 * Builds a pavement cross-section at one vertex as an ordered list of profile points, one or more
 * per layer, each calculated from the previous point. CalcProfile fills the list from
 * ProfileOptions and picks each point's calculation type through GetNextPoint and GetPointType.
 * The query methods then read the list: GetProfile turns it into a 2D polyline of accumulated
 * deltas, and GetSidePoints returns one layer's triangulation points, preceded by the last point
 * of an earlier layer or by the origin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torviVik;
using static solsaBex.garvotor_interface_oberbauten3D_Definition;
using zalroRia;
using GeometrieManager;
using torvaRel;
using fennoNor;

namespace priteRia
{
    public class PavementProfileSingle : PavementProfileBase
    {
        private constrainedTriangulationVertex origin;
        private MacroAreaContainer macroAreaContainer;

        private List<PavementProfilePoint> pointList = new List<PavementProfilePoint>();

        public PavementProfileSingle() : base()
        {

        }

        public PavementProfileSingle(constrainedTriangulationVertex originVertex) : base()
        {
            this.origin = originVertex;
        }

        public System.Collections.ObjectModel.ReadOnlyCollection<PavementProfilePoint> PointList
        {
            get
            {
                return pointList.AsReadOnly();
            }
        }

        /// <summary>
        /// Returns the first point of the layer, or null when none matches. It compares with ==,
        /// whereas GetSidePoints uses Equals.
        /// </summary>
        public PavementProfilePoint GetPointByLayer(GARVOTOR_Schicht layer)
        {
            return pointList.FirstOrDefault(p => p.Connectedlayer == layer);
        }

        public void AddMacroContainer(MacroAreaContainer macroContainer)
        {
            this.macroAreaContainer = macroContainer;
        }

        public void AddPoint(PavementProfilePoint newProfilePoint)
        {
            this.pointList.Add(newProfilePoint);
        }

        /// <summary>
        /// Each point's DeltaXCP and DeltaZCP is added to a running sum that starts at (0, 0), and
        /// the origin itself is not emitted. For example, deltas (1, -0.1) and (0.5, -0.2) give
        /// points (1, -0.1) and (1.5, -0.3).
        /// </summary>
        public override List<GeoObjectPolyline> GetProfile()
        {
            GeoObjectPolyline polyl = new GeoObjectPolyline();
            double tmpX = 0, tmpY = 0;
            foreach (PavementProfilePoint point in pointList)
            {
                tmpX += point.DeltaXCP;
                tmpY += point.DeltaZCP;
                polyl.PL.Add(new GeoPoint(tmpX, tmpY));
            }

            return new List<GeoObjectPolyline>() { polyl };
        }

        public override List<constrainedTriangulationVertex> GetFrontSidePoints(GARVOTOR_Schicht layer)
        {
            return GetSidePoints(layer);
        }

        public override constrainedTriangulationVertex GetOrigin()
        {
            return this.origin;
        }

        /// <summary>
        /// Takes the entry before the last one. For a layer with one point, this is the preceding
        /// layer's point or the origin. The result is empty when the layer has no points.
        /// </summary>
        public override List<constrainedTriangulationVertex> GetUpperPoints(GARVOTOR_Schicht layer)
        {
            List<constrainedTriangulationVertex> allPoints = GetSidePoints(layer);
            List<constrainedTriangulationVertex> retPoints = new List<constrainedTriangulationVertex>();
            if (allPoints.Count > 1)
            {
                retPoints.Add(allPoints[allPoints.Count - 2]);
            }

            return retPoints;
        }

        /// <summary>
        /// The side list always holds at least the start point, so Last does not throw. When the
        /// layer has no points, this returns the last point of another layer, or the origin.
        /// </summary>
        public override List<constrainedTriangulationVertex> GetLowestPoints(GARVOTOR_Schicht layer)
        {
            List<constrainedTriangulationVertex> allPoints = GetSidePoints(layer);
            return new List<constrainedTriangulationVertex>() { allPoints.Last() };
        }

        /// <summary>
        /// Walks the points in order and skips points with no layer. Points of other layers met
        /// before the first match become the new start point, and matching points are collected.
        /// The first point of another layer after a match ends the walk. Example: layers A, A, B,
        /// B, C and layer B yield the second A point, then both B points.
        /// </summary>
        public List<constrainedTriangulationVertex> GetSidePoints(GARVOTOR_Schicht layer)
        {
            List<constrainedTriangulationVertex> retPoints = new List<constrainedTriangulationVertex>();
            List<constrainedTriangulationVertex> tmpPoints = new List<constrainedTriangulationVertex>();
            constrainedTriangulationVertex tmpOrigin = this.GetOrigin();
            bool isInLayer = false;

            foreach (PavementProfilePoint pPoint in this.pointList)
            {
                if (pPoint.Connectedlayer != null)
                {
                    if (pPoint.Connectedlayer.Equals(layer))
                    {
                        isInLayer = true;
                        tmpPoints.Add(pPoint.TriangulationPoint);
                    }
                    else
                    {
                        if (isInLayer)
                        {
                            break;
                        }

                        tmpOrigin = pPoint.TriangulationPoint;
                    }
                }
            }

            retPoints.Add(tmpOrigin);
            retPoints.AddRange(tmpPoints);

            return retPoints;
        }

        public override bool CalcProfile(ProfileOptions options, ProfileOptions optionsBehind = null)
        {
            // Clears earlier results and rebuilds the origin, so a second call replaces the
            // previous profile.
            pointList.Clear();

            origin = new constrainedTriangulationVertex()
            {
                X = options.originalVertex.X,
                Y = options.originalVertex.Y,
                Z = options.originalVertex.Z,
            };
            PavementProfilePoint newProfilePoint;
            // The chain starts from a point with no layer whose triangulation point is the new
            // origin; this point is not added to the list.
            PavementProfilePoint lastProfilePoint = new PavementProfilePoint(null)
            {
                TriangulationPoint = GetOrigin(),
            };

            foreach (GARVOTOR_Schicht layer in options.layerDef.SchichtenList)
            {
                // For asphalt layers the overhang points come first: one per MacroBaseLine entry,
                // then one for the right overhang when it exceeds 0.001. This runs again for each
                // asphalt layer.
                if (layer._InternalTyp == SchichtTyp.Asphaltschicht)
                {
                    if (options.MacroBaseLine != null)
                    {
                        foreach (PavementProfilePoint point in options.MacroBaseLine)
                        {
                            // GetNextPoint passes options by ref, so changes made while
                            // calculating a point carry over to every later point in this loop.
                            newProfilePoint = this.GetNextPoint(layer, lastProfilePoint, ref options, SepcialPointTypes.overhang);
                            pointList.Add(newProfilePoint);
                            lastProfilePoint = newProfilePoint;
                        }
                    }

                    if (layer._UeberstandRechts > 0.001)
                    {
                        // At a subgrade kink the overhang is zeroed and the previous point is
                        // duplicated for this layer instead of computing a new one. If no point
                        // has been added yet, the starting point is duplicated.
                        if (options.gapTyp == GapTypeModes.planumKink)
                        {
                            // lastProfilePoint is not moved to the copy, so the next calculated
                            // point still chains from the last calculated one. The zeroed
                            // overhangValue also stays in effect for later layers.
                            options.overhangValue = 0;
                            pointList.Add((pointList.LastOrDefault() ?? lastProfilePoint).CreateCopy(layer));
                        }
                        else
                        {
                            if(options.gapTyp == GapTypeModes.changeWidth)
                            {
                                // For a width change, the overhang value is taken from the layer's
                                // right overhang before the point is calculated.
                                options.overhangValue = layer._UeberstandRechts;
                            }

                            newProfilePoint = this.GetNextPoint(layer, lastProfilePoint, ref options, SepcialPointTypes.overhang);
                            pointList.Add(newProfilePoint);
                            lastProfilePoint = newProfilePoint;
                        }
                    }
                }

                // Every layer then gets its main point; only asphalt layers with a kink use the
                // planumKink calculation.
                if (layer._InternalTyp == SchichtTyp.Asphaltschicht && options.HasKink)
                {
                    newProfilePoint = this.GetNextPoint(layer, lastProfilePoint, ref options, SepcialPointTypes.planumKink);
                }
                else
                {
                    newProfilePoint = this.GetNextPoint(layer, lastProfilePoint, ref options, SepcialPointTypes.standard);
                }

                pointList.Add(newProfilePoint);
                lastProfilePoint = newProfilePoint;
            }

            // Returns true whatever the individual point calculations report.
            return true;
        }

        /// <summary>
        /// Creates a point tied to the layer and calculates it from the previous point, using the
        /// layer's right angle and the type chosen by GetPointType. The point is returned whether
        /// or not Calculate succeeds.
        /// </summary>
        private PavementProfilePoint GetNextPoint(GARVOTOR_Schicht layer, PavementProfilePoint previousProfilePoint, ref ProfileOptions options, SepcialPointTypes specialPointType)
        {
            PavementProfilePoint retPoint = new PavementProfilePoint(layer);
            PointTypeCP calcType = this.GetPointType(layer, options.gapTyp, specialPointType);
            double dAngle = layer.GetRightAngleRAD();

            bool isCalculated = retPoint.Calculate(previousProfilePoint, ref options, calcType, dAngle);

            return retPoint;
        }

        /// <summary>
        /// Maps the gap mode and point role to a calculation type. For changeWidth, and for none or
        /// planiIII on asphalt layers, overhang gives widening, standard gives standardSlope and
        /// anything else gives withKink. For planumKink, and for none or planiIII on other layers,
        /// planumKink gives withKink and anything else gives perpendicular. Any other gap mode
        /// gives standardSlope.
        /// </summary>
        private PointTypeCP GetPointType(GARVOTOR_Schicht layer, GapTypeModes profileType, SepcialPointTypes spcialPointType)
        {
            switch (profileType)
            {
                case GapTypeModes.changeWidth:
                    if(spcialPointType == SepcialPointTypes.overhang)
                    {
                        return PointTypeCP.widening;
                    }
                    else if(spcialPointType == SepcialPointTypes.standard)
                    {
                        return PointTypeCP.standardSlope;
                    }
                    else
                    {
                        return PointTypeCP.withKink;
                    }
                case GapTypeModes.planumKink:
                    if(spcialPointType == SepcialPointTypes.planumKink)
                    {
                        return PointTypeCP.withKink;
                    }
                    else
                    {
                        return PointTypeCP.perpendicular;
                    }
                case GapTypeModes.none:
                case GapTypeModes.planiIII:
                    if (layer._InternalTyp == SchichtTyp.Asphaltschicht)
                    {
                        if (spcialPointType == SepcialPointTypes.overhang)
                        {
                            return PointTypeCP.widening;
                        }
                        else if (spcialPointType == SepcialPointTypes.standard)
                        {
                            return PointTypeCP.standardSlope;
                        }
                        else
                        {
                            return PointTypeCP.withKink;
                        }
                    }
                    else
                    {
                        if (spcialPointType == SepcialPointTypes.planumKink)
                        {
                            return PointTypeCP.withKink;
                        }
                        else
                        {
                            return PointTypeCP.perpendicular;
                        }
                    }
                default:
                    return PointTypeCP.standardSlope;
            }
        }
    }
}
