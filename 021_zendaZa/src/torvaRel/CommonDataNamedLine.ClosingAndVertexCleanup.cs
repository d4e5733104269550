/*
 * Builds and edits the ordered vertex list of a named polyline: appending points and gap vertices,
 * reading its ends, testing and forcing closure in 2D and 3D, finding the closest segment or
 * vertex to a point, and thinning out redundant vertices. Nearly every method reads or changes the
 * vertex list in place, and most closure tests use a fixed tolerance of 0.000001. Thinning has two
 * steps: findPointsToRemove gathers indices from GetNearPointIndices and GetSmoothingIndices, and
 * deleteByIndex then removes them. Some closure checks show a message box and change the line only
 * when the user answers Yes.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using ralvelin;
using telsaLor;
using caldero;
using galnono;
using L = fennoNor.StaticLanguageVariables;

using System.Windows.Forms;
using fennoNor;
using fennoNor.Extensions.Generic;
using System.Linq;
using solvino.drareTra;
using dalbetia;
using System.Diagnostics;

namespace torvaRel
{
    public partial class CommonDataNamedLine : BaseClassReferenceGUID, SerializationInterface, garvotor_interface_transformable, garvotor_interface_drawable, isl_interface_property, garvotor_interface_grip, garvotor_interface_grip_selection,
        garvotor_interface_named_curve, garvotor_interface_remove, InterfaceComplexCurve, InterfaceCurveBase, IFGeometricCurveComplex,
        IFGeometricCurveComplexAccess, IFGeometricCurve, IFGeometricBase, isl_interface_commonDataNamedLine,
        isl_interface_dwgdxf_CHECKEXPORT, garvotor_interface_interactiveSelection, dalbetia_interface, isl_interface_UndoObject, IGeoInsideSelection,
        ILinkedObjects, jaldavex.UndoBaseSolution.IUndoConnection,
        IInteractiveObjectStateAccess,
        IBufferedDrawableEmbedded,
        solvino.CalleVia.ICalleViaImportUpdatable
    {
        #region AUFBAU
        /// <summary>
        /// Sets only X and Y on a vertex from CreateVertex, so Z and the other fields keep whatever
        /// CreateVertex gives them. The vertex is appended at the end and returned so the caller
        /// can set more on it.
        /// </summary>
        public CommonDataLineVertex AddPoint(double xc, double yc)
        {
            CommonDataLineVertex sp = CreateVertex();
            sp.X = xc;
            sp.Y = yc;
            VertexList.Add(sp);
            return sp;
        }

        /// <summary>
        /// The 3D variant also sets Z and Radius. The default radius of 0 leaves the vertex out of
        /// what HasRadius counts.
        /// </summary>
        public CommonDataLineVertex AddPoint(double xc, double yc, double zc, double radius = 0)
        {
            CommonDataLineVertex sp = CreateVertex();
            sp.X = xc;
            sp.Y = yc;
            sp.Z = zc;
            sp.Radius = radius;
            VertexList.Add(sp);
            return sp;
        }

        /// <summary>
        /// Appends a vertex at the point's coordinates and marks it with SegmentType Gap. Unlike
        /// AddPoint, it returns nothing.
        /// </summary>
        public void AddGap(InterfacePointBase point)
        {
            CommonDataLineVertex sp = CreateVertex();
            sp.X = point.X;
            sp.Y = point.Y;
            sp.Z = point.Z;
            sp.SegmentType = CommonDataLineVertex.SegmentTypeDef.Gap;
            VertexList.Add(sp);
        }
        /// <summary>
        /// Same as the overload above, but takes raw coordinates instead of a point.
        /// </summary>
        public void AddGap(double xc, double yc, double zc)
        {
            CommonDataLineVertex sp = CreateVertex();
            sp.X = xc;
            sp.Y = yc;
            sp.Z = zc;
            sp.SegmentType = CommonDataLineVertex.SegmentTypeDef.Gap;
            VertexList.Add(sp);
        }

        #endregion

        /// <summary>
        /// Returns null on an empty list instead of throwing. IsFirstVertex and the closure methods
        /// call this.
        /// </summary>
        public CommonDataLineVertex GetFirstVertex()
        {
            if (VertexList.Count > 0) return VertexList[0];
            return null;
        }
        /// <summary>
        /// Returns null when the line has fewer than two vertices.
        /// </summary>
        public CommonDataLineVertex GetSecondVertex()
        {
            if (VertexList.Count > 1) return VertexList[1];
            return null;
        }

        public CommonDataLineVertex GetLastVertex()
        {
            if (VertexList.Count > 0) return VertexList[VertexList.Count - 1];
            return null;
        }

        /// <summary>
        /// Returns null when the line has fewer than two vertices. Otherwise it returns the vertex
        /// before the last.
        /// </summary>
        public CommonDataLineVertex GetSecondLastVertex()
        {
            if (VertexList.Count > 1) return VertexList[VertexList.Count - 2];
            return null;
        }

        /// <summary>
        /// Returns the opposite end for an end vertex and null for an interior one. On a one-vertex
        /// line the first and last are the same, so the vertex itself comes back.
        /// </summary>
        public CommonDataLineVertex GetOtherEndVertex(CommonDataLineVertex vertex)
        {
            if (IsFirstVertex(vertex)) return GetLastVertex();
            if (IsLastVertex(vertex)) return GetFirstVertex();
            return null;
        }

        /// <summary>
        /// Compares with Equals, so a null argument throws instead of returning false.
        /// </summary>
        public bool IsFirstVertex(CommonDataLineVertex vertex)
        {
            return vertex.Equals(GetFirstVertex());
        }

        public bool IsLastVertex(CommonDataLineVertex vertex)
        {
            return vertex.Equals(GetLastVertex());
        }

        /// <summary>
        /// Extends the line at whichever end oldvertex is. For an interior oldvertex the new vertex
        /// is created and returned but never added. On a one-vertex line the first-vertex branch
        /// wins, so the new vertex goes to the front.
        /// </summary>
        public CommonDataLineVertex AddVertexWithVertex(CommonDataLineVertex oldvertex, double xc, double yc, double zc)
        {
            CommonDataLineVertex sp = CreateVertex();
            sp.X = xc;
            sp.Y = yc;
            sp.Z = zc;

            if (IsFirstVertex(oldvertex))
            {
                VertexList.Insert(0, sp);
            }
            else if (IsLastVertex(oldvertex))
            {
                VertexList.Add(sp);
            }
            return sp;
        }

        public void AddVerticesFromLine(CommonDataNamedLine other)
        {
            AddVertices(other.VertexList);
        }

        /// <summary>
        /// Each vertex goes through AddNamedPoint in enumeration order, so this line gets the
        /// vertices in the same sequence as the source.
        /// </summary>
        public void AddVertices(IEnumerable<CommonDataLineVertex> vertices)
        {
            vertices.ForEach(v => AddNamedPoint(v));
        }

        /// <summary>
        /// Needs at least four vertices, so a closed triangle stored as A,B,C,A counts as closed
        /// but A,B,A does not. Only the plan distance is checked, so a height difference between
        /// the ends is ignored.
        /// </summary>
        public bool IsClosed()
        {
            if (vertexList.Count > 3) return GeoTool.Get().PointDistance(vertexList.First(), vertexList.Last()) < 0.000001;
            return false;
        }

        /// <summary>
        /// Returns true when the line is already counter-clockwise or has been reversed. It returns
        /// false only when the user declines. IsCounterClockwise gives false for lines that are not
        /// closed, so such lines also reach the reverse step.
        /// </summary>
        public bool isCounterClockwiseAndReverse(bool askChange)
        {
            if (!this.IsCounterClockwise())
            {
                if (askChange)
                {
                    if (garvotorMessageBox.ShowMessage(L.torvaRelFunctions_askForCounterClockwise + Environment.NewLine + L.ClickNoIfYouAreNotSureWhatToDo, null) == DialogResult.No) return false;
                }
                this.Reverse();
            }
            return true;
        }

        /// <summary>
        /// Has three outcomes: it offers to close a plan gap, offers to repair ends that meet in
        /// plan but differ in height, or returns true when the ends agree within 0.000001 in both.
        /// </summary>
        public bool testClosedPolygon()
        {
            double dist = 0;
            if (VertexList.Count > 1)
            {
                dist = GeoTool.Get().PointDistance(this.GetFirstVertex(), this.GetLastVertex());
            }
            else
            {
                // With fewer than two vertices there are no ends to compare, so it returns false
                // without asking.
                return false;
            }

            if (dist > 0.000001)
            {
                // The message includes the measured gap, formatted through garvotorFormat. A Yes
                // answer closes the line with Close3D and returns true; No returns false and
                // leaves the line unchanged.
                if (garvotorMessageBox.ShowMessage(L.torvaRelFunctions_GarvotorGeoPolygon + Environment.NewLine + garvotorFormat.format(dist, 16) + L.torvaRelFunctions_testClosed + Environment.NewLine + L.torvaRelFunctions_askToClose, null) == DialogResult.Yes)
                {
                    this.Close3D();
                    return true;
                }
                return false;
            }

            // This is reached only when the ends coincide in plan, so only the heights can differ
            // here.
            if (Math.Abs(GetFirstVertex().Z - GetLastVertex().Z) > 0.000001)
            {
                if (garvotorMessageBox.ShowMessage(L.IsClosedPolygonAndHasDifferentZHeight + Environment.NewLine + L.AskToFix, null) == DialogResult.Yes)
                {
                    return this.repair3DUnclosed();
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unlike IsClosed, this needs only two vertices and compares the ends in 3D.
        /// </summary>
        public bool IsClosed3D()
        {
            if (VertexList.Count > 1)
            {
                if (GeoTool.Get().PointDistance3D(GetFirstVertex(), GetLastVertex()) < 0.000001)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Appends a closing vertex built by CreateVertex from the first vertex when the ends
        /// differ in plan by more than 0.000001. Ends that meet in plan but differ in height are
        /// left alone, unlike Close3D.
        /// </summary>
        public void Close()
        {
            if (VertexList.Count > 1)
            {
                if (GeoTool.Get().PointDistance(GetFirstVertex(), GetLastVertex()) > 0.000001)
                {
                    VertexList.Add(CreateVertex((CommonDataNamedPoint)GetFirstVertex()));
                }
            }
        }

        /// <summary>
        /// Same test as Close, but the closing vertex comes from CopyVertex instead of
        /// CreateVertex.
        /// </summary>
        public void CloseByCoordCopy()
        {
            if (VertexList.Count > 1)
            {
                if (GeoTool.Get().PointDistance(GetFirstVertex(), GetLastVertex()) > 0.000001)
                {
                    VertexList.Add(CopyVertex(GetFirstVertex()));
                }
            }
        }

        /// <summary>
        /// Returns false for fewer than three vertices. A gap larger than threshold gets a new copy
        /// of the first vertex. A smaller gap instead moves the last vertex onto the first with
        /// SetCoord3D, so no vertex is added. With the default 0.001, a gap of 0.0005 snaps the
        /// last vertex and a gap of 0.002 adds one. It returns true in both cases.
        /// </summary>
        public bool CloseWithThreshold(double threshold = 0.001)
        {
            if (VertexList.Count < 3)
            {
                return false;
            }
            if(GetFirstVertex().DistanceTo(GetLastVertex())>threshold)
            {
                VertexList.Add(CopyVertex(GetFirstVertex()));
            }
            else
            {
                GetLastVertex().SetCoord3D(GetFirstVertex());
            }
            return true;
        }


        /// <summary>
        /// Compares the ends in 3D, so ends that differ only in height still get a new closing
        /// vertex copied from the first.
        /// </summary>
        public void Close3D()
        {
            if (VertexList.Count > 1)
            {
                if (GeoTool.Get().PointDistance3D(GetFirstVertex(), GetLastVertex()) > 0.000001)
                {
                    VertexList.Add(CreateVertex((CommonDataNamedPoint)GetFirstVertex()));
                }
            }
        }

        /// <summary>
        /// Only Z is changed, and only at one end. Lines with fewer than four vertices are returned
        /// unchanged as true.
        /// </summary>
        public bool repair3DUnclosed()
        {
            if (VertexList.Count < 4) return true;

            var d1 = Math.Abs(VertexList[0].Z - VertexList[1].Z);
            var lastIndex = VertexList.Count - 1;
            var d2 = Math.Abs(VertexList[lastIndex].Z - VertexList[lastIndex - 1].Z);

            // The end whose own segment has the larger height jump takes the other end's Z.
            // Example: Z values 10,10 at the start and 10,12 at the end give d1 = 0 and d2 = 2, so
            // the last Z becomes 10. On a tie the first vertex takes the last one's Z.
            if (d1 < d2) VertexList[lastIndex].Z = VertexList[0].Z;
            else VertexList[0].Z = VertexList[lastIndex].Z;

            return true;
        }

        /// <summary>
        /// Scans every consecutive pair of vertices and counts only segments for which
        /// CheckPointOnLineDistance reports MeetAbsolute, keeping the smallest distance. A strict
        /// comparison means the first of two equally close segments wins. With fewer than two
        /// vertices, or no qualifying segment, it returns false with both outputs null.
        /// </summary>
        public bool GetClosestSegment(InterfacePointBase onPoint, out CommonDataLineVertex va, out CommonDataLineVertex ve)
        {
            bool retvalue = false;
            va = ve = null;
            double minDist = double.MaxValue;
            double d = 0;
            GeoPoint iPP = new GeoPoint();
            for (int i = 1; i < vertexList.Count; i++)
            {
                CommonDataLineVertex clp1 = vertexList[i - 1];
                CommonDataLineVertex clp2 = vertexList[i];

                GeoTool.MeetPointDef b = GeoTool.Get().CheckPointOnLineDistance(clp1, clp2, onPoint, ref iPP, out d);
                if (b == GeoTool.MeetPointDef.MeetAbsolute)
                {
                    if (d < minDist)
                    {
                        minDist = d;
                        va = clp1;
                        ve = clp2;
                        retvalue = true;
                    }
                }
            }
            return retvalue;
        }

        /// <summary>
        /// Same search as the vertex overload but reports indices. Both indices stay -1 when
        /// nothing qualifies.
        /// </summary>
        public bool GetClosestSegment(InterfacePointBase onPoint, out int indexa, out int indexe)
        {
            bool retvalue = false;
            indexa = indexe = -1;
            double minDist = double.MaxValue;
            double d = 0;
            GeoPoint iPP = new GeoPoint();
            for (int i = 1; i < vertexList.Count; i++)
            {
                CommonDataLineVertex clp1 = vertexList[i - 1];
                CommonDataLineVertex clp2 = vertexList[i];

                GeoTool.MeetPointDef b = GeoTool.Get().CheckPointOnLineDistance(clp1, clp2, onPoint, ref iPP, out d);
                if (b == GeoTool.MeetPointDef.MeetAbsolute)
                {
                    if (d < minDist)
                    {
                        minDist = d;
                        indexa = i - 1;
                        indexe = i;
                        retvalue = true;
                    }
                }
            }
            return retvalue;
        }

        /// <summary>
        /// Delegates the parameter-based search to the connected curve built by
        /// CreateGeoConnectedCurve.
        /// </summary>
        public bool GetClosestSegment(double parameter, ref GeoPoint pointOnLine, out int indexa, out int indexe)
        {
            return this.CreateGeoConnectedCurve().GetClosestSegment(parameter, ref pointOnLine, out indexa, out indexe);
        }

        /// <summary>
        /// Searches all vertices with no distance limit.
        /// </summary>
        public CommonDataLineVertex GetClosestVertex(InterfacePointBase onPoint)
        {
            return GetClosestVertex(onPoint, false);
        }

        public CommonDataLineVertex GetClosestVertex(InterfacePointBase onPoint, bool onlyEndPoint)
        {
            int index;
            return GetClosestVertex(onPoint, onlyEndPoint, out index);
        }

        public CommonDataLineVertex GetClosestVertex(InterfacePointBase onPoint, bool onlyEndPoint, out int index)
        {
            return GetClosestVertex(onPoint, onlyEndPoint, double.MaxValue, out index);
        }

        /// <summary>
        /// Only vertices strictly closer than usedtol in plan can win, so with a finite tolerance
        /// the result can be null with index -1. Ties keep the earlier vertex. The ends-only branch
        /// ignores usedtol, always picks an end, and gives a tie to the last vertex.
        /// </summary>
        public CommonDataLineVertex GetClosestVertex(InterfacePointBase onPoint, bool onlyEndPoint, double usedtol, out int index)
        {
            CommonDataLineVertex retvalue = null;
            index = -1;
            double minDist = usedtol;
            if (!onlyEndPoint)
            {
                int counter = 0;
                foreach (var v in VertexList)
                {
                    double pd = GeoTool.Get().PointDistance(onPoint, v);
                    if (pd < minDist)
                    {
                        minDist = pd;
                        retvalue = v;
                        index = counter;
                    }
                    counter++;
                }
            }
            else
            {
                double minDistFirst = GeoTool.Get().PointDistance(onPoint, GetFirstVertex());
                double minDistLast = GeoTool.Get().PointDistance(onPoint, GetLastVertex());
                if (minDistFirst < minDistLast)
                {
                    retvalue = this.GetFirstVertex();
                    index = 0;
                }
                else
                {
                    retvalue = this.GetLastVertex();
                    index = this.VertexList.Count - 1;
                }
            }
            return retvalue;
        }

        /// <summary>
        /// Returns the vertex at index and the next one, wrapping to vertex 0 for the last index.
        /// An out-of-range index throws on the first read, which is caught, so both outputs stay
        /// null and the method returns false.
        /// </summary>
        public bool GetTwoVertices(int index, out CommonDataLineVertex v1, out CommonDataLineVertex v2)
        {
            v1 = v2 = null;

            try
            {
                v1 = vertexList[index];
                if (index < vertexList.Count - 1)
                {
                    v2 = vertexList[index + 1];
                }
                else
                {
                    v2 = vertexList[0];
                }
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// For a closed line it wraps around the duplicate closing vertex. Example: with A,B,C,D,A,
        /// index 0 gives D,A,B via Count-2, and index 4 gives D,A,B via vertex 1. On an open line,
        /// index 0 returns false with all outputs null. The last index on an open line returns
        /// false but still fills v1 and v2.
        /// </summary>
        public bool GetThreeVertices(int index, out CommonDataLineVertex v1, out CommonDataLineVertex v2, out CommonDataLineVertex v3)
        {
            bool retvalue = false;
            v1 = v2 = v3 = null;
            try
            {
                if (index == 0)
                {
                    if (IsClosed())
                    {
                        v1 = vertexList[vertexList.Count - 2];
                        v2 = vertexList[0];
                        v3 = vertexList[1];
                        retvalue = true;
                    }
                }
                else
                {
                    v1 = vertexList[index - 1];
                    v2 = vertexList[index];

                    if (index < vertexList.Count - 1)
                    {
                        v3 = vertexList[index + 1];
                        retvalue = true;
                    }
                    else if (IsClosed())
                    {
                        v3 = vertexList[1];
                        retvalue = true;
                    }
                }
            }
            catch
            {
                retvalue = false;
            }
            return retvalue;
        }

        /// <summary>
        /// Removes the doubled vertices. normal behaviour is to remove last vertex if more than one vertice is twice.
        ///Ex. 0,1,2,3,3,3,4,5 will be 0,1,2,3,4,5
        /// </summary>
        public bool RemoveDoubleVertices()
        {
            return this.RemoveDoubleVertices(false);
        }

        /// <summary>
        /// Tests adjacent pairs in 3D against tol. Because RemoveAt shifts later vertices, one pass
        /// can miss a pair, so the while loop repeats until a full pass removes nothing. It returns
        /// true if anything was removed. The first and last vertex of a closed line are not
        /// adjacent, so the closing vertex survives.
        /// </summary>
        public bool RemoveDoubleVertices(bool removeFirstOfAll, double tol = 0.000001)
        {
            bool retvalue = false;
            bool moreToRemove = true;
            while (moreToRemove)
            {
                moreToRemove = false;
                if (removeFirstOfAll)
                {
                    // The forward scan removes the earlier vertex of each close pair.
                    for (int i = 0; i < vertexList.Count - 1; i++)
                    {
                        if (GeoTool.Get().PointDistance3D(vertexList[i], vertexList[i + 1]) < tol)
                        {
                            vertexList.RemoveAt(i);
                            moreToRemove = true;
                            retvalue = true;
                        }
                    }
                }
                else
                {
                    // The backward scan removes the later vertex, so the first of a run of
                    // duplicates is kept.
                    for (int i = vertexList.Count - 1; i > 0; i--)
                    {
                        if (GeoTool.Get().PointDistance3D(vertexList[i], vertexList[i - 1]) < tol)
                        {
                            vertexList.RemoveAt(i);
                            moreToRemove = true;
                            retvalue = true;
                        }
                    }
                }
            }
            return retvalue;
        }

        public void ClearSegmentsByAngle()
        {
            this.ClearSegmentsByAngle(0.01, 0.001, 0.001);
        }

        /// <summary>
        /// Removes the middle vertex of three consecutive vertices when both directions agree
        /// within angleTol, both height steps are below maxDistHeight, and the middle vertex lies
        /// closer than maxDistClosestPoint to the line from the first to the third. After each
        /// removal the scan restarts from the start of the list.
        /// </summary>
        public void ClearSegmentsByAngle(double angleTol, double maxDistClosestPoint, double maxDistHeight)
        {
            GeoPoint ipoint = new GeoPoint();
            bool doMore = true;
            while (doMore)
            {
                doMore = false;
                for (int i = 2; i < vertexList.Count; i++)
                {
                    var v1 = vertexList[i - 2];
                    var v2 = vertexList[i - 1];
                    var v3 = vertexList[i];
                    // When the first or middle vertex is an arc, that triple is skipped and no arc
                    // segment is flattened.
                    if (v1.IsArc() || v2.IsArc())
                    {
                    }
                    else
                    {
                        double angle1 = GeoTool.Get().PointDirection(v1, v2);
                        double angle2 = GeoTool.Get().PointDirection(v2, v3);
                        if (Math.Abs(angle1 - angle2) < angleTol)
                        {
                            double dz1 = Math.Abs(v2.Z - v3.Z);
                            if (dz1 < maxDistHeight)
                            {

                                double dz2 = Math.Abs(v2.Z - v1.Z);
                                if (dz2 < maxDistHeight)
                                {


                                    double paramret;
                                    // Only the distance written to paramret is used; the meet
                                    // result is not checked.
                                    GeoTool.MeetPointDef res = GeoTool.Get().CheckPointOnLineDistance(v1, v3, v2, ref ipoint, out paramret);
                                    if (paramret < maxDistClosestPoint)
                                    {
                                        vertexList.RemoveAt(i - 1);
                                        doMore = true;
                                        break;
                                    }


                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sorts ascending, then removes from the highest index down so that lower indices still
        /// point at the intended vertices. Example: {1,4} removes 4 first, then 1. Every index must
        /// be within the list.
        /// </summary>
        public void deleteByIndex(HashSet<int> listToDel)
        {
            List<int> convertetList = listToDel.ToList();
            convertetList.Sort();

            for (int i = convertetList.Count - 1; i > -1; i--)
            {
                var currIndex = convertetList[i];
                vertexList.RemoveAt(currIndex);
            }
        }

        /// <summary>
        /// Returns the union of the near-pair indices and the straight-run indices, ready for
        /// deleteByIndex. With isNear false the set starts empty. A null result from
        /// GetSmoothingIndices, which happens for fewer than four vertices, simply adds nothing.
        /// </summary>
        public HashSet<int> findPointsToRemove(bool isNear = true, bool isStraight = true, double maxDist = 0.01, double maxDistLateral = 0.01, double zDist = 0, bool testZ = false)
        {
            HashSet<int> pointsByMaxDist = null;
            if (isNear)
            {
                pointsByMaxDist = this.GetNearPointIndices(maxDist, zDist, testZ);
            }
            else
            {
                pointsByMaxDist = new HashSet<int>();
            }

            if (isStraight)
            {
                var pointsByMaxDistLateral = this.GetSmoothingIndices(maxDistLateral, zDist, testZ);
                if (pointsByMaxDistLateral != null)
                {
                    foreach (var item in pointsByMaxDistLateral)
                    {
                        if (!pointsByMaxDist.Contains(item))
                        {
                            pointsByMaxDist.Add(item);
                        }
                    }
                }
            }


            return pointsByMaxDist;
        }

        /// <summary>
        /// Marks index i when vertex i lies closer than maxDist in plan to vertex i+1, so the
        /// earlier vertex of each close pair is the one marked and the last vertex is never marked.
        /// Example: with the default 0.01, vertices 0 and 1 that are 0.005 apart mark index 0. With
        /// testZ, pairs whose heights differ by more than zDist are not marked.
        /// </summary>
        public HashSet<int> GetNearPointIndices(double maxDist = 0.01, double zDist = 0, bool testZ = false)
        {
            HashSet<int> indices = new HashSet<int>();
            for (int i = 0; i < vertexList.Count - 1; i++)
            {
                double d;
                d = GeoTool.Get().PointDistance(vertexList[i], vertexList[i + 1]);
                if (d < maxDist)
                {
                    if (testZ)
                    {
                        if (Math.Abs(vertexList[i].Z - vertexList[i + 1].Z) > zDist) continue;
                    }

                    indices.Add(i);
                }
            }
            return indices;
        }

        /// <summary>
        /// Open lines give false. For closed lines the closing duplicate is dropped and Distinct
        /// removes repeated vertices by Equals before the orientation test runs.
        /// </summary>
        public bool IsCounterClockwise()
        {
            if (IsClosed())
            {
                var closedList = this.vertexList.Take(vertexList.Count - 1).Distinct().ToList();

                return closedList.IsCounterClockwise<CommonDataLineVertex>();
            }
            return false;
        }

        /// <summary>
        /// Interpolates the height expected at vertex c along the straight line from c-1 to c+1,
        /// using the plan distance fraction. Example: Z of 0 and 10 over distAC 10 with distAB 4
        /// expects 4, so a Z of 4.0005 passes when zDist is 0.001.
        /// </summary>
        private bool isStraight3d(int c, double zDist)
        {
            double distAC = GeoTool.Get().PointDistance(vertexList[c - 1], vertexList[c + 1]);
            double distAB = GeoTool.Get().PointDistance(vertexList[c - 1], vertexList[c]);
            var posZ = Math.Abs(vertexList[c - 1].Z + (vertexList[c + 1].Z - vertexList[c - 1].Z) / distAC * distAB - vertexList[c].Z);
            if (posZ < zDist) return true;
            return false;
        }

        /// <summary>
        /// Get all counterpoints of a line witch are on a sraight line 
        /// </summary>
        /// <param name="maxDist">the maximal distance which determines if it is only one line</param>
        /// <param name="zDist">the tollerance for the difference of height</param>
        /// <param name="testZ">if arc causũed insted of straigth, the height differece is cecked maybe the test goes same time better</param>
        public List<int> GetSmoothingIndices(double maxDist = 0.01, double zDist = 0, bool testZ = false)
        {
            // Returns null, not an empty list, for fewer than four vertices.
            if (vertexList.Count < 4) return null;
            HashSet<int> straightListIndices = new HashSet<int>();
            // Tests each interior vertex against its neighbours with testStraightByThreePoints,
            // plus the 3D height check when testZ is set. After a hit, i++ skips the following
            // vertex, so one straight run is marked at indices 1, 3 and so on.
            for (int i = 1; i < vertexList.Count - 1; i++)
            {

                if (GeoTool.Get().testStraightByThreePoints(vertexList[i - 1], vertexList[i], vertexList[i + 1], maxDist)
                    &&
                    (!testZ || isStraight3d(i, zDist)))
                {
                    straightListIndices.Add(i);
                    i++;
                    continue;
                }
            }
            //test closed intersection same as in for loop, only the index 0 and last or second last are put into directly
            if (IsClosed())
            {
                int c = vertexList.Count - 2;
                if (
                    GeoTool.Get().testStraightByThreePoints(vertexList[c], vertexList[0], vertexList[1], maxDist))
                {
                    straightListIndices.Add(0);
                }
            }

            // findGroups needs the indices in ascending order.
            var starightIndicesListSorted = straightListIndices.ToList();
            starightIndicesListSorted.Sort();

            //Check membership to same nearly same id -> compute first and last for every group
            List<sortGroup> groups = findGroups(ref starightIndicesListSorted);

            // DoNotAdd collects the indices that must be kept. These are taken out of the result
            // at the end.
            int currentMidIndex = 0;
            HashSet<int> DoNotAdd = new HashSet<int>();

            var startIndex = 0;
            var endIndex = 0;
            var findNextSortPointLenght = 0;
            foreach (var item in groups)
            {
                // Only groups with more than two index steps, meaning at least four consecutive
                // indices, are refined. Shorter groups keep all their marked indices.
                if (item.endIndex - item.startIndex > 2)
                {
                    startIndex = item.GetValidPrevious();
                    endIndex = item.getNewSegmentEnd(startIndex, ref findNextSortPointLenght);
                    // The midpoint index truncates. Example: start 3 and end 8 give 3 + (int)2.5 =
                    // 5.
                    currentMidIndex = startIndex + (int)((endIndex - startIndex) / 2d);
                    // If the midpoint lies farther than maxDist from the chord, it is kept and
                    // becomes the start of the next chord.
                    if (!isPointToRemove(startIndex, endIndex, currentMidIndex, maxDist))
                    {
                        DoNotAdd.Add(currentMidIndex);

                        startIndex = currentMidIndex;
                        endIndex = item.getNewSegmentEnd(startIndex, ref findNextSortPointLenght);
                        currentMidIndex = startIndex + (int)((endIndex - startIndex) / 2d);
                    }
                    // The walk continues while findNextSortPointLenght stays above 3. This value
                    // comes from getNewSegmentEnd or from the remaining distance to the group's
                    // end index.
                    while (findNextSortPointLenght > 3)
                    {

                        if (!isPointToRemove(startIndex, endIndex, currentMidIndex, maxDist))
                        {
                            //currentMidIndex is a consistent node
                            //else currentMidIndex belongs to the startingline
                            DoNotAdd.Add(currentMidIndex);

                            startIndex = currentMidIndex;
                            endIndex = item.getNewSegmentEnd(startIndex, ref findNextSortPointLenght);
                            currentMidIndex = startIndex + (int)((endIndex - startIndex) / 2d);

                        }
                        else
                        {
                            // The midpoint fits the chord, so the chord is lengthened by one
                            // vertex and the remaining length is recomputed from the group end.
                            endIndex += 1;
                            findNextSortPointLenght = item.endIndex - endIndex;
                            currentMidIndex = startIndex + (int)((endIndex - startIndex) / 2d);
                        }
                    }
                    // Any tail left after the walk is tested as one chord reaching the vertex
                    // after the group, and its midpoint is kept if it does not fit. The group's
                    // end index is then always kept.
                    if (endIndex < item.endIndex)
                    {
                        startIndex = endIndex;
                        endIndex = item.endIndex + 1;
                        currentMidIndex = startIndex + (int)((endIndex - startIndex) / 2d);
                        if (isPointToRemove(startIndex, item.endIndex + 1, currentMidIndex, maxDist))
                        {
                        }
                        else
                        {
                            DoNotAdd.Add(currentMidIndex);
                        }
                    }
                    //add the last point to be consistent
                    DoNotAdd.Add(item.endIndex);
                }
            }

            // The result is read from a HashSet, so its order is not guaranteed. deleteByIndex
            // sorts it before removing.
            foreach (var item in DoNotAdd)
            {
                straightListIndices.Remove(item);
            }

            return straightListIndices.ToList();
        }

        /// <summary>
        /// Returns true when the vertex at midIndex lies within maxDist, inclusive, of the line
        /// from start to end, using the distance from CheckPointOnLineDistance whatever meet result
        /// it reports. All three indices must be valid.
        /// </summary>
        public bool isPointToRemove(int start, int end, int midIndex, double maxDist)
        {
            var startpoint = vertexList[start];
            var endpoint = vertexList[end];
            var testpoint = vertexList[midIndex];
            GeoPoint outResult = new GeoPoint();
            double distance;
            var furtherResult = GeoTool.Get().CheckPointOnLineDistance(startpoint, endpoint, testpoint, ref outResult, out distance);
            if (distance <= maxDist)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Splits the sorted indices into runs of consecutive integers and records each run's first
        /// and last value. Example: [0,1,2,5,7,8] gives groups (0,2) and (7,8), and the lone 5
        /// forms no group. Fewer than two indices give an empty list.
        /// </summary>
        private List<sortGroup> findGroups(ref List<int> straighIndices)
        {
            List<sortGroup> retList = new List<sortGroup>();
            bool findingStart = false;
            sortGroup currentSortGroup = null;
            for (int i = 1; i < straighIndices.Count; i++)
            {
                if (!findingStart)
                {
                    if (straighIndices[i] - 1 == straighIndices[i - 1])
                    {
                        findingStart = true;
                        currentSortGroup = new sortGroup();
                        currentSortGroup.startIndex = straighIndices[i - 1];
                    }
                }
                if (findingStart)
                {
                    if (straighIndices[i] - 1 != straighIndices[i - 1])
                    {
                        findingStart = false;
                        currentSortGroup.endIndex = straighIndices[i - 1];
                        retList.Add(currentSortGroup);
                    }
                }
            }
            // A run that continues to the end of the list is closed here with the final index.
            if (findingStart)
            {
                currentSortGroup.endIndex = straighIndices[straighIndices.Count - 1];
                retList.Add(currentSortGroup);
            }
            return retList;
        }

        /// <summary>
        /// Delegates removal to the parent line group. Without a parent, the assert fires in debug
        /// builds; in builds without DEBUG the assert is omitted and the method just returns.
        /// </summary>
        public void RemoveLine()
        {
            var lineGroup = this.ParentLinegroup;
            if (lineGroup == null)
            {
                Debug.Assert(false);
                return;
            }
            lineGroup.RemoveLine(this);
        }

        /// <summary>
        /// These are plain auto-properties stored apart from the vertex list, so editing vertices
        /// does not update them.
        /// </summary>
        public InterfacePointBase StartPoint { get; set; }
        public InterfacePointBase EndPoint { get; set; }
        public InterfacePointBase CenterPoint { get; set; }
        public InterfacePointBase MidPoint { get; set; }
        /// <summary>
        /// Looks at the vertex radii, not at the Radius property below. Any non-zero value,
        /// negative included, counts.
        /// </summary>
        public bool HasRadius()
        {
            foreach (var seg in VertexList)
            {
                if (Math.Abs(seg.Radius) > 0) return true;
            }
            return false;
        }
        public double Radius { get; set; }
        #region INTERFACE CurveComplex

        public void Clear()
        {
            this.VertexList.Clear();
        }

        /// <summary>
        /// Counts segments as vertices minus one, so an empty line gives -1.
        /// </summary>
        public int GetCurveCount()
        {
            return this.VertexList.Count - 1;
        }

        public void Add(InterfaceCurveBase curve)
        {
        }

        public InterfaceCurveBase GetCurveAt(int index)
        {
            return null;
        }

        public void Remove(InterfaceCurveBase curve)
        {
        }

        public void RemoveAt(int index)
        {
        }

        #endregion

        #region INTERFACE PropertyData
        /// <summary>
        /// Builds a new property set on every call and fills it through AddPropertyData.
        /// </summary>
        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            graphicInteractivePropertyData propdata = new graphicInteractivePropertyData();
            AddPropertyData(propdata);
            return propdata;
        }
        /// <summary>
        /// Adds one group named NamedLine that is bound to the object from CreatePropertyDataBase.
        /// Each vertex then adds its own entries under 1-based labels, Point 1, Point 2 and so on.
        /// </summary>
        public void AddPropertyData(graphicInteractivePropertyData propdata)
        {
            graphicInteractivePropertyGroup propjobgroup = new graphicInteractivePropertyGroup();
            propjobgroup.Name = "NamedLine";
            propdata.AddGroup(propjobgroup);

            propjobgroup.SelectedObject = CreatePropertyDataBase();

            int vertexCounter = 1;
            foreach (CommonDataLineVertex vertex in vertexList)
            {
                string name = "Point " + vertexCounter.ToString();
                vertex.AddPropertyData(propdata, name);
                vertexCounter++;
            }
        }
        /// <summary>
        /// Virtual, so a derived line can supply its own property object to the group built in
        /// AddPropertyData.
        /// </summary>
        public virtual graphicInteractivePropertyDataBase CreatePropertyDataBase()
        {
            return new PropertyData(this);
        }
        #endregion
    }
}
