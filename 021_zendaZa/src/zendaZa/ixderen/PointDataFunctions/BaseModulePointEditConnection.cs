/*
 * Edits the current master project's point data through one shared instance reached via _Instance:
 * it adds construction points, moves or recodes one or many points, lets the user pick a point or
 * coordinate, selects points inside a region and removes points. Every edit reaches its groups
 * through projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData and
 * then asks for redraws and buffered-node or group-data refreshes. SelectPointsInside fills
 * _currentGroups, which RemovePoints later loops over, so RemovePoints removes nothing unless a
 * preceding SelectPointsInside call left at least one group in that list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using valtenia;
using GE = GeometrieManager;

using solsaBex;

using torvaRel;



using lorlaZa;

using DevExpress.XtraEditors.Calc;


using ixderen;
using ixderen.PointDataFunctions;
using caltaBex;
using fenreNo;

namespace zendaZa.ixderen.PointDataFunctions
{
    /// <summary>
    /// Implements IBaseModulePointEditInterface; callers get the single instance through _Instance
    /// because the constructor is private.
    /// </summary>
    public class BaseModulePointEditConnection : IBaseModulePointEditInterface
    {

        //Private Singleton implementation.
        //every call of BaseModulePointEditConnection._Instance will return the same global valid instance
        private BaseModulePointEditConnection()
        {
        }

        /// <summary>
        /// Created eagerly by the static initializer, so every access to _Instance returns this
        /// same object.
        /// </summary>
        private static BaseModulePointEditConnection _instance = new BaseModulePointEditConnection();

        public static IBaseModulePointEditInterface _Instance
        {
            get { return _instance; }
        }


        #region IBaseModulePointEditInterface Member

        /// <summary>
        /// Returns false after showing a message when the construction group already holds a point
        /// at the same X/Y position, because FindPoint2D ignores Z; otherwise it adds the point
        /// with a number check and redraws the group.
        /// </summary>
        public bool AddNewPoint(double xc, double yc, double zc, string name, string code)
        {
            CommonDataNamedPointGroupInternal group = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.ConstructionPointGroup;
            if (null != group.FindPoint2D(xc, yc))
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Construction-Point", "Point id already in use!",
                    IconTypes.Information, null);
                return false;
            }

            CommonDataNamedPoint newPoint = group.AddNewPointWithPointnumberCheck(name, xc, yc, zc, code);
            group.GetDrawDataBuffer().Redraw();

            return true;
        }

        /// <summary>
        /// Moves originalpoint to (xc, yc, zc); if a copy of it sits in another group, that copy is
        /// moved into the construction group. Returns false on a missing construction group or a
        /// position clash.
        /// </summary>
        public bool ChangeBasePointCoord(InterfacePointBase originalpoint, double xc, double yc, double zc)
        {

            bool hasCopyInOtherGroup = false;

            CommonDataNamedPointGroupInternal group = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.ConstructionPointGroup;
            if (group == null)
            {
                return false;
            }


            // A hit that is originalpoint itself is allowed, so a change of Z alone at the same
            // X/Y still passes this check.
            var existingPoint = group.FindPoint2D(xc, yc);
            if (null != existingPoint && !object.ReferenceEquals(existingPoint, originalpoint))
            {
                garvotorMessageBox.ShowMessage("Construction-Point", "Point id already in use!",
                    IconTypes.Information, null);
                return false;
            }

            // Linked object states are captured before the coordinates change and applied after,
            // so objects linked to the point follow the new position.
            graphicInteractiveLinkedObjects links = new graphicInteractiveLinkedObjects();
            links.AddLinkedObjectStates(originalpoint);
            originalpoint.X = xc;
            originalpoint.Y = yc;
            originalpoint.Z = zc;
            links.ApplyObjectStates(ApplyInteractiveObjectStateType.Apply);


            string pname = "";
            string aname = "";
            // For points that are not CommonDataNamedPoint, pname and aname stay empty, and the
            // empty pname is what DisplayBasePointData receives at the end.
            CommonDataNamedPoint cP = originalpoint as CommonDataNamedPoint;
            if (cP != null)
            {
                pname = cP.Name;
                aname = cP.Code;
            }



            //search reference in other groups
            CommonDataPointGroupBase otherGroup = null;
            CommonDataNamedPoint otherPoint = null;
            // If several other groups hold the point, the last match in PointGroupList wins and
            // only that copy is moved.
            foreach (CommonDataPointGroupBase otherGR in projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList)
            {
                if (otherGR == group)
                {
                    continue;//do not delete reference in current group
                }
                CommonDataNamedPoint oP = otherGR.FindPoint(originalpoint);
                if (null != oP)
                {
                    hasCopyInOtherGroup = true;
                    otherGroup = otherGR;
                    otherPoint = oP;

                }
            }


            if (hasCopyInOtherGroup)
            {



                // This check runs after originalpoint has already been moved to (xc, yc).
                if (null != group.FindPoint2D(xc, yc))
                {

                    fenreNo.Message.ShowMessageBox("Construction-Point", "Point id already in use!", IconTypes.Information);
                    return false;
                }
                //point is also insert in construction group
                //find the highest no. (if no name given)
                string newname = (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetHeighestPointnumber() + 1).ToString();

                if (otherPoint != null)
                {
                    newname = otherPoint.Name;
                }

                //check if no. is used
                if (otherPoint == null && projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.IsPointnumberUsed(newname))
                {
                    fenreNo.Message.ShowMessageBox("Point id " + newname + " already in use!", "Point id already in use!", IconTypes.Information);
                    return false;
                }



                // The copy leaves its group and a new construction point is made with
                // originalpoint's new coordinates and its code.
                otherGroup.RemovePoint(otherPoint);
                CommonDataNamedPoint newPoint = group.AddNewPointWithPointnumberCheck(newname, originalpoint.X, originalpoint.Y, originalpoint.Z, aname);

            }

            // Point links are refreshed before the group redraw and full graphic refresh, then the
            // edit UI shows the moved point.
            bool ret = projectManagermentInterface._Instance.CallRefreshPointLinks(null);

            group.GetDrawDataBuffer().Redraw();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            baseModulePointEditUI._Instance.DisplayBasePointData(pname, originalpoint);
            return true;
        }

        /// <summary>
        /// Only a CommonDataNamedPoint that has a ParentGroup gets the new code and a redraw; any
        /// other input is left unchanged, yet true is still returned.
        /// </summary>
        public bool ChangeBasePointCode(InterfacePointBase originalpoint, string code)
        {
            CommonDataNamedPoint cP = originalpoint as CommonDataNamedPoint;
            if (cP != null)
            {
                if (cP.ParentGroup != null)
                {
                    cP.Code = code;
                    cP.ParentGroup.GetDrawDataBuffer().Redraw();
                    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                }
            }
            return true;
        }

        /// <summary>
        /// Wraps the pick in an interactive context that is closed again whatever the pick
        /// returned.
        /// </summary>
        public bool SelectBasePoint(Type selectiontype, bool onlyOriginalPoints, out InterfacePointBase selpoint, out InterfacePointBase originalpoint, out string pointname, out string pointcode)
        {
            graphicInteractiveContext GC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            bool ret = InternalSelectBasePoint(GC, selectiontype, onlyOriginalPoints, out selpoint, out originalpoint, out pointname, out pointcode);
            GC.CloseContext();
            return ret;
        }

        /// <summary>
        /// With onlyOriginalPoints the user can only select an object; otherwise a free coordinate
        /// is accepted too. Returns false when nothing usable was picked.
        /// </summary>
        private bool InternalSelectBasePoint(graphicInteractiveContext GC, Type selectiontype, bool onlyOriginalPoints, out InterfacePointBase selpoint, out InterfacePointBase originalpoint, out string pointname, out string pointcode)
        {
            selpoint = null;
            originalpoint = null;
            pointname = string.Empty;
            pointcode = string.Empty;
            GC.DisplayText("Pick point or point with construction-point, set any construction-point\r\n");
            GC.AddSelectionByType(selectiontype);
            InputKind returnInput = InputKind.InputNothing;
            if (onlyOriginalPoints)
            {
                returnInput = GC.SelectObject();
            }
            else
            {
                returnInput = GC.InputCoordAndSelect();
            }
            if (returnInput == InputKind.InputSelect)
            {
                // A named point fills name and code, a GeoPoint3D copy as selpoint and, only if it
                // has a ParentGroup, originalpoint.
                CommonDataNamedPoint point = GC.SelectedObject as CommonDataNamedPoint;
                if (point != null)
                {
                    _currentSelectedPoint = point;
                    pointname = point.Name;
                    pointcode = point.Code;
                    selpoint = new GE.GeoPoint3D(point);
                    if (point.ParentGroup != null)
                    {
                        originalpoint = point;
                    }
                    return true;
                }
                else
                {
                    // Any other point object yields only selpoint; name, code and originalpoint
                    // keep their empty defaults.
                    InterfacePointBase ipoint = GC.SelectedObject as InterfacePointBase;
                    if (ipoint != null)
                    {
                        _currentSelectedPoint = ipoint;
                        selpoint = new GE.GeoPoint3D(_currentSelectedPoint);
                        return true;
                    }
                }
            }
            else if (returnInput == InputKind.InputCoord)
            {
                // A free coordinate yields selpoint only and leaves _currentSelectedPoint as it
                // was.
                selpoint = new GE.GeoPoint3D(GC.SelectedCoordX, GC.SelectedCoordY, GC.SelectedCoordZ);
                return true;

            }
            return false;
        }

        /// <summary>
        /// Appends to addlist every point inside the region from the chosen groups; addlist is not
        /// cleared, so entries already in it also make the result true.
        /// </summary>
        public bool SelectPointsInside(GE.GeoToolInside inside, List<InterfacePointBase> addlist, SelectInsideMode mode, CommonDataPointFilter filter)
        {

            _currentGroups.Clear();
            // CurrentObject uses only the current point group and returns false if there is none;
            // AllObjects and ActiveObjects both take every group.
            if (mode == SelectInsideMode.CurrentObject)
            {
                CommonDataNamedPointGroupInternal workingGroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
                if (workingGroup == null)
                {
                    return false;
                }
                _currentGroups.Add(workingGroup);
            }
            else
            {
                _currentGroups.AddRange(projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList);
            }




            foreach (CommonDataNamedPointGroupInternal group in _currentGroups)
            {
                // AllObjects includes hidden groups; the other modes skip groups that are not
                // currently visible.
                if (group.GetDrawDataBuffer().GetIsCurrentVisible() || mode == SelectInsideMode.AllObjects)
                {
                    List<CommonDataNamedPoint> list = null;
                    // A null or empty filter takes the group's valid points, otherwise the
                    // filtered list.
                    if (filter == null || filter.IsEmptyFilter)
                    {
                        list = group.GetValidPointlist();
                    }
                    else
                    {
                        list = CommonDataPointFilter.PerformFilterToList(group, filter);
                    }
                    foreach (CommonDataNamedPoint point in list)
                    {
                        if (inside.CheckPointInside(point))
                        {
                            addlist.Add(point);
                        }
                    }
                }

            }

            return addlist.Count > 0;
        }

        public bool SelectPointsInsideHasModeSupport()
        {
            return true;
        }

        public enum SelectInsideMode
        {
            CurrentObject,
            AllObjects,
            ActiveObjects
        }


        /// <summary>
        /// X and Y are always shifted; Z is set or shifted, e.g. Z 10 with zoffset 2 becomes 2 when
        /// absolute and 12 when not.
        /// </summary>
        public bool ChangePointCoord(List<InterfacePointBase> pointlist, double xoffset, double yoffset, double zoffset, bool offsetZabsolute)
        {
            foreach (InterfacePointBase point in pointlist)
            {
                point.X += xoffset;
                point.Y += yoffset;
                if (offsetZabsolute)
                {
                    point.Z = zoffset;
                }
                else
                {
                    point.Z += zoffset;
                }

            }


            // Point links are refreshed before the current group data is reloaded and all groups
            // redrawn.
            bool flag = projectManagermentInterface._Instance.CallRefreshPointLinks(null);

            projectManagermentUI._Instance.CallReloadCurrentGroupdata();
            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.RedrawAll();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();


            return true;
        }

        public bool ChangePointCode(List<InterfacePointBase> pointlist, string code)
        {
            foreach (InterfacePointBase point in pointlist)
            {
                // Entries that are not CommonDataNamedPoint are skipped silently.
                CommonDataNamedPoint cP = point as CommonDataNamedPoint;
                if (cP != null)
                {
                    cP.Code = code;
                }
            }


            projectManagermentUI._Instance.CallReloadCurrentGroupdata();
            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.RedrawAll();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            return true;
        }

        /// <summary>
        /// Each entry must be a CommonDataNamedPoint because the inner foreach casts it; removal
        /// goes through InternalData, once per group in _currentGroups.
        /// </summary>
        public bool RemovePoints(List<InterfacePointBase> pointlist)
        {

            foreach (CommonDataNamedPointGroupInternal group in _currentGroups)
            {
                foreach (CommonDataNamedPoint point in pointlist)
                {
                    projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.RemovePoint(point);
                }
            }


            projectManagermentUI._Instance.CallReloadCurrentGroupdata();
            return true;
        }


        /// <summary>
        /// Set by InternalSelectBasePoint on each picked point.
        /// </summary>
        private InterfacePointBase _currentSelectedPoint = null;
        /// <summary>
        /// Shared state: filled by SelectPointsInside and read by RemovePoints.
        /// </summary>
        private List<CommonDataPointGroupBase> _currentGroups = new List<CommonDataPointGroupBase>();

        public bool EnablePointgroupSelection()
        {
            return true;
        }

        /// <summary>
        /// Uses the current module's numbering when a module is active; otherwise asks
        /// baseModuleInterface, whose bool result is ignored and the out value returned.
        /// </summary>
        public int GetHeighestPointnumber()
        {
            CommonDataNamedPointGroupInternal group = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.ConstructionPointGroup;
            int hno = 0;
            if (projectManagermentInterface._Instance.CurrentModule != null && projectManagermentInterface._Instance.CurrentModuleState == projectManagermentInterface.CurrentModuleStateDefinition.CurrentModule)
            {
                projectManagermentInterface._Instance.CurrentModule.GetHeighestPointnumber(group, out hno);
                return hno;
            }
            else
            {
                bool ret = baseModuleInterface._Instance.GetHeighestPointnumber(group, out hno);
            }
            return hno;
        }

        public bool CheckPointnumberUsed(string number)
        {
            return baseModuleInterface._Instance.IsPointnumberUsed(number);
        }

        #endregion

    }
}
