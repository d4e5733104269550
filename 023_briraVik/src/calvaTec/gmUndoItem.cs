/*
 * Records one change to a gm object so that it can be undone, along with extra state for restoring
 * a removed object: its text label, visibility, positions and coupling parent. Each Undo method
 * reads the object held in InternalUndoObject. Undoing a creation removes its work object. Undoing
 * an edit copies the stored data onto the live object found by Guid. Undoing a removal re-adds the
 * object under a free name. The redraw and buffer overrides extend the base handling to the
 * label's draw buffer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jaldaVex;
using solsaBex;
using torvaRel;
using sytaTec;
using fenreNo;

namespace calvaTec
{
    public class gmUndoItem : BaseUndoItem
    {
        /// <summary>
        /// Text label to re-attach on restore; when it is null, every label step in the redraw and
        /// buffer handling is skipped.
        /// </summary>
        public CommonDataInfoTextSimple TextFlag;
        public isl_interface_DA11_parentCoupleObject CoupleParent;
        public bool isVisible = true;
        /// <summary>
        /// Position entries re-applied to the restored node; when the list is empty, no position
        /// refresh is made.
        /// </summary>
        public List<PositionStufe> PositionList = new List<PositionStufe>();

        public gmUndoItem(DataStructures.gmObjectBase gmObject, string comment, UndoAction action = UndoAction.unknown)
            : base(gmObject, comment, action)
        {
             
        }

        /// <summary>
        /// Links this undo item to the single shared gm undo tool.
        /// </summary>
        public override List<Type> GetToolTypes()
        {
            return new List<Type> 
            {
                typeof(garvotor_gmUndoTool)
            };
        }

        #region Undo-Stuff

        public override bool UndoCreate()
        {
            DataStructures.gmObjectBase gmObject = (InternalUndoObject as DataStructures.gmObjectBase);

            if (gmObject != null)
            {
                // The stored object is used to look up its work object, which the UI then removes.
                gmModuleUI._Instance.RemoveWorkObject(gmModuleInterface._Instance.GetWorkObject(gmObject));

                return true;
            }

            return false;
        }

        public override bool UndoEdit()  // alte Daten wieder zurückkopieren
        {
            DataStructures.gmObjectBase gmObject = (InternalUndoObject as DataStructures.gmObjectBase);
            if (gmObject != null)
            {
                // The stored object only holds the old data, so the live object is looked up by
                // the same Guid; if none exists, nothing is restored and false is returned.
                DataStructures.gmObjectBase gmObjectLocal = gmModuleInterface._Instance.GetObjectByGuid(gmObject.IF_GetGuid());

                if (gmObjectLocal != null)
                {
                    DataStructures.gmObjectBase.CopyObjectDataFromTo(gmObject, gmObjectLocal);

                    return true;
                }

            }

            return false;
        }

        public override bool UndoRemove() // Das ganze gmObject wird wiederhergestellt
        {
            DataStructures.gmObjectBase gmObject = (InternalUndoObject as DataStructures.gmObjectBase);

            if (gmObject != null)
            {
                // A restored object may not share a name with an existing node, so a name clash
                // asks the user whether to rename it.
                CommonDataObjectNode altnode = gmModuleInterface._Instance.GetNodeByObjectName(gmObject.Name);
                string newname = "";
                if (altnode != null)
                {
                    DialogResult dsgResult = garvotorMessageBox.ShowMessage("Während des Wiederherstellens des Objektes " + altnode.DisplayName + " wurde ein bestehendes mit diesem Namen gefunden. Soll es umbenannt werden?", "Fehler", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Frage);
                    if (dsgResult == System.Windows.Forms.DialogResult.Yes)
                    {
                        bool notChanged = false;
                        // Repeats until a name is entered that no node uses; entering the clashing
                        // name again just prompts again.
                        while (notChanged == false)
                        {
                            if (fenreNo.InputInterface.Instance.InputName(out newname) == false)
                            {
                                // Cancelling the input aborts the whole undo, and the object stays
                                // removed.
                                return false; // Schleife wird hier verlassen
                            }
                            if (gmModuleInterface._Instance.GetNodeByObjectName(newname) == null)
                            {
                                notChanged = true;
                                gmObject.Name = newname;
                                gmObject.CalculateOwnArea();
                            }
                        }
                    }
                    else
                    {
                        // Declining the rename also leaves the object removed and reports failure.
                        return false;
                    }
                }

                //hinzufügen

                CommonDataObjectNode node = gmModuleInterface._Instance.AddObjectNode(gmObject);

                if (node != null)
                {
                    // An existing text node's draw buffer is removed before the sub-objects are
                    // cleared, so the old label is not left drawn; the stored TextFlag is attached
                    // afterward.
                    CommonDataObjectNode mynode = node.GetOrCreateNodeByObjectType(typeof(CommonDataInfoTextSimple));
                    if (mynode != null)
                    {
                        CommonDataInfoTextSimple myTXT = mynode.InternalObject as CommonDataInfoTextSimple;
                        if (myTXT != null)
                        {
                            myTXT.GetDrawDataBuffer().Remove();
                        }
                    }

                    node.SubObjectList.Clear();
                    node.IsVisible = isVisible;

                    if (PositionList.Count > 0)
                    {
                        CommonDataPositionList myl = CommonDataPositionTool.RefreshNodeData(node, PositionList);
                    }

                    if (TextFlag != null)
                    {
                        CommonDataObjectNode sn = node.AddSubNodeByObject(TextFlag);
                        sn.DisplayType = "Text";
                        // The label shows the object's display name, with its position text on a
                        // second line.
                        sn.DisplayName = gmObject.GetDisplayName(true) + Environment.NewLine + PositionTextTool.GetPositionText(node);
                        sn.IconName = sn.GetIconName();
                        sn.NodeTreeListMode = CommonDataNodeBase.NodeTreeListModeDef.AddNever;
                    }
                }

                // Re-couples the restored object to its previous parent, if it had one.
                if (CoupleParent != null)
                {
                    CoupleParent.IF_AddChildObject(gmObject);
                }

                return true;
            }

            return false;
        }
        #endregion
        #region Handling

        /// <summary>
        /// Only during the base redraw does the label draw through the UI delegate; the static
        /// delegate is set back to null afterward so that later drawing of other labels does not
        /// use it.
        /// </summary>
        public override void PerformRedraw(bool instantRedraw)
        {
            DataStructures.gmObjectBase gmObject = (InternalUndoObject as DataStructures.gmObjectBase);

            if (gmObject != null)
            {
                gmModuleUI.CurrentDelegateObject = gmObject;
            }

            if (TextFlag != null)
            {
                CommonDataInfoTextSimple.CallDrawEventDelegate = gmModuleUI.DrawEventDelegate;
                TextFlag.SetUseDrawDelegate(true);
            }

            base.PerformRedraw(instantRedraw);

            if (TextFlag != null)
            {
                CommonDataInfoTextSimple.CallDrawEventDelegate = null;
                TextFlag.SetUseDrawDelegate(false);
            }
        }

        public override void PerformCompleteRefresh()
        {
            gmModuleInterface._Instance.RefreshCompleteNodes();
            gmModuleInterface._Instance.RefreshBufferedNodes();
            gmModuleUI._Instance.CallReloadGroupControl();
            gmModuleUI._Instance.ReloadNodes();
        }

        /// <summary>
        /// The label's buffer follows the object's buffer, being recycled, restored and redrawn
        /// after the base buffer.
        /// </summary>
        public override void RecycleBuffer()
        {
            base.RecycleBuffer();
            if (TextFlag != null)
            {
                TextFlag.GetDrawDataBuffer().AddToRecycleBin();
            }
        }

        public override void RestoreBuffer()
        {
            base.RestoreBuffer();
            if (TextFlag != null)
            {
                TextFlag.GetDrawDataBuffer().RestoreFromRecycleBin();
            }
        }

        public override void RedrawBuffer()
        {
            base.RedrawBuffer();
            if (TextFlag != null)
            {
                TextFlag.GetDrawDataBuffer().Redraw();
            }
        }

        #endregion


    }



}
