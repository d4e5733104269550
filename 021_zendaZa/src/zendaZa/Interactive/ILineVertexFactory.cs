/*
 * Creates line vertices from a point, from raw coordinates or with no input. The radius defaults
 * to 0 in the first two overloads.
 */
using torvaRel;
using solsaBex;

namespace zendaZa.Interactive
{
    public interface ILineVertexFactory
    {
        CommonDataLineVertex CreateVertex(InterfacePointBase p, double radius = 0d);
        CommonDataLineVertex CreateVertex(double x, double y, double z, double radius = 0d);
        CommonDataLineVertex CreateVertex();
    }
}
