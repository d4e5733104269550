/*
 * Finds the triangle under a 2D point and that point's height, using a FastTriangleCutAtPointTool
 * built over a triangulation's complete triangle list. Recently hit triangles are kept in a short
 * list and tried newest-first, so a query near a previous result can skip the full search.
 * SetInternalTriangulation, or the container constructor, must run before PerformCutAPoint,
 * because the default constructor leaves the search data unset.
 */
using System;
using System.Collections.Generic;
using GeometrieManager;
using solsaBex;
using valtenia.VectorGeometry;
using solvino.evmeTro;

namespace zalroRia;

public class TriangulationToolCutAtPoint
{
    private TriangulationContainer InternalTriangulation;
    private FastTriangleCutAtPointTool SearchData;
    private GeoExtents SearchExtents;
    public Triangle LastResultTriangle = null;
    public List<Triangle> ResultTriangleList = new List<Triangle>();

    public TriangulationToolCutAtPoint()
    {
    }

    /// <summary>
    /// The search extents cover every point, widened by 1.0.
    /// </summary>
    public TriangulationToolCutAtPoint(TriangulationContainer tricon)
    {
        SearchExtents = new GeoExtents();
        foreach (TriangulationPoint pt in tricon.PointList)
        {
            SearchExtents.ExtendByPoint(pt);
        }

        SearchExtents.ExtendByOffset(1.0);
        SetInternalTriangulation(tricon, SearchExtents, 2000);
    }

    /// <summary>
    /// Moves tri to the end and drops the oldest entry while more than ten are held, so the list
    /// never exceeds eleven. For example, at 11 entries a new triangle first removes index 0 and is
    /// then appended, giving 11 again.
    /// </summary>
    public void PushLastTriangle(Triangle tri)
    {
        if (ResultTriangleList.Contains(tri) == true)
        {
            bool res = ResultTriangleList.Remove(tri);
        }

        if (ResultTriangleList.Count > 10)
        {
            ResultTriangleList.RemoveAt(0);
        }

        ResultTriangleList.Add(tri);
    }

    public void SetInternalTriangulation(TriangulationContainer tricon, GeoExtents extents, int segcount)
    {
        InternalTriangulation = tricon;
        // The cache is emptied because its triangles belong to the previous triangulation.
        ResultTriangleList.Clear();
        SearchData = new FastTriangleCutAtPointTool();
        var alltri = InternalTriangulation.GetCompleteTriangleList();
        SearchData.CreateSearchData(alltri, extents);
    }

    public bool PerformCutAPoint(InterfacePointBase cutpoint, out double zheight)
    {
        bool res = false;
        zheight = 0.0;
        if (ResultTriangleList.Count > 0)
        {
            // A cache hit returns at once and does not reorder the list.
            for (int i = ResultTriangleList.Count - 1; i >= 0; i--)
            {
                bool assres = SearchData.PerformCutAPoint(ResultTriangleList[i], cutpoint, out zheight);
                if (assres == true)
                {
                    LastResultTriangle = SearchData.ResultTriangle;
                    return true;
                }
            }
        }

        LastResultTriangle = null;

        // Only a hit from the full search is pushed into the cache.
        res = SearchData.PerformCutAPoint(cutpoint, out zheight);
        if (res == true)
        {
            LastResultTriangle = SearchData.ResultTriangle;
            PushLastTriangle(LastResultTriangle);
        }

        return res;
    }
}
