/*
 * Links the line creation tool to a module. One side supplies the points a new line may use; the
 * other receives the finished line.
 */
using System.Collections.Generic;
using torvaRel;
using solsaBex;

namespace zendaZa.ixderen.LineDataFunctions
{
    public interface ILineCreationToolPointProvider
    {
        IEnumerable<InterfacePointBase> GetValidPoints();
    }

    public interface ILineCreationToolModuleConnection
    {
        void AddCreationLineToModule(CommonDataNamedLine line);
    }
}
