/*
 * Undo step for one named point in the current master project's point source. A created point is
 * removed, and an edited point's stored data is copied back onto the live point found by GUID. A
 * removed point is re-added to a group found or created by name, module and key, after the user is
 * asked before a point of the same name is overwritten. The refresh reloads the point groups and
 * group data, and redraws the whole graphic only when InstantRedraw is set.
 */
using valtenia.VectorGeometry;
using torvaRel;
using solsaBex;
using caltaBex;
using jaldaVex;
using fenreNo;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ixderen.UndoFunctions
{
    public class PointUndoItem : BaseUndoItem
    {
        public PointUndoItem(CommonDataNamedPoint point, string comment, UndoAction action = UndoAction.created) : base(point, comment, action)
        {
        }

        public override List<Type> GetToolTypes()
        {
            return new List<Type> { typeof(ixderenUndoTool), typeof(garvotor_pointUndoTool) };
        }

        /// <summary>
        /// Returns false when the stored object is not a CommonDataNamedPoint.
        /// </summary>
        public override bool UndoCreate()
        {
            CommonDataNamedPoint point = InternalUndoObject as CommonDataNamedPoint;
            if (point != null)
            {
                projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.RemovePoint(point);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when no live point has the stored GUID, for example after that point was
        /// deleted.
        /// </summary>
        public override bool UndoEdit()
        {
            CommonDataNamedPoint point = InternalUndoObject as CommonDataNamedPoint;
            if (point != null)
            {
                var realpoint = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetPointByGuid(point.IF_GetGuid());
                if (realpoint != null)
                {
                    CommonDataNamedPoint.CopyObjectDataFromTo(point, realpoint);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Declining the prompt returns false with nothing changed. A point whose ParentGroup is
        /// null is not re-added, yet the method still returns true. Re-adding goes through
        /// AddNewPointWithPointnumberCheck rather than a plain add.
        /// </summary>
        public override bool UndoRemove()
        {
            CommonDataNamedPoint point = InternalUndoObject as CommonDataNamedPoint;
            if (point != null)
            {
                if (point.ParentGroup != null)
                {
                    var pgroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup(point.ParentGroup.GroupName, point.ParentGroup.GroupModule, point.ParentGroup.GroupKey);
                    var existingPoint = pgroup.GetPointByName(point.Name);
                    if (existingPoint != null)
                    {
                        var result = garvotorMessageBox.ShowMessage("Der Punkt \"" + point.Name + "\" in der Gruppe \"" + pgroup.GroupName + "\" existiert bereits.\nSoll Sie überschrieben werden?", "Punkt überschreiben?", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage);
                        if (result == DialogResult.Yes)
                        {
                            pgroup.RemovePoint(existingPoint);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    pgroup.AddNewPointWithPointnumberCheck(point);
                }

                return true;
            }

            return false;
        }

        public override void PerformCompleteRefresh()
        {
            projectManagermentUI._Instance.CallReloadPointgroup();
            PointImportTool._Instance.RefreshNodeData();
            baseModuleInterface._Instance.RefreshCompleteNodes();
            projectManagermentUI._Instance.CallReloadCurrentGroupdata();
            // InstantRedraw works as a one-shot flag: it is cleared after the full redraw, so the
            // next refresh skips it unless the flag is set again.
            if (InstantRedraw == true)
            {
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
                InstantRedraw = false;
            }
        }

        /// <summary>
        /// Redraws the parent group's buffer rather than the point on its own.
        /// </summary>
        public override void RedrawBuffer()
        {
            var point = InternalUndoObject as CommonDataNamedPoint;
            if (point != null)
            {
                point.ParentGroup.GetDrawDataBuffer().Redraw();
            }
        }
    }
}
