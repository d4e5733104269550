/*
 * Embedded tool for a triangulation context. Its context is set and read through
 * IF_SetCalculationContext and IF_GetCalculationContext. It declares the same triangle and vertex
 * notifications as the context, plus neighbour-triangle add and remove.
 */
using valtenia.VectorGeometry;

namespace solsaBex
{
    public interface isl_interface_triangulationCalculationContextEmbeddedTool
    {
        void IF_SetCalculationContext(isl_interface_triangulationCalculationContext context);

        isl_interface_triangulationCalculationContext IF_GetCalculationContext();

        void IF_RemoveNeighbourTriangle(garvotor_interface_triangulationNeighbourToolTriangle tri);

        void IF_AddNeighbourTriangle(garvotor_interface_triangulationNeighbourToolTriangle tri);

        void IF_RemoveTriangle(Triangle tri);

        void IF_AddTriangle(Triangle tri);

        void IF_ChangeTriangle(Triangle tri);

        void IF_RemoveVertex(Point point);

        void IF_AddVertex(Point point);

        void IF_ChangeVertex(Point point);
    }
}
