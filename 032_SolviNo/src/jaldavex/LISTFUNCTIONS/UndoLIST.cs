/*
 * Two undoable list steps: one adds an object to an IList and the other removes it, each keeping
 * in its fields what it needs to reverse the change. Perform applies the change. Undo reverses it
 * and, when it changes the list, asks the project interface to redraw the graphics.
 */
using solsaBex;
using jaldavex;
using DevExpress.XtraEditors;
using System.Collections;
using System.Collections.Generic;

namespace jaldavex.LISTFUNCTIONS
{

    //***************************************
    // List handling
    //***************************************

    public class GenericListAdd : UndoBaseSolution.ActionStepBase
    {
        private object AddObject = null;
        private IList ToList = null;

        public GenericListAdd(object addobj, IList addlist)
        {
            AddObject = addobj;
            ToList = addlist;
        }

        public override bool Perform()
        {
            ToList.Add(AddObject);
            return true;
        }

        public override bool Undo(bool undoLinks=true)
        {
            bool undone = false;
            // The object may already be gone, for example removed by other code. Undo then returns
            // false, meaning nothing was undone.
            if (ToList.Contains(AddObject))
            {
                ToList.Remove(AddObject);
                undone = true;
                InterfaceProjectManagement.Instance.IF_PerformGraphicRefresh();
            }
            return undone;
        }
    }

    public class GenericListRemove : UndoBaseSolution.ActionStepBase
    {
        private object RemoveObject = null;
        private IList FromList = null;
        private int LastIndex = 0;

        public GenericListRemove(object delobj, IList dellist)
        {
            RemoveObject = delobj;
            FromList = dellist;
        }

        public override bool Perform()
        {
            // The index is read before the removal. It is -1 when the object is absent, which Undo
            // checks first.
            LastIndex = FromList.IndexOf(RemoveObject);
            FromList.Remove(RemoveObject);
            return true;
        }

        public override bool Undo(bool undoLinks=true)
        {
            bool undone = false;
            // Nothing was removed when the object was absent, so there is nothing to restore.
            if (LastIndex < 0)
                return undone;
            // If the list has shrunk since Perform, the old index can be past the end. For
            // example, index 5 on a list of 3 items would be out of range for Insert, so the
            // object is appended instead. An index equal to Count still inserts at the end.
            if (LastIndex <= FromList.Count)
            {
                FromList.Insert(LastIndex, RemoveObject);
                undone = true;
            }
            else
            {
                FromList.Add(RemoveObject);
                undone = true;
            }
            InterfaceProjectManagement.Instance.IF_PerformGraphicRefresh();
            return undone;
        }
    }
}
