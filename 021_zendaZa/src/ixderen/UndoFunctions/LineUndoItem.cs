/*
 * Undo step for one named line in the current master project's line source. Depending on the
 * recorded action, the stored line copy is removed again or copied back onto the live line with
 * the same GUID. For a removal, the copy is re-inserted into its group by name, and the user is
 * asked before a line of the same name is replaced. PerformCompleteRefresh then reloads the line
 * groups, the node data and the buffered nodes.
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
    public class LineUndoItem : BaseUndoItem
    {
        public LineUndoItem(CommonDataNamedLine line, string comment, UndoAction action = UndoAction.created) : base(line, comment, action)
        {
        }

        /// <summary>
        /// Ties this item to the project-wide undo tool and to the line-specific one.
        /// </summary>
        public override List<Type> GetToolTypes()
        {
            return new List<Type> { typeof(ixderenUndoTool), typeof(garvotor_lineUndoTool) };
        }

        /// <summary>
        /// Returns false when the stored object is not a CommonDataNamedLine.
        /// </summary>
        public override bool UndoCreate()
        {
            CommonDataNamedLine g = InternalUndoObject as CommonDataNamedLine;
            if (g != null)
            {
                projectManagermentInterface._Instance.CurrentMasterProject.LineSource.RemoveLine(g);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The stored copy holds the data from before the edit. It is written onto the live line
        /// found by GUID, and false is returned if that line no longer exists.
        /// </summary>
        public override bool UndoEdit()
        {
            CommonDataNamedLine g = InternalUndoObject as CommonDataNamedLine;
            if (g != null)
            {
                var realline = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByGuid(g.IF_GetGuid());
                if (realline != null)
                {
                    CommonDataNamedLine.CopyObjectDataFromTo(g, realline);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The group is looked up, or created, by the parent group's name rather than reused as an
        /// object. Declining the overwrite prompt returns false and leaves the group unchanged. A
        /// line with no parent group is not re-added but still reports true.
        /// </summary>
        public override bool UndoRemove()
        {
            CommonDataNamedLine g = InternalUndoObject as CommonDataNamedLine;
            if (g != null)
            {
                if (g.ParentLinegroup != null)
                {
                    var lgroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(g.ParentLinegroup.Name);
                    var existingline = lgroup.GetLineByName(g.Name);
                    if (existingline != null)
                    {
                        var result = garvotorMessageBox.ShowMessage("Die Linie \"" + g.Name + "\" in der Gruppe \"" + lgroup.Name + "\" existiert bereits.\nSoll Sie überschrieben werden?", "Linie überschreiben?", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage);
                        if (result == DialogResult.Yes)
                        {
                            lgroup.RemoveLine(existingline);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    lgroup.LineList.Add(g);
                }

                return true;
            }

            return false;
        }

        public override void PerformCompleteRefresh()
        {
            projectManagermentUI._Instance.CallReloadLinegroup();
            CommonDataLineTool.RefreshNodeData();
            baseModuleInterface._Instance.RefreshCompleteNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        /// <summary>
        /// Redraws the parent group's buffer rather than the line on its own.
        /// </summary>
        public override void RedrawBuffer()
        {
            var line = InternalUndoObject as CommonDataNamedLine;
            if (line != null)
            {
                line.ParentLinegroup.GetDrawDataBuffer().Redraw();
            }
        }
    }
}
