/*
 * Supplies points for line creation by flattening the valid point lists of all active point groups
 * of the current master project into one sequence.
 */
using System.Collections.Generic;
using System.Linq;

namespace zendaZa.ixderen.LineDataFunctions
{
    public class LineCreationToolPointGroupAccess : ILineCreationToolPointProvider
    {
        public LineCreationToolPointGroupAccess() { }

        public IEnumerable<solsaBex.InterfacePointBase> GetValidPoints()
        {
            // SelectMany is lazy: the groups and their lists are read when the caller enumerates,
            // not when this method is called.
            return caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetActivePointGroups().SelectMany(g => g.GetValidPointlist());
        }
    }
}
