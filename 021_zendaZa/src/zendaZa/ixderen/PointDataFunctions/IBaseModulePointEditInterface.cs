/*
 * Point-editing operations a module offers: adding, moving, recoding, selecting and removing
 * points, each reporting success as a bool. It also exposes point-number queries.
 */
using System.Collections.Generic;
using GeometrieManager;
using torvaRel;
using solsaBex;

namespace zendaZa.ixderen.PointDataFunctions
{
    public interface IBaseModulePointEditInterface
    {
        bool AddNewPoint(double xc, double yc, double zc, string name, string code);

        bool ChangeBasePointCoord(InterfacePointBase originalpoint, double xc, double yc, double zc);

        bool ChangeBasePointCode(InterfacePointBase originalpoint, string code);

        /// <summary>
        /// Hands back the selected point and its original, plus name and code, through out
        /// parameters; the bool result reports the outcome.
        /// </summary>
        bool SelectBasePoint(System.Type selectiontype, bool onlyOriginalPoints,
            out InterfacePointBase selpoint, out InterfacePointBase originalpoint, out string pointname, out string pointcode);

        bool SelectPointsInside(GeoToolInside inside, List<InterfacePointBase> addlist, BaseModulePointEditConnection.SelectInsideMode mode, CommonDataPointFilter filter);
        /// <summary>
        /// Reports support for the mode argument of SelectPointsInside.
        /// </summary>
        bool SelectPointsInsideHasModeSupport();

        bool ChangePointCoord(List<InterfacePointBase> pointlist, double xoffset, double yoffset, double zoffset, bool offsetZabsolute);

        bool ChangePointCode(List<InterfacePointBase> pointlist, string code);

        bool RemovePoints(List<InterfacePointBase> pointlist);

        bool EnablePointgroupSelection();

        /// <summary>
        /// The highest point number comes back as an int, while CheckPointnumberUsed takes the
        /// number as a string.
        /// </summary>
        int GetHeighestPointnumber();

        bool CheckPointnumberUsed(string number);
    }
}
