/*
 * Holds a list of triangulation points that is visible only within the assembly.
 */
using valtenia;
using zalroRia;
using System.Collections.Generic;

namespace zendaZa
{
    public class TriPointList
    {
        internal List<TriangulationPoint> InnerList = new List<TriangulationPoint>();
    }
}
