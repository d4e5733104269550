/*
 * Undo step for a line group in the current master project's line source. A created group is
 * removed. An edited group has its stored data copied back onto the live group with the same GUID.
 * A removed group is added back, with a prompt if a group of that name already exists. The
 * isVisible flag is then applied to the restored group's tree node.
 */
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
    public class LinegroupUndoItem : BaseUndoItem
    {
        /// <summary>
        /// Visibility to apply to the group's node after UndoRemove; true unless whoever creates
        /// the item changes it.
        /// </summary>
        public bool isVisible = true;

        public LinegroupUndoItem(CommonDataLineGroupBase group, string comment, UndoAction action = UndoAction.created) : base(group, comment, action)
        {
        }

        public override List<Type> GetToolTypes()
        {
            return new List<Type> { typeof(ixderenUndoTool), typeof(garvotor_lineUndoTool) };
        }

        /// <summary>
        /// Only a CommonDataLineGroupInternal is removed; any other group type returns false.
        /// </summary>
        public override bool UndoCreate()
        {
            var g = InternalUndoObject as CommonDataLineGroupInternal;
            if (g != null)
            {
                projectManagermentInterface._Instance.CurrentMasterProject.LineSource.RemoveLinegroup(g);
                return true;
            }
            return false;
        }

        public override bool UndoEdit()
        {
            CommonDataLineGroupBase g = InternalUndoObject as CommonDataLineGroupBase;
            if (g != null)
            {
                var existingGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByGuid(g.IF_GetGuid());
                if (existingGroup != null)
                {
                    CommonDataLineGroupBase.CopyObjectDataFromTo(g, existingGroup);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Conflicts are matched by name. Answering No returns false and changes nothing; Yes
        /// removes the existing group before the stored one is added.
        /// </summary>
        public override bool UndoRemove()
        {
            var g = InternalUndoObject as CommonDataLineGroupBase;
            if (g != null)
            {
                var existingGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetGroupByName(g.Name);
                if (existingGroup != null)
                {
                    var result = garvotorMessageBox.ShowMessage("Die Linggruppe \"" + g.Name + "\" existiert bereits.\nSoll Sie überschrieben werden?", "Punktgruppe überschreiben?", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage);
                    if (result == DialogResult.Yes)
                    {
                        projectManagermentInterface._Instance.CurrentMasterProject.LineSource.RemoveLinegroup(existingGroup);
                    }
                    else
                    {
                        return false;
                    }
                }

                projectManagermentInterface._Instance.CurrentMasterProject.LineSource.AddLineGroup(g);

                // The node is looked up after the group has been added; if none is found,
                // visibility is left as it is.
                var node = baseModuleInterface._Instance.GetLinegroupNode(g);
                if (node != null)
                {
                    node.IsVisible = isVisible;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Same reload sequence as the line item, since both work on the line source.
        /// </summary>
        public override void PerformCompleteRefresh()
        {
            projectManagermentUI._Instance.CallReloadLinegroup();
            CommonDataLineTool.RefreshNodeData();
            baseModuleInterface._Instance.RefreshCompleteNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }
    }
}
