/*
 * Calculation context for a triangulation. It hands out four embedded tools for neighbour search,
 * point search and triangle search on a point or a line, and accepts triangle and vertex add,
 * remove and change notifications. Batch add and change calls return a TriangleExchangeTool. The
 * embedded tool interface holds a reference back to this context, so the two are linked both ways.
 */
using valtenia.VectorGeometry;
using solsaBex;
using zalroRia;
using static zalroRia.TriangulationNeighbourTool;
using System.Collections.Generic;

namespace solsaBex
{
    public interface isl_interface_triangulationCalculationContext
    {
        TriangulationCalculationContextEmbeddedTool IF_GetEmbeddedNeighbourTool();

        TriangulationCalculationContextEmbeddedTool IF_GetEmbeddedPointSearchTool();

        TriangulationCalculationContextEmbeddedTool IF_GetEmbeddedSearchTriangleOnPointTool();

        TriangulationCalculationContextEmbeddedTool IF_GetEmbeddedSearchTriangleOnLineTool();

        /// <summary>
        /// The caller argument tells the context which embedded tool reports the neighbour-triangle
        /// removal or addition.
        /// </summary>
        void IF_CallContextRemoveNeighbourTriangle(isl_interface_triangulationCalculationContextEmbeddedTool caller, garvotor_interface_triangulationNeighbourToolTriangle tri);
        void IF_CallContextAddNeighbourTriangle(isl_interface_triangulationCalculationContextEmbeddedTool caller, garvotor_interface_triangulationNeighbourToolTriangle tri);


        void IF_RemoveTriangle(Triangle tri);

        void IF_AddTriangle(Triangle tri);

        void IF_ChangeTriangle(Triangle tri);

        void IF_RemoveVertex(Point point);

        void IF_AddVertex(Point point);

        void IF_ChangeVertex(Point point);

        /// <summary>
        /// Takes the old neighbour triangles together with the read-only list of their replacements
        /// and returns a TriangleExchangeTool.
        /// </summary>
        TriangleExchangeTool IF_CallContextPerformChange_TRIANGLES(List<NeighbourTriangle> oldtriangles, IReadOnlyList<Triangle> newtriangles);

        TriangleExchangeTool IF_CallContextPerformAdd_TRIANGLES(IReadOnlyList<Triangle> newtriangles);


        TriangleExchangeTool IF_CallContextPerformAdd_TRIANGLE(Triangle newtriangle);



    }
}
