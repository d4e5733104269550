/*
 * Collects point-editing operations as static methods that forward to one shared
 * IBaseModulePointEditInterface held in a static field. SetPointEditInterface must run before any
 * forwarding method, because each of them calls through the field and throws
 * NullReferenceException while it is null. IsPointEditNull lets callers check this first. Derived
 * edit classes call these helpers directly to select, add, change and renumber-check points.
 */
using zendaZa.ixderen.PointDataFunctions;
using System;
using System.Collections.Generic;
using GeometrieManager;
using torvaRel;
using solsaBex;
using solvino;
using caltaBex;
using fenreNo;


namespace ixderen.PointDataFunctions
{
    public abstract class baseModulePointEditBaseClass
    {

        /// <summary>
        /// Static, so one implementation is shared by every derived class and instance.
        /// </summary>
        static IBaseModulePointEditInterface PointEditInterface = null;
        static public bool IsPointEditNull
        {
            get { return PointEditInterface == null; }
        }

        /// <summary>
        /// Vereinfachte Setter-Funktion
        /// </summary>
        /// <param name="pointedit"></param>
        static public void SetPointEditInterface(IBaseModulePointEditInterface pointedit)
        {
            // Replaces any earlier implementation; passing null makes IsPointEditNull true again.
            PointEditInterface = pointedit;
        }


        /// <summary>
        /// Neuen Punkt auswählen, der im System hinterlegt wurde um ihn als Basispunkt
        /// für das einmessen zu verwenden. Das Ergebnis steht danach in den Memberndaten
        /// zur Verfügung
        /// </summary>
        /// <param name="selectiontype"></param>
        /// <param name="originalpoint"></param>
        /// <returns></returns>
        static public bool SelectBasePoint(Type selectiontype, bool onlyOriginalPoints,
            out InterfacePointBase selpoint, out InterfacePointBase originalpoint,
            out string pointname, out string pointcode)
        {
            // Success and all out values come from the registered implementation unchanged.
            return PointEditInterface.SelectBasePoint(selectiontype, onlyOriginalPoints, out selpoint, out originalpoint, out pointname, out pointcode);
        }

        static public void AddNewPoint(double xc, double yc, double zc, string name, string code, bool showMessage = true)
        {
            // The implementation's result is not returned, so callers cannot tell whether the
            // point was added.
            bool backwert = PointEditInterface.AddNewPoint(xc, yc, zc, name, code);
        }


        /// <summary>
        /// Funktion zum Ändern eines Punktes
        /// </summary>
        /// <param name="xc"></param>
        /// <param name="yc"></param>
        /// <param name="zc"></param>
        static public bool ChangeBasePointCoord(InterfacePointBase originalpoint, double xc, double yc, double zc)
        {
            // Returns the implementation's success flag; baseModulePointEdit calls this with its
            // newly calculated coordinates.
            return PointEditInterface.ChangeBasePointCoord(originalpoint, xc, yc, zc);
        }

        static public bool ChangeBasePointCode(InterfacePointBase originalpoint, string code)
        {
            return PointEditInterface.ChangeBasePointCode(originalpoint, code);
        }

        static public bool SelectPointsInside(GeoToolInside inside, List<InterfacePointBase> addlist, BaseModulePointEditConnection.SelectInsideMode mode, CommonDataPointFilter filter)
        {
            return PointEditInterface.SelectPointsInside(inside, addlist, mode, filter);
        }

        static public bool SelectPointsInsideHasModeSupport()
        {
            return PointEditInterface.SelectPointsInsideHasModeSupport();
        }

        static public bool ChangePointCoord(List<InterfacePointBase> pointlist, double xoffset, double yoffset, double zoffset, bool offsetZabsolute)
        {
            return PointEditInterface.ChangePointCoord(pointlist, xoffset, yoffset, zoffset, offsetZabsolute);
        }

        static public bool ChangePointCode(List<InterfacePointBase> pointlist, string code)
        {
            return PointEditInterface.ChangePointCode(pointlist, code);
        }

        static public bool RemovePoints(List<InterfacePointBase> pointlist)
        {
            return PointEditInterface.RemovePoints(pointlist);
        }

        static public bool EnablePointgroupSelection()
        {
            return PointEditInterface.EnablePointgroupSelection();
        }

        static public int GetHeighestPointnumber()
        {
            return PointEditInterface.GetHeighestPointnumber();   
        }

        /// <summary>
        /// Returns true when the number already exists; the derived AddNewPoint methods abort with
        /// a warning in that case.
        /// </summary>
        static public bool CheckPointnumberUsed(string number)
        {
            return PointEditInterface.CheckPointnumberUsed(number);
        }
    }
}
