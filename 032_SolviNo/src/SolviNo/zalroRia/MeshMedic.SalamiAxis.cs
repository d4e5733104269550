using solvino.drareTra;
using drareTra;
using zalroRia;
using valtenia.VectorGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using fennoNor.telnezo.Octree;
using fennoNor.telnezo.Octree.Data;
using fennoNor;
using System.Xml.Serialization;
using solsaBex;
using fennoNor.Extensions.Generic;
using GeometrieManager;

namespace solvino.zalroRia
{
    public static partial class MeshMedic
    {
        /// <summary>
        /// calculates the specified amount of cuts through the given volume object. Selecting a surface with maximal area which is not touching one of waists mesh edges.
        /// </summary>
        /// <param name="progressCallback">Progress callback with the done cuts, the needed cuts for this axis, the axis dimension and the overall needed cuts for the whole solid.</param>
        /// <returns>List of tuple objects of triangles, minPoint, maxPoint as slices for a waist model</returns>
        public static IEnumerable<(IReadOnlyList<Triangle> currentZTriangle, double bottom, double top)> SalamiAxis(IReadOnlyList<Triangle> triangulation, SalamiCutOptions options, Action<(double doneCuts, double neededCuts, int cutsDimension, int overallNeededCutsForSolid)> progressCallback)
        {
            var lowZVal = options.FromPoints.Min(p => p.Z);
            var heighZVal = options.FromPoints.Max(p => p.Z);
            double gradiant = heighZVal - lowZVal;
            
            for (int axisIndex = 0; axisIndex < 3; axisIndex++)
            {
                double doneCuts = 0;

                // calc needed, triangles per axis and overall:
                double needCuts = 0;
                double needCutsOverall = 0;
                double maxCut = options.MaxCuts ?? int.MaxValue;
                for (int textureAxesIndex = 0; textureAxesIndex < 3; textureAxesIndex++)
                {
                    var tAxisSize = options.SizeInMm[textureAxesIndex];
                    // An axis needs at least its size divided by the maximum size, rounded up, and
                    // never fewer than its MinCuts; the epsilon keeps an exact multiple from
                    // rounding up.
                    needCutsOverall += Math.Max(Math.Ceiling((tAxisSize / options.MaxAxisSize[textureAxesIndex]) - double.Epsilon), options.MinCuts[textureAxesIndex]);
                    if (textureAxesIndex == axisIndex)
                    {
                        var normalAxes = new int[] { 0, 1, 2 };
                        // Swaps the current axis into the last slot so that normalAxes[0] and
                        // normalAxes[1] are the other two axes.
                        normalAxes[axisIndex] = normalAxes[normalAxes.Length - 1];
                        normalAxes[normalAxes.Length - 1] = axisIndex;
                        var ax = tAxisSize / options.MaxAxisSize[axisIndex];
                        var aX = options.SizeInMm[normalAxes[0]]
                                       / options.MinCuts[normalAxes[0]];
                        var aY = options.SizeInMm[normalAxes[1]]
                              / options.MinCuts[normalAxes[1]];
                        var aZ = options.SizeInMm[normalAxes[2]]
                              / options.MinCuts[normalAxes[2]];
                        var area = aX * aY + aY * aZ + aX * aZ;
                        var volume = aZ * aX * aY;
                        var maxVolCnt = solidImposedHalftextureSize / volume;
                        
                        var as2 = 2 * globalImposedHalftextureSize * options.MinSideFactor;
                        var aV2 = volume - as2;
                        var impS = Math.Max((aV2 * (globalImposedHalftextureSize - 1)) / (options.MaxAxisSize[textureAxesIndex] * options.MaxAxisSize[normalAxes[0]] * options.MaxAxisSize[normalAxes[1]]), 1);
                        var maxSideCnt = impS * globalImposedHalftextureSize / (as2 * 2);
                        var maxCnt = Math.Min(Math.Floor(Math.Min(maxVolCnt, maxSideCnt)), options.MaxCuts ?? double.MaxValue);
                        var xyArea = aY * aZ;
                        needCuts = ax*axisIndex + Math.Max(Math.Ceiling(Math.Min(area / globalImposedHalftextureSize, maxSideCnt)) - ax, 0);
                    }
                }
                var possibleCuts = Math.Floor(maxCut - needCutsOverall);
                int textureAxisIndex = axisIndex;
                progressCallback?.Invoke((doneCuts, needCuts, textureAxisIndex, (int)needCutsOverall));

                Edge[][] shellEdges;
                if (axisIndex == 0)
                {
                    // The second OrderBy is the main key, so edges are ordered by largest X and
                    // then by largest Y within equal X.
                    shellEdges = triangulation.GetEdgesByConnectionCount(c => c == 1, Edge.TwoWayEquality).OrderBy(e => e.Points.Max(p => p.Y)).OrderBy(e => e.Points.Max(p => p.X)).ToGroups(Edge.TwoWayEquality).ToArray();
                }
                else if (axisIndex == 1)
                {
                    shellEdges = triangulation.GetEdgesByConnectionCount(c => c == 1, Edge.TwoWayEquality).OrderBy(e => e.Points.Max(p => p.X)).OrderBy(e => e.Points.Max(p => p.Y)).ToGroups(Edge.TwoWayEquality).ToArray();
                }
                else
                {
                    shellEdges = triangulation.GetEdgesByConnectionCount(c => c == 1, Edge.TwoWayEquality).OrderBy(e => e.Points.Max(p => p.Z)).ToGroups(Edge.TwoWayEquality).ToArray();
                }
                var lastLowZVal = lowZVal;
                bool chainFilled;
                // The loop repeats while a clipped slice was rejected; chainFilled starts true
                // each pass.
                do
                {
                    chainFilled = true;
                    // needCuts of zero gives an infinite slice height and the bounds loop does not
                    // run.
                    var needLen = gradiant / needCuts;
                    for (int boundsIndex = 1; boundsIndex <= needCuts; boundsIndex++)
                    {
                        var maxZVal = Math.Min(boundsIndex * needLen + lowZVal, heighZVal);
                        IReadOnlyList<Triangle> currentZTriangles;
                        if (!chainFilled)
                        {
                            if (!TryClipPoly(UnitConverter.AnrasToMm(options.FromPoints).Select(p => new Point(p)).ToList(), currentZTriangles = triangulation.Select(t => t.As2D()).ToArray(), (d1, d2, d3) => new CePoint3Dd(d1, d2, d3), out var res, out _, out var noRes))
                            {
                                // limit axis index to 2D clip with the given triangles as given (like an given axis split shell via. triangles to min/max Points of this shell)
                                chainFilled = true;
                                break;
                            }
                            else
                            {
                                chainFilled = true;
                                if (res is null || res.Count != 1 || res[0].Count < options.PointsMin || res[0].Count > options.PointsMax || res[0].Concat(noRes.Count == 0 ? new Point[0] : noRes[0].Edges.Values.Select(e => e.StartPoint)).Where(p => p.Z > maxZVal || p.Z < lastLowZVal).Any())
                                {
                                    // clipping cutted the polygon badly or result had the wrong point count or result had match inside not matching the range.
                                    chainFilled = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            currentZTriangles = LineOffsetTriangulator.Triangulate(shellEdges[boundsIndex - 1].SelectMany(e => e.Points)).Select(t => t.As2D()).ToList();
                            // Faces with a near-zero normal Z are vertical and would flatten to
                            // zero area in 2D, so they are dropped.
                            currentZTriangles = currentZTriangles.Where(t => {
                                var z = t.NormalVector.Z;
                                if (Math.Abs(z) > 1E-12)
                                {
                                    return true;
                                }
                                return false;
                                }).ToArray();
                        }
                        LinePoly currentBound = new LinePoly(currentZTriangles.SelectMany(t => new[] { t.Edge1, t.Edge2, t.Edge3 })).ToPoly();
                        var plane = currentBound.PointsMatch(t => t is CePoint3Dd cp && cp.Z == options.FromPoints[0].Z) ? new Plane(new Point(currentBound.Points[0]), new Vector3d(0, 0, 1)) : new Plane(new Point(0, 0, currentBound.Points[0].Z), new Vector3d(0, 0, 1));
                        CePoint3Dd middle = currentBound.PointsMatch(t => t is CePoint3Dd cp2 && cp2.Z == options.FromPoints[0].Z) ? currentBound.GetMiddlePoint() : new CePoint3Dd(0, 0, currentBound.Points[0].Z);
                        LinePoly middleBound;
                        if (chainFilled && ((middleBound = new LinePoly(LineOffsetTriangulator.Triangulate(currentBound.GetAllEdges(), middle, null, null, plane : plane, false, false).SelectMany(t => new[] { t.Edge1, t.Edge2, t.Edge3 }))).ToPoly().GetPointsOnPlane(plane).Count() != currentBound.PointsCount
                            || (Math.Max(currentBound.Points.Max(p => p.Z) - currentBound.Points.Min(p => p.Z), lastLowZVal - maxZVal)<=2 && currentBound.Points.Count()> Math.Round(options.PointsMax/2d))
                            || middleBound.Points.Where(p => p.Z > maxZVal || p.Z < lastLowZVal).Any()
                            || currentBound.GetAllEdges().Length != 1))
                        {
                            middle = new CePoint3Dd(0, 0, currentBound.Points.Max(p => p.Z) - (currentBound.Points.Max(p => p.Z) - currentBound.Points.Min(p => p.Z)) / 2);
                        }
                        if (chainFilled && currentBound is not null)
                        {
                            yield return (chainFilled ? currentZTriangles : LineOffsetTriangulator.Triangulate(currentBound.GetAllEdges(), middle).ToList(), lastLowZVal, maxZVal);
                            // The next slice begins globalImposedHalftextureSize below this top,
                            // so neighbouring slices overlap.
                            lastLowZVal = maxZVal - globalImposedHalftextureSize;
                            doneCuts += 1;
                            progressCallback?.Invoke((doneCuts, needCuts, textureAxisIndex, (int)needCutsOverall));
                        }
                    }
                }
                while (!chainFilled);
                progressCallback?.Invoke((doneCuts, needCuts, textureAxisIndex, (int)needCutsOverall));
            }
        }
    }
}
