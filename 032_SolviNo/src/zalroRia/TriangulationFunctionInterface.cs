/*
 * Static entry points that run full or partial constrained triangulation on a
 * constrainedTriangulationContainer and then refresh data derived from it. Full runs create a fast
 * triangulation tool, optionally hand it the container's neighbour tool, and count a run as
 * successful when the tool reports no error. Of the full runs, only the edge-control and outline
 * paths rebuild hull data, and only the full edge-control path recomputes areas. Single-edge runs
 * use a partial triangulation tool instead. Hull rebuilding copies the neighbour tool's hull
 * results into InternalHullData.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using drareTra;
using telneDor.Client;

namespace zalroRia;

public static class TriangulationFunctionInterface
{
    public static bool PerformTriangulation(constrainedTriangulationContainer dgm)
    {
        return PerformTriangulation(dgm, false);
    }

    /// <summary>
    /// Reads dgm.InternalCalculationData.NeighbourTool without a null check, so calculation data
    /// must already exist; hull and area data are not refreshed.
    /// </summary>
    public static bool PerformTriangulation(constrainedTriangulationContainer dgm,
        bool removeOnHull)
    {
        constrainedTriangulationFastTriangulationTool tool = new constrainedTriangulationFastTriangulationTool();
        tool.SetTriangulationData(dgm,dgm.InternalCalculationData.NeighbourTool, true);
        tool.PerformFastTriangulationWithConstraints();
        if (tool.HasError() == false)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Through the overload chain this resolves to withTriangleEdges true, calculateNew false,
    /// addHullEdges true and withRemovedEdges true.
    /// </summary>
    public static bool PerformTriangulationWithEdgeControl(constrainedTriangulationContainer dgm, bool removeOnHull)
    {
        return PerformTriangulationWithEdgeControl(dgm, removeOnHull, true, false, true);
    }

    /// <summary>
    /// Resolves to addHullEdges false and withRemovedEdges true.
    /// </summary>
    public static bool PerformTriangulationWithEdgeControl(constrainedTriangulationContainer dgm,
        bool removeOnHull, bool withTriangleEdges, bool calculateNew)
    {
        return PerformTriangulationWithEdgeControl(dgm, removeOnHull, withTriangleEdges,
            calculateNew, false);
    }

    public static bool PerformTriangulationWithEdgeControl(constrainedTriangulationContainer dgm,
        bool removeOnHull, bool withTriangleEdges, bool calculateNew,
        bool addHullEdges)
    {
        return PerformTriangulationWithEdgeControl(dgm, removeOnHull, withTriangleEdges, calculateNew,
            addHullEdges, true);
    }

    public static bool PerformTriangulationWithEdgeControl(constrainedTriangulationContainer dgm,
        bool removeOnHull,
        bool withTriangleEdges,
        bool calculateNew,
        bool addHullEdges,
        bool withRemovedEdges)
    {
        // Fewer than three input points cannot form a triangle, so the call fails before any
        // calculation data is touched.
        if (dgm.InternalPointData.internalPointList.Count < 3)
        {
            return false;
        }

        // Rebuilds calculation data after unused triangles are dropped from the groups, then
        // computes hulls, so triangulation starts from fresh neighbour data.
        if (calculateNew == true)
        {
            dgm.ClearCalculationData();
            dgm.Groups.RemoveUnusedTriangles();
            dgm.SetCalculationData();
            dgm.InternalCalculationData.NeighbourTool.CalculateHulls();
        }

        constrainedTriangulationFastTriangulationTool tool = new constrainedTriangulationFastTriangulationTool();
        // Stays null when there is no calculation data, and the tool then receives null instead of
        // a neighbour tool.
        TriangulationNeighbourTool? neightour = null;
        if (dgm.InternalCalculationData != null)
        {
            neightour = dgm.InternalCalculationData.NeighbourTool;
        }

        tool.SetTriangulationData(dgm, neightour, withTriangleEdges);
        tool.PerformFastTriangulationWithConstraints();

        if (tool.HasError() == false)
        {
            // On success the old calculation data is discarded. CalculateHullDataFromTriangulation
            // then rebuilds it from the new triangles before the areas are summed.
            dgm.REALLYClearCalculationData();
            CalculateHullDataFromTriangulation(dgm);
            CalculateAreaData(dgm);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Passes no neighbour tool and withTriangleEdges false, and leaves hull, area and calculation
    /// data untouched.
    /// </summary>
    public static bool
        PerformTriangulationOnly(constrainedTriangulationContainer dgm)
    {
        if (dgm.InternalPointData.internalPointList.Count < 3)
        {
            return false;
        }

        constrainedTriangulationFastTriangulationTool tool = new constrainedTriangulationFastTriangulationTool();
        tool.SetTriangulationData(dgm, null, false);
        tool.PerformFastTriangulationWithConstraints();
        if (tool.HasError() == false)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Same as PerformTriangulationOnly, but runs the NoChecking variant of the fast triangulation.
    /// </summary>
    public static bool
        PerformTriangulationOnlyAndNoOther(constrainedTriangulationContainer dgm)
    {
        if (dgm.InternalPointData.internalPointList.Count < 3)
        {
            return false;
        }

        constrainedTriangulationFastTriangulationTool tool = new constrainedTriangulationFastTriangulationTool();
        tool.SetTriangulationData(dgm, null, false);
        tool.PerformFastTriangulationWithConstraintsNoChecking();
        if (tool.HasError() == false)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Sums 2D and 3D areas over the used-triangle list; for example, two triangles with plan areas
    /// 3 and 5 give Area2D 8. A triangle whose IsCurrentlyUsedTriangle is false adds nothing.
    /// </summary>
    public static void CalculateAreaData(constrainedTriangulationContainer dgm)
    {
        double area2D = 0;
        double area3D = 0;
        foreach (Triangle triangle in dgm.GetUsedTriangleList())
        {
            Triangle tri = triangle;
            if (tri.IsCurrentlyUsedTriangle == true)
            {
                double a1 = tri.CalculateArea2D();
                double a2 = tri.CalculateArea3D();
                area2D = area2D + a1;
                area3D = area3D + a2;
            }
        }

        dgm.Area2D = area2D;
        dgm.Area3D = area3D;
    }

    /// <summary>
    /// The outline is captured before triangulating. Triangles outside that earlier outline hull
    /// are then removed by RemoveOutsidePolyline before the hulls are recomputed.
    /// </summary>
    public static bool PerformOnlyTriangulationWithEdgeControl(constrainedTriangulationContainer dgm)
    {
        GeoObjectPolyline outline = dgm.InternalHullData.GetOutlineHull().CreatePolyline2D();
        constrainedTriangulationFastTriangulationTool tool = new constrainedTriangulationFastTriangulationTool();
        tool.SetTriangulationData(dgm, dgm.InternalCalculationData.NeighbourTool, true);
        tool.PerformFastTriangulationWithConstraints();
        if (tool.HasError() == false)
        {
            TriangulationRepairTool.RemoveOutsidePolyline(dgm, outline);
            CalculateHullDataFromTriangulation(dgm);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Inserts one edge through a partial triangulation with both trailing flags false; no hull or
    /// area data is refreshed.
    /// </summary>
    public static bool PerformTriangulationWithOneEdge(constrainedTriangulationContainer dgm,
        constrainedTriangulationEdge edge, bool performEdgePointCheck)
    {
        constrainedTriangulationPartialTriangulationTool partialTool =
            new constrainedTriangulationPartialTriangulationTool();
        partialTool.SetTriangulationData(dgm);
        partialTool.PerformWithEdge(edge, performEdgePointCheck, false, false);
        if (partialTool.HasError() == false)
        {
            return true;
        }

        return false;
    }

    public static bool PerformTriangulationWithOneEdgeAndCalculationContext(
        constrainedTriangulationContainer dgm, constrainedTriangulationEdge edge,
        bool performEdgePointCheck)
    {
        // Makes sure calculation data exists before the partial tool reads the container.
        dgm.SetCalculationDataIfNeeded();
        constrainedTriangulationPartialTriangulationTool partialTool =
            new constrainedTriangulationPartialTriangulationTool();
        partialTool.SetTriangulationData(dgm);
        partialTool.PerformWithEdge(edge, performEdgePointCheck, false, false);
        if (partialTool.HasError() == false)
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Runs the edge insertion with the third flag true and appends the resulting new triangles to
    /// newtrianglelist. Success with no new triangles still returns true and leaves the list
    /// unchanged.
    /// </summary>
    public static bool PerformTemporaryTriangulationWithOneEdge
    (constrainedTriangulationContainer dgm, constrainedTriangulationEdge edge,
        bool performEdgePointCheck,
        List<Triangle> oldtrianglelist, List<Triangle> newtrianglelist)
    {
        constrainedTriangulationPartialTriangulationTool partialTool =
            new constrainedTriangulationPartialTriangulationTool();
        partialTool.SetTriangulationData(dgm);
        partialTool.PerformWithEdge(edge, performEdgePointCheck, true, false);
        if (partialTool.HasError() == false)
        {
            if (partialTool.NEWTriangleGroup.Count > 0)
            {
                newtrianglelist.AddRange(partialTool.NEWTriangleGroup.Triangles);
                return true;
            }
            else
            {
                return true;
            }
        }

        return false;
    }

    public static bool
        PerformTriangulationWithOneEdgeToRemove(constrainedTriangulationContainer dgm,
            constrainedTriangulationEdge edge, bool performEdgePointCheck)
    {
        constrainedTriangulationPartialTriangulationTool partialTool =
            new constrainedTriangulationPartialTriangulationTool();
        partialTool.SetTriangulationData(dgm);
        partialTool.PerformWithEdge(edge, performEdgePointCheck, false, true); //change only to remove oldtriangles
        if (partialTool.HasError() == false)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Creates calculation data, computes the hulls and classifies each one, then replaces
    /// InternalHullData.ListOfHulls with copies of the neighbour tool's hulls as 3D points. A hull
    /// kind other than Filled or Hole leaves the new hull's kind at its default. Any exception is
    /// caught and dropped, so a failure can leave ListOfHulls partly filled without telling the
    /// caller.
    /// </summary>
    public static void CalculateHullDataFromTriangulation(constrainedTriangulationContainer dgm)
    {
        try
        {
            dgm.REALLYSetCalculationData();
            dgm.InternalCalculationData.NeighbourTool.CalculateHulls();
            dgm.InternalCalculationData.NeighbourTool.PerformCheckHullKind();
            dgm.InternalHullData.ListOfHulls.Clear();
            foreach (TriangulationNeighbourTool.HullData hull in dgm.InternalCalculationData.NeighbourTool
                         .OwnHullData.ListOfHulls)
            {
                constrainedTriangulationHull chull = new constrainedTriangulationHull();
                dgm.InternalHullData.ListOfHulls.Add(chull);
                foreach (TriangulationPoint pt in hull.HullPoints)
                {
                    GeoPoint3D gpt = new GeoPoint3D(pt);
                    chull.HullVertexList.Add(gpt);
                }

                if (hull.HullKind == TriangulationNeighbourTool.HullData.HullKindDef.Filled)
                {
                    chull.HullKind = isl_interface_dgmHorizonHullDefinition.HullKindDef.Filled;
                }
                else if (hull.HullKind == TriangulationNeighbourTool.HullData.HullKindDef.Hole)
                {
                    chull.HullKind = isl_interface_dgmHorizonHullDefinition.HullKindDef.Hole;
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Uses CalculateHullsOnly, needs calculation data to exist already, and does not set hull
    /// kinds.
    /// </summary>
    public static void CalculateHullDataOnly(constrainedTriangulationContainer dgm)
    {
        dgm.InternalCalculationData.NeighbourTool.CalculateHullsOnly();
        dgm.InternalHullData.ListOfHulls.Clear();
        foreach (TriangulationNeighbourTool.HullData hull in dgm.InternalCalculationData.NeighbourTool
                     .OwnHullData.ListOfHulls)
        {
            constrainedTriangulationHull chull = new constrainedTriangulationHull();
            dgm.InternalHullData.ListOfHulls.Add(chull);
            foreach (TriangulationPoint pt in hull.HullPoints)
            {
                GeoPoint3D gpt = new GeoPoint3D(pt);
                chull.HullVertexList.Add(gpt);
            }
        }
    }

    /// <summary>
    /// As side effects, it clears and rebuilds calculation data and removes unused triangles from
    /// the groups before returning the outline polyline.
    /// </summary>
    public static GeoObjectPolyline CalculateHullPolyline(constrainedTriangulationContainer dgm)
    {
        dgm.ClearCalculationData();
        dgm.Groups.RemoveUnusedTriangles();
        dgm.SetCalculationData();
        dgm.InternalCalculationData.NeighbourTool.CalculateHulls();
        return dgm.InternalCalculationData.NeighbourTool.OwnHullData.GetOutlinePolyline();
    }
}
