/*
 * Provides the point edit interface for the line-data side through one shared static instance,
 * exposed by _Instance typed as IBaseModulePointEditInterface. Callers therefore depend only on
 * the interface. CheckPointnumberUsed reports every point number as unused, so a duplicate check
 * against this object never finds a conflict.
 */
using zendaZa.ixderen.PointDataFunctions;
using System;
using System.Collections.Generic;

namespace zendaZa.ixderen.LineDataFunctions
{
    public class BaseModuleLinePointEditConnection : IBaseModulePointEditInterface
    {
        /// <summary>
        /// The public constructor still allows separate instances besides _Instance.
        /// </summary>
        public BaseModuleLinePointEditConnection()
        {}

        /// <summary>
        /// Created eagerly with the class, so every access to _Instance returns the same object.
        /// </summary>
        private static BaseModuleLinePointEditConnection _instance = new BaseModuleLinePointEditConnection();
        public static zendaZa.ixderen.PointDataFunctions.IBaseModulePointEditInterface _Instance
        {
            get => _instance;
        }

        public bool AddNewPoint(double xc, double yc, double zc, string name, string code)
        {
            throw new NotImplementedException();
        }

        public bool ChangeBasePointCoord(solsaBex.InterfacePointBase originalpoint, double xc, double yc, double zc)
        {
            throw new NotImplementedException();
        }

        public bool ChangeBasePointCode(solsaBex.InterfacePointBase originalpoint, string code)
        {
            throw new NotImplementedException();
        }

        public bool SelectBasePoint(Type selectiontype, bool onlyOriginalPoints, out solsaBex.InterfacePointBase selpoint, out solsaBex.InterfacePointBase originalpoint, out string pointname, out string pointcode)
        {
            throw new NotImplementedException();
        }

        public bool SelectPointsInside(GeometrieManager.GeoToolInside inside, List<solsaBex.InterfacePointBase> addlist, BaseModulePointEditConnection.SelectInsideMode mode, global::torvaRel.CommonDataPointFilter filter)
        {
            throw new NotImplementedException();
        }

        public bool SelectPointsInsideHasModeSupport()
        {
            throw new NotImplementedException();
        }

        public bool ChangePointCoord(List<solsaBex.InterfacePointBase> pointlist, double xoffset, double yoffset, double zoffset, bool offsetZabsolute)
        {
            throw new NotImplementedException();
        }
        public bool ChangePointCode(List<solsaBex.InterfacePointBase> pointlist, string code)
        {
            throw new NotImplementedException();
        }

        public bool RemovePoints(List<solsaBex.InterfacePointBase> pointlist)
        {
            throw new NotImplementedException();
        }

        public bool EnablePointgroupSelection()
        {
            throw new NotImplementedException();
        }

        public int GetHeighestPointnumber()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns false for any input, including null or empty numbers.
        /// </summary>
        public bool CheckPointnumberUsed(string number)
        {
            return false;
        }

    }
}
