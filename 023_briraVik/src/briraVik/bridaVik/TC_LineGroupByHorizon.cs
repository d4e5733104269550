/*
 * Turns a horizon's triangulation edges into named lines appended to a caller-supplied line group.
 * CreateLineGroupFromAllEdges walks the neighbour edge list and makes one two-point line per used
 * edge, named by whether the edge came from a user edge and by its hull kind.
 * CreateLineGroupFromBreakLines walks the constrained edge list twice, hull edges first and then
 * simple edges, building each line through addEdge. Both methods catch any exception, return its
 * message in mssg and return false; lines added before the failure stay in destGroup.
 */
using System;
using bridaVik.DataStructures;
using zalroRia;
using torvaRel;
using valtenia.VectorGeometry;
using solsaBex;

namespace briraVik.bridaVik
{
    public static class TC_LineGroupByHorizon
    {
        public static bool CreateLineGroupFromAllEdges(dgmHorizon localHorizon, ref CommonDataLineGroupInternal destGroup, out string mssg)
        {
            mssg = "";
            try
            {
            TriangulationNeighbourTool neighbourTool = localHorizon.InternalTriangulation.InternalCalculationData.NeighbourTool;
            // One counter serves every name prefix. Numbers are unique within a call, but each
            // prefix shows gaps, for example Non-Constrained1, Constr-Lower2, Non-Constrained3.
            int localCnt = 1;
            foreach (TriangulationNeighbourTool.NeighbourEdge neighbour in neighbourTool.ListOfNeighbourEdges)
            {
                // Edges not flagged as used are skipped and do not consume a number.
                if (!neighbour.IsUsedEdge) continue;

                CommonDataNamedLine tempLine = new CommonDataNamedLine();
                if (neighbour.OriginalUserEdge == null)
                    tempLine.Name = @"Non-Constrained" + localCnt.ToString();
                else
                {
                    // The outer-hull test comes first, so an edge that reports both hull kinds is
                    // named Constr-Lower.
                    if (neighbour.OriginalUserEdge.IF_IsOuterHull())
                    {
                        tempLine.Name = @"Constr-Lower" + localCnt.ToString();
                    }
                    else
                    {
                        if (neighbour.OriginalUserEdge.IF_IsInnerHull())
                        {
                            tempLine.Name = @"Constr-Upper" + localCnt.ToString();
                        }
                        else
                            tempLine.Name = @"Constrained" + localCnt.ToString();
                    }
                }
                // Each line gets exactly two points, the edge's start point followed by its end
                // point.
                CommonDataLineVertex ln1 = tempLine.AddNewPoint(neighbour.StartPoint);
                CommonDataLineVertex ln2 = tempLine.AddNewPoint(neighbour.EndPoint);
                destGroup.LineList.Add(tempLine);
                localCnt++;
            }
            }
            catch (Exception e)
            {
                mssg = e.Message;
                return false;
            }

            return true;

        }

        public static bool CreateLineGroupFromBreakLines(dgmHorizon localHorizon, ref CommonDataLineGroupInternal destGroup, out string mssg)
        {
            mssg = "";
            try
            {
            // Numbering runs on from the hull pass into the simple-edge pass. With two hull edges,
            // the first simple edge becomes number 3.
            int localCnt = 1;

            foreach (constrainedTriangulationEdge edgeltemp in localHorizon.InternalTriangulation.InternalEdgeData.internalEdgeList)
            {
                if (edgeltemp.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHull)
                {
                    // Hull edges of any other ClosedHullKind match no case, so they are neither
                    // added nor counted.
                    switch (edgeltemp.ClosedHullKind)
                    {
                        case constrainedTriangulationEdge.ClosedHullKindDefinition.OuterHull:
                            addEdge("Constr-Lower" + localHorizon.GetDisplayName() + "-" + localCnt.ToString(), edgeltemp, ref destGroup);
                            localCnt++;
                            break;
                        case constrainedTriangulationEdge.ClosedHullKindDefinition.InnerHull:
                            addEdge("Constr-Upper" + localHorizon.GetDisplayName() + "-" + localCnt.ToString(), edgeltemp, ref destGroup);
                            localCnt++;
                            break;
                    }
                }
            }
            // The second pass puts every hull line ahead of every simple-edge line in LineList,
            // whatever their order in internalEdgeList. Edges of other kinds are skipped in both
            // passes.
            foreach (constrainedTriangulationEdge edgeltemp in localHorizon.InternalTriangulation.InternalEdgeData.internalEdgeList)
            {
                if (edgeltemp.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.SimpleEdge)
                {
                    addEdge("Constrained" + localHorizon.GetDisplayName() + "-" + localCnt.ToString(), edgeltemp, ref destGroup);
                    localCnt++;
                }
            }
            }
            catch (Exception e)
            {
                mssg = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds one named line with a point for each vertex, in VertexList order, and appends it
        /// to the group.
        /// </summary>
        private static void addEdge(string name, constrainedTriangulationEdge edgeObj, ref CommonDataLineGroupInternal destGroup)
        {
            CommonDataNamedLine tempLine = new CommonDataNamedLine();
            tempLine.Name = name;
            foreach (constrainedTriangulationVertex verttemp in edgeObj.VertexList)
            {
                CommonDataLineVertex ln1 = tempLine.AddNewPoint(verttemp);
            }
            destGroup.LineList.Add(tempLine);
        }
    }
}
