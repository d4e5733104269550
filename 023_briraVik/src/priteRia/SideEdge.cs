/*
 * Pairs a vertex list with a label that ToString returns. The list is kept by reference, so
 * InternalList is a read-only view that reflects later changes made through the original list.
 */
using torvaRel;
using zalroRia;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace priteRia
{
    public class SideEdge
    {
        List<constrainedTriangulationVertex> internalList;
        string typ = "";

        public SideEdge(List<constrainedTriangulationVertex> pointList, string comment)
        {
            internalList = pointList;
            typ = comment;
        }

        public ReadOnlyCollection<constrainedTriangulationVertex> InternalList
        {
            get  {return internalList.AsReadOnly();}
        }

        public override string ToString()
        {
            return typ;
        }
    }
}
