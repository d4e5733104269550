/*
 * Undo step for a point group in the current master project's point source. Creation is undone by
 * removing the group, and an edit by copying the stored group data onto the live group with the
 * same GUID. A removal is undone by adding the stored group back, with a prompt first when a group
 * of the same name exists. After a restore, the group's tree node gets the isVisible value. The
 * refresh redraws everything only when InstantRedraw is set.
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
    public class PointgroupUndoItem : BaseUndoItem
    {
        /// <summary>
        /// Visibility given to the restored group's node in UndoRemove; true by default.
        /// </summary>
        public bool isVisible = true;

        public PointgroupUndoItem(CommonDataPointGroupBase group, string comment, UndoAction action = UndoAction.created) : base(group, comment, action)
        {
        }

        public override List<Type> GetToolTypes()
        {
            return new List<Type> { typeof(ixderenUndoTool), typeof(garvotor_pointUndoTool) };
        }

        /// <summary>
        /// Removes the group with the same true flag that is used when an existing group is
        /// overwritten in UndoRemove.
        /// </summary>
        public override bool UndoCreate()
        {
            var g = InternalUndoObject as CommonDataPointGroupBase;
            if (g != null)
            {
                projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.RemovePointGroup(g, true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false if the stored object is not a group or if no live group has its GUID.
        /// </summary>
        public override bool UndoEdit()
        {
            CommonDataPointGroupBase g = InternalUndoObject as CommonDataPointGroupBase;
            if (g != null)
            {
                var newgroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetPointgroupByGuid(g.IF_GetGuid());
                if (newgroup != null)
                {
                    CommonDataPointGroupBase.CopyObjectDataFromTo(g, newgroup);
                    return true;
                }
            }

            return false;
        }

        public override bool UndoRemove()
        {
            CommonDataPointGroupBase g = InternalUndoObject as CommonDataPointGroupBase;
            if (g != null)
            {
                // Conflicts are found by GroupName. No returns false; Yes removes the existing
                // group before the stored one is added.
                var existingGroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetPointgroupByName(g.GroupName);
                if (existingGroup != null)
                {
                    var result = garvotorMessageBox.ShowMessage("Die Punktgruppe \"" + g.GroupName + "\" existiert bereits.\nSoll Sie überschrieben werden?", "Punktgruppe überschreiben?", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage);
                    if (result == DialogResult.Yes)
                    {
                        projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.RemovePointGroup(existingGroup, true);
                    }
                    else
                    {
                        return false;
                    }
                }

                projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.AddPointGroup(g);

                // Visibility is set only if the group's node exists after the add.
                var node = baseModuleInterface._Instance.GetPointgroupNode(g);
                if (node != null)
                {
                    node.IsVisible = isVisible;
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
            // One-shot: the full redraw clears InstantRedraw, so later refreshes skip it.
            if (InstantRedraw == true)
            {
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
                InstantRedraw = false;
            }
        }
    }
}
