/*
 * Holds four helper tools for one triangulation (neighbour, 2D point search, cut-at-point and
 * triangle search), builds them from a TriangulationContainer and keeps them in step as triangles
 * and vertices change. SetData builds the tools once per ClearCalculationData cycle, in a fixed
 * order because later tools take earlier ones. The IF_ notification methods pass each event to
 * every tool in EmbeddedToolList. The PerformChange/Add/Remove methods instead route edits through
 * a TriangleExchangeTool and update only CutAtPointTool directly. EmbeddedToolList is filled by
 * CreateEmbeddedToolList, which SetDataComplete calls last, so the notification methods reach no
 * tool before that.
 */
using System.Collections.Generic;
using valtenia;
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using drareTra;

namespace zalroRia;

public class TriangulationCalculationContext:isl_interface_triangulationCalculationContext
{
    public enum ChangeTrackingMode { None=0,Immediate=1,Transactional=2}

    /// <summary>
    /// Reset to false by ClearCalculationData and by the two-parameter SetData; nothing in this
    /// class sets it to true.
    /// </summary>
    public bool isActualForPropertyDisplay= false;
    /// <summary>
    /// Guards SetData: while true, SetData only swaps OriginalTriangulationContainer and keeps the
    /// existing tools.
    /// </summary>
    private bool CalculationDataCreated=false;
    public TriangulationContainer OriginalTriangulationContainer;
    /// <summary>
    /// Passed to the neighbour tool and the cut-at-point tool when they are created, so it must be
    /// set before SetDataComplete to take effect.
    /// </summary>
    public bool SetDataWithUnusedTriangles;
    public TriangulationNeighbourTool NeighbourTool;
    public GeoSearchTool2D PointSearchTool;
    public TriangulationToolCutAtPointNeighbourTool CutAtPointTool;
    public TriangulationSearchTool TriangleSearchTool;
    /// <summary>
    /// Targets of the IF_ notification methods, filled by CreateEmbeddedToolList in the order
    /// neighbour, point search, cut-at-point, triangle search.
    /// </summary>
    public List<TriangulationCalculationContextEmbeddedTool> EmbeddedToolList=new List<TriangulationCalculationContextEmbeddedTool>();
    public ChangeTrackingMode CurrentChangeTrackingMode = ChangeTrackingMode.Immediate;

    public TriangulationCalculationContext()
    {

    }
    /// <summary>
    /// Only drops the flags; the existing tools stay in their fields until the next SetData
    /// rebuilds them.
    /// </summary>
    public void ClearCalculationData()
    {
        CalculationDataCreated = false;
        isActualForPropertyDisplay = false;
    }
    public bool GetCalculationDataCreated()
    {
        return CalculationDataCreated;
    }

    /// <summary>
    /// Forwards a neighbour-triangle removal to every tool in EmbeddedToolList; the loop does not
    /// skip caller, so a calling tool that is in the list is notified too.
    /// </summary>
    public void IF_CallContextRemoveNeighbourTriangle(isl_interface_triangulationCalculationContextEmbeddedTool caller,
        garvotor_interface_triangulationNeighbourToolTriangle tri)
    {
        foreach (var tool in EmbeddedToolList)
        {
            tool.IF_RemoveNeighbourTriangle(tri);
        }
    }
    public void IF_CallContextAddNeighbourTriangle(isl_interface_triangulationCalculationContextEmbeddedTool caller,
        garvotor_interface_triangulationNeighbourToolTriangle tri)
    {
        foreach (var tool in EmbeddedToolList)
        {
            tool.IF_AddNeighbourTriangle(tri);
        }
    }


    /// <summary>
    /// Each plain triangle and vertex event is passed to every entry in the list, so a null entry
    /// would throw NullReferenceException.
    /// </summary>
    public void IF_RemoveTriangle(Triangle tri)
    {
        foreach (var tool in EmbeddedToolList)
        {
            tool.IF_RemoveTriangle(tri);
        }
    }

    public void IF_AddTriangle(Triangle tri)
    {
        foreach (var tool in EmbeddedToolList)
        {
            tool.IF_AddTriangle(tri);
        }
    }
    public void IF_ChangeTriangle(Triangle tri)
    {
        foreach (var tool in EmbeddedToolList)
        {
            tool.IF_ChangeTriangle(tri);
        }
    }
    public void IF_RemoveVertex(Point point)
    {
        foreach (var tool in EmbeddedToolList)
        {
            tool.IF_RemoveVertex(point);
        }
    }

    public void IF_AddVertex(Point point)
    {
        foreach (var tool in EmbeddedToolList)
        {
            tool.IF_AddVertex(point);
        }
    }
    public void IF_ChangeVertex(valtenia.VectorGeometry.Point point)
    {
        foreach (var tool in EmbeddedToolList)
        {
            tool.IF_ChangeVertex(point);
        }
    }

    /// <summary>
    /// Replaces oldtriangles by newtriangles through an exchange tool built on NeighbourTool, then
    /// mirrors the swap into CutAtPointTool only. Old entries are removed first, then each new
    /// NeighbourTriangle produced by the exchange tool is added. The other embedded tools are not
    /// updated here, and the returned tool carries the new neighbour triangles for the caller.
    /// </summary>
    public TriangulationNeighbourTool.TriangleExchangeTool IF_CallContextPerformChange_TRIANGLES(
        List<TriangulationNeighbourTool.NeighbourTriangle> oldtriangles, IReadOnlyList<Triangle> newtriangles)
    {
        TriangulationNeighbourTool.TriangleExchangeTool tool =
            new TriangulationNeighbourTool.TriangleExchangeTool(NeighbourTool, oldtriangles, newtriangles);
        foreach (TriangulationNeighbourTool.NeighbourTriangle tri in oldtriangles)
        {
            CutAtPointTool.IF_RemoveNeighbourTriangle(tri);
        }

        foreach (TriangulationNeighbourTool.NeighbourTriangle tri in tool.NeighbourTriangleListNEW)
        {
            CutAtPointTool.IF_AddNeighbourTriangle(tri);
        }

        return tool;
    }

    /// <summary>
    /// Same as the change path with an empty old list, so only additions reach CutAtPointTool.
    /// </summary>
    public TriangulationNeighbourTool.TriangleExchangeTool IF_CallContextPerformAdd_TRIANGLES(
        IReadOnlyList<Triangle> newtriangles)
    {
        List<TriangulationNeighbourTool.NeighbourTriangle> oldtriangles =
            new List<TriangulationNeighbourTool.NeighbourTriangle>();
        TriangulationNeighbourTool.TriangleExchangeTool tool =
            new TriangulationNeighbourTool.TriangleExchangeTool(NeighbourTool, oldtriangles, newtriangles);
        foreach (TriangulationNeighbourTool.NeighbourTriangle tri in tool.NeighbourTriangleListNEW)
        {
            CutAtPointTool.IF_AddNeighbourTriangle(tri);
        }

        return tool;
    }
/// <summary>
/// Wraps the single triangle in a one-element list and delegates to the list version.
/// </summary>
public TriangulationNeighbourTool.TriangleExchangeTool IF_CallContextPerformAdd_TRIANGLE(
    Triangle newtriangle)
{
    List<Triangle> newtriangles = new List<Triangle>();
    newtriangles.Add(newtriangle);
    return IF_CallContextPerformAdd_TRIANGLES(newtriangles);
}

    /// <summary>
    /// Uses the exchange-tool constructor without new triangles, so only removals are passed on to
    /// CutAtPointTool.
    /// </summary>
    public TriangulationNeighbourTool.TriangleExchangeTool IF_CallContextPerformRemove_TRIANGLES(
        List<TriangulationNeighbourTool.NeighbourTriangle> oldtriangles)
    {
        TriangulationNeighbourTool.TriangleExchangeTool tool =
            new TriangulationNeighbourTool.TriangleExchangeTool(NeighbourTool, oldtriangles);
        foreach (TriangulationNeighbourTool.NeighbourTriangle tri in oldtriangles)
        {
            CutAtPointTool.IF_RemoveNeighbourTriangle(tri);
        }

        return tool;
    }

    public TriangulationNeighbourTool.TriangleExchangeTool IF_CallContextPerformRemove_INACTIVE_TRIANGLES()
    {
        List<TriangulationNeighbourTool.NeighbourTriangle> oldtriangles =
            new List<TriangulationNeighbourTool.NeighbourTriangle>();
        // Candidates whose used flag is false are first collected into a separate list, so the
        // enumeration of NeighbourTriangleList is finished before the exchange tool receives them.
        foreach (TriangulationNeighbourTool.NeighbourTriangle tri in NeighbourTool.NeighbourTriangleList)
        {
            if (!tri.GetFlagIsUsedTriangle())
            {
                oldtriangles.Add(tri);
            }
        }

        TriangulationNeighbourTool.TriangleExchangeTool tool =
            new TriangulationNeighbourTool.TriangleExchangeTool(NeighbourTool, oldtriangles);
        foreach (TriangulationNeighbourTool.NeighbourTriangle tri in oldtriangles)
        {
            CutAtPointTool.IF_RemoveNeighbourTriangle(tri);
        }

        return tool;
    }

    /// <summary>
    /// OriginalTriangulationContainer is replaced even when the early return fires. A second call
    /// without ClearCalculationData therefore points the context at the new container while the
    /// tools still hold data built from the old one. With setDataComplete false, the existing tools
    /// are only relinked to this context.
    /// </summary>
    public void SetData(TriangulationContainer triangulation,
        bool setDataComplete = true)
    {
        OriginalTriangulationContainer = triangulation;
        if (CalculationDataCreated == true)
        {
            return;
        }

        if (setDataComplete == true)
        {
            SetDataComplete(triangulation);
        }
        else
        {
            SetDataReferenceOnly(triangulation);
        }

        CalculationDataCreated = true;
        isActualForPropertyDisplay = false;
    }
    /// <summary>
    /// Same guard as the overload above. The second container is passed on only in complete mode,
    /// and isActualForPropertyDisplay is left unchanged here.
    /// </summary>
    public void SetData(TriangulationContainer triangulation,TriangulationContainer secondExtentSource, bool setDataComplete = true)
    {
        OriginalTriangulationContainer = triangulation;
        if (CalculationDataCreated == true)
        {
            return;
        }

        if (setDataComplete == true)
        {
            SetDataComplete(triangulation,secondExtentSource);
        }
        else
        {
            SetDataReferenceOnly(triangulation);
        }

        CalculationDataCreated = true;
    }
    //IMPLEMENTATION GARVOTOR_INTERFACE_CALCULATIONCONTEXT
    public TriangulationCalculationContextEmbeddedTool IF_GetEmbeddedNeighbourTool()
    {
        return NeighbourTool;
    }

    public TriangulationCalculationContextEmbeddedTool IF_GetEmbeddedPointSearchTool()
    {
        return PointSearchTool;
    }

    /// <summary>
    /// The cut-at-point tool answers the search-triangle-on-point request, and the triangle search
    /// tool answers the on-line request.
    /// </summary>
    public TriangulationCalculationContextEmbeddedTool IF_GetEmbeddedSearchTriangleOnPointTool()
    {
        return CutAtPointTool;
    }

    public TriangulationCalculationContextEmbeddedTool IF_GetEmbeddedSearchTriangleOnLineTool()
    {
        return TriangleSearchTool;
    }

    /// <summary>
    /// True only when the container and all four tool fields are set; it does not look at
    /// EmbeddedToolList or CalculationDataCreated.
    /// </summary>
    public bool IsComplete()
    {
        if (OriginalTriangulationContainer == null)
        {
            return false;
        }

        if (NeighbourTool == null)
        {
            return false;
        }

        if (PointSearchTool == null)
        {
            return false;
        }

        if (CutAtPointTool == null)
        {
            return false;
        }

        if (TriangleSearchTool == null)
        {
            return false;
        }

        return true;
    }
    /// <summary>
    /// Each tool that is present is linked back to this context and null tools are skipped, so this
    /// can run before all four exist.
    /// </summary>
    public virtual void SetContextConnectionToEmbeddedTools()
    {
        var neighbourTool = NeighbourTool;
        if (neighbourTool != null)
            neighbourTool.IF_SetCalculationContext(this);
        PointSearchTool?.IF_SetCalculationContext(this);

        CutAtPointTool?.IF_SetCalculationContext(this);

        TriangleSearchTool?.IF_SetCalculationContext(this);
    }
    /// <summary>
    /// Adds the four fields as they stand, nulls included, so the notification methods assume all
    /// four were created first.
    /// </summary>
    public virtual void CreateEmbeddedToolList()
    {
        EmbeddedToolList.Clear();
        EmbeddedToolList.Add(NeighbourTool);
        EmbeddedToolList.Add(PointSearchTool);
        EmbeddedToolList.Add(CutAtPointTool);
        EmbeddedToolList.Add(TriangleSearchTool);
    }
    /// <summary>
    /// Keeps whatever tools are already in the fields and only relinks them; EmbeddedToolList is
    /// not rebuilt.
    /// </summary>
    public virtual void SetDataReferenceOnly(TriangulationContainer container)
    {
        OriginalTriangulationContainer = container;
        SetContextConnectionToEmbeddedTools();
    }
    /// <summary>
    /// Order matters: the neighbour tool must exist before the cut-at-point tool, which is built
    /// from it. The context links and the tool list come last so they see the new instances.
    /// </summary>
    public virtual void SetDataComplete(TriangulationContainer container,TriangulationContainer? secondExtentSource = null)
    {
        OriginalTriangulationContainer = container;
        CreateNeighbourTool();
        CreatePointSearchTool();
        CreateToolCutAtPoint();
        CreateTriangleSearchTool();
        SetContextConnectionToEmbeddedTools();
        CreateEmbeddedToolList();
    }

    /// <summary>
    /// Builds only the neighbour tool; the other tools and EmbeddedToolList keep their previous
    /// state.
    /// </summary>
    public virtual void SetNeighbourToolOnly(TriangulationContainer container)
    {
        OriginalTriangulationContainer = container;
        CreateNeighbourTool();
    }
    /// <summary>
    /// Loads OriginalTriangulationContainer, so that field must be set first, then runs
    /// CalculateHullsOnly and builds the hull insides on OwnHullData.
    /// </summary>
    public virtual void CreateNeighbourTool()
    {
        NeighbourTool = new TriangulationNeighbourTool();
        NeighbourTool.SetData(OriginalTriangulationContainer, SetDataWithUnusedTriangles);
        NeighbourTool.CalculateHullsOnly();
        NeighbourTool.OwnHullData.CreateHullInsides();
    }
    public void CreatePointSearchTool()
    {
        // Uses 2000 as segcount.
        CreatePointSearchTool(2000);
    }

    /// <summary>
    /// An existing PointSearchTool is reused, so segcount applies only on first creation. The
    /// extents cover every point and are widened by 1.0 before InitByExtents, and then every point
    /// is inserted at its X and Y.
    /// </summary>
    public virtual void CreatePointSearchTool(int segcount)
    {
        if (PointSearchTool == null)
        {
            PointSearchTool = new GeoSearchTool2D(segcount);
        }

        GeoExtents actextents = new GeoExtents();
        foreach (TriangulationPoint pt in OriginalTriangulationContainer.PointList)
        {
            actextents.ExtendByPoint(pt);
        }

        actextents.ExtendByOffset(1.0);
        PointSearchTool.InitByExtents(actextents);

        foreach (TriangulationPoint pt in OriginalTriangulationContainer.PointList)
        {
            PointSearchTool.AddObject(pt, pt.X, pt.Y);
        }
    }

    /// <summary>
    /// Grows the caller's extents object in place, so the passed instance ends up widened too. The
    /// foreach casts each point to constrainedTriangulationVertex, which throws
    /// InvalidCastException for other point types.
    /// </summary>
    public virtual void CreatePointSearchTool(GeoExtents extents, int segcount)
    {
        if (PointSearchTool == null)
        {
            PointSearchTool = new GeoSearchTool2D(segcount);
        }

        foreach (constrainedTriangulationVertex pt in OriginalTriangulationContainer.PointList)
        {
            extents.ExtendByPoint(pt);
        }

        extents.ExtendByOffset(1.0);
        PointSearchTool.InitByExtents(extents);

        foreach (constrainedTriangulationVertex pt in OriginalTriangulationContainer.PointList)
        {
            PointSearchTool.AddObject(pt, pt.X, pt.Y);
        }
    }
    public virtual void CreateToolCutAtPoint()
    {
        // Built from NeighbourTool, so CreateNeighbourTool must run first.
        CutAtPointTool = new TriangulationToolCutAtPointNeighbourTool(NeighbourTool, SetDataWithUnusedTriangles);
    }

    public virtual void CreateTriangleSearchTool()
    {
        // Receives this context itself rather than a single tool.
        TriangleSearchTool = new TriangulationSearchTool(this);
    }
}
