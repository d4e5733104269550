using solsaBex;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace jaldaVex
{
    /// <summary>
    /// One history entry that pairs the affected object with the action taken. Subclasses override
    /// the Undo methods, and the base versions report failure by returning false.
    /// </summary>
    public abstract class BaseUndoItem : garvotor_interface_BaseUndoItem
    {
        #region Protected Fields

        /// <summary>
        /// Holds the flag from the last PerformRedraw call, so subclasses can check whether that
        /// redraw was immediate.
        /// </summary>
        protected bool InstantRedraw;

        #endregion Protected Fields

        #region Public Fields

        public UndoAction PerformedAction;
        public isl_interface_UndoObject InternalUndoObject;
        public string Comment = "";

        #endregion Public Fields

        #region Public Constructors

        /// <summary>
        /// Counstructor, which sets all contents including the standard value.
        /// </summary>
        /// <param name="undoObject"></param>
        /// <param name="comment"></param>
        /// <param name="action"></param>
        public BaseUndoItem(isl_interface_UndoObject undoObject, string comment, UndoAction action = UndoAction.unknown)
        {
            Comment = comment;
            PerformedAction = action;
            InternalUndoObject = undoObject;
            // Runs after the fields are assigned, because the default comment depends on both
            // PerformedAction and InternalUndoObject.
            SetDafaultComment();
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// Sets a default comment if no proper comment available.
        /// </summary>
        private void SetDafaultComment()
        {
            // Fallback order is the caller's comment, then the object's own default for the
            // action, then the fixed text "Element ". The comment is therefore never left empty by
            // this method.
            if (Comment == "")
            {
                Comment = InternalUndoObject.IF_GetDefaultUndoComment(PerformedAction);
                if (Comment == "")
                    Comment = "Element ";
            }
        }
        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// The basic undo tool for this implementation is always the UndoToolBase.
        /// </summary>
        /// <returns></returns>
        public virtual List<Type> GetToolTypes()
        {
            // filterItem compares this list with the exact runtime type of a tool, so a non-global
            // derived tool sees an item only if the item lists that derived type.
            return new List<Type> { typeof(garvotor_UndoToolBase) };
        }

        /// <summary>
        /// Delets and created element.
        /// </summary>
        /// <returns></returns>
        public virtual bool UndoCreate()
        {
            return false;
        }

        /// <summary>
        /// Resets an edited element.
        /// </summary>
        /// <returns></returns>
        public virtual bool UndoEdit()
        {
            return false;
        }

        /// <summary>
        /// Restores a removed element.
        /// </summary>
        /// <returns></returns>
        public virtual bool UndoRemove()
        {
            return false;
        }

        /// <summary>
        /// The buffer is always taken back from the recycle bin, but it is only redrawn when an
        /// instant redraw is requested.
        /// </summary>
        public virtual void PerformRedraw(bool instantRedraw)
        {
            InstantRedraw = instantRedraw;
            if (instantRedraw)
            {
                RestoreBuffer();
                RedrawBuffer();
            }
            else
                RestoreBuffer();
        }

        public virtual void PerformCompleteRefresh()
        {
            InterfaceProjectManagement.Instance.IF_ForceRefreshCompleteGraficWithCalculation();
        }

        public virtual void RecycleBuffer()
        {
            // Parks the draw data so it can be brought back later by RestoreBuffer or discarded by
            // RemoveBuffer.
            InternalUndoObject.IF_Undo_GetDrawDataBuffer().AddToRecycleBin();
        }

        public virtual void RestoreBuffer()
        {
            InternalUndoObject.IF_Undo_GetDrawDataBuffer().RestoreFromRecycleBin();
        }

        public virtual void RedrawBuffer()
        {
            InternalUndoObject.IF_Undo_GetDrawDataBuffer().Redraw();
        }

        public virtual void RemoveBuffer()
        {
            // Final step for an entry leaving the history. After this the draw data cannot be
            // restored.
            InternalUndoObject.IF_Undo_GetDrawDataBuffer().RemoveIrrevocably();
        }

        public override string ToString()
        {
            // The comment is joined directly to the property name, which is why the fallback
            // comment ends in a space.
            return Comment + InternalUndoObject.IF_GetPropertyName();
        }

        #endregion Public Methods
    }

    public abstract class garvotor_UndoToolBase
    {
        #region Protected Fields

        /// <summary>
        /// A global tool sees every entry, and its history is never trimmed by limitUndoList.
        /// </summary>
        protected bool isGlobal;
        protected bool isModuleLimitless;
        /// <summary>
        /// Maximum number of counted entries a non-global, limited tool keeps. For example, adding
        /// a 21st counted entry drops the oldest one.
        /// </summary>
        protected int listLimit = 20;
        /// <summary>
        /// When true, removed entries are left out of the count and are never trimmed by the list
        /// limit.
        /// </summary>
        protected bool isRecycleBinLimitless = true;
        protected bool doInstantRedraw = true;

        /// <summary>
        /// locking variable to prevent access to the base functionality while it performs
        /// something, which is prone to errors in the past.
        /// </summary>
        protected bool allowAddition = true;

        #endregion Protected Fields

        #region Protected Constructors

        protected garvotor_UndoToolBase() { }
        #endregion Protected Constructors

        #region Protected Fields

        /// <summary>
        /// Only the global undolist is relevant, as inherited tools filter lists based on the global.
        /// </summary>
        protected static List<BaseUndoItem> globalUndoList = new List<BaseUndoItem>();

        #endregion Protected Fields

        #region Public Properties

        public ReadOnlyCollection<BaseUndoItem> UndoList
        {
            get
            {
                return getUndoList();
            }
        }

        public ReadOnlyCollection<BaseUndoItem> CreatedList
        {
            get
            {
                return getActionbasedUndoList(UndoAction.created);
            }
        }

        public ReadOnlyCollection<BaseUndoItem> EditedList
        {
            get { return getActionbasedUndoList(UndoAction.edited); }
        }

        public ReadOnlyCollection<BaseUndoItem> RecycleList
        {
            get { return getActionbasedUndoList(UndoAction.removed); }
        }

        public bool DoInstantRedraw
        {
            get
            {
                return doInstantRedraw;
            }
            set
            {
                doInstantRedraw = value;
            }
        }
        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// gets a filtered to view list of all Undo Items.
        /// </summary>
        /// <returns></returns>
        private ReadOnlyCollection<BaseUndoItem> getUndoList()
        {
            return getActionbasedUndoList(UndoAction.unknown);
        }

        /// <summary>
        /// gets a filtered undo list for the given action, most recent item first.
        /// </summary>
        /// <returns></returns>
        private ReadOnlyCollection<BaseUndoItem> getActionbasedUndoList(UndoAction action)
        {
            // Entries are appended to the end, so after reversing, index 0 is the most recent
            // entry. Every "last item" method relies on this order.
            List<BaseUndoItem> outputList = globalUndoList.Where(item => filterItem(item, isGlobal, action)).ToList();
            outputList.Reverse();
            return outputList.AsReadOnly();
        }

        /// <summary>
        /// Gets a filtered list for the given object action type.
        /// </summary>
        /// <returns></returns>
        public List<BaseUndoItem> GetUndoList(UndoAction action)
        {
            return getActionbasedUndoList(action).ToList();
        }

        /// <summary>
        /// Filters an item by it's type, performed action and global or local status in the tool itself.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool filterItem(BaseUndoItem item, bool isGlobal, UndoAction action)
        {
            // Passing UndoAction.unknown acts as "any action" rather than as a filter for that
            // value.
            if (isGlobal || item.GetToolTypes().Contains(this.GetType()))
                if (action == UndoAction.unknown || item.PerformedAction == action)
                    return true;
            return false;
        }

        /// <summary>
        /// Creates an UndoItem according to the spevific type and references a copy of the standard
        /// class object into the list for restoring. This object could be changed by us while the
        /// referenced object in memory changes.
        /// </summary>
        /// <param name="undoObject"></param>
        /// <param name="comment"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        protected BaseUndoItem createUndoItem(isl_interface_UndoObject undoObject, string comment, UndoAction action = UndoAction.unknown)
        {
            // The undo object creates its own item subtype, and the result must derive from
            // BaseUndoItem or this cast throws.
            return (BaseUndoItem)undoObject.IF_CreateUndoItem(comment, action);
        }

        /// <summary>
        /// Add an item of created object type with given optional comment.
        /// </summary>
        /// <param name="createdObject"></param>
        /// <param name="comment"></param>
        public void AddCreatedItem(isl_interface_UndoObject createdObject, string comment = "")
        {
            if (!allowAddition)
                return;
            globalUndoList.Add(createUndoItem(createdObject, comment, UndoAction.created));
            limitUndoList();
        }

        /// <summary>
        /// Add an item of edited object type with given optional comment.
        /// </summary>
        /// <param name="changedObject"></param>
        /// <param name="comment"></param>
        public void AddDatedItem(isl_interface_UndoObject changedObject, string comment = "")
        {
            if (!allowAddition)
                return;
            // A deep clone is stored so the entry keeps the state before the edit, even while the
            // live object keeps changing.
            globalUndoList.Add(createUndoItem(changedObject.IF_DeepClone(), comment, UndoAction.edited));
            limitUndoList();
        }

        /// <summary>
        /// Add an item of deleted object type with given optional comment. You do not have to remve
        /// it before, as this Add is called prior to the removal.
        /// </summary>
        /// <param name="deletedObject"></param>
        /// <param name="comment"></param>
        public void AddItemToRecycleBin(isl_interface_UndoObject deletedObject, string comment = "")
        {
            if (!allowAddition)
                return;
            // The object may veto its own recycling. In that case nothing is recorded.
            if (deletedObject.IF_CheckItemBeforeAddedToRecycleBin() == false)
                return;
            BaseUndoItem item = createUndoItem(deletedObject, comment, UndoAction.removed);
            // The buffer is parked before the entry is listed, so every listed removed entry has
            // its draw data in the recycle bin.
            item.RecycleBuffer();
            globalUndoList.Add(item);
            limitUndoList();
        }

        /// <summary>
        /// Eventually reduces the list of available undoItems if the limit is reached. This could
        /// be inherited oroption driven from a derived class. The ReadOnlyList is created and
        /// accessed by the UndoList property of the parent base class.
        /// </summary>
        private void limitUndoList()
        {
            // UndoList is newest first, so the last element of limitedList is the oldest counted
            // entry. Each pass deletes that entry, buffer included, and recurses until the count
            // is back within listLimit.
            List<BaseUndoItem> limitedList = UndoList.Where(item => filterLimitlessExceptions(item)).ToList();
            if (!isGlobal)
            {
                if (!isModuleLimitless)
                {
                    if (limitedList.Count > listLimit)
                    {
                        int lastIndex = limitedList.Count - 1;
                        if (lastIndex >= 0)
                        {
                            // Matches by reference, so the item found is the same instance that is
                            // held in the shared list.
                            BaseUndoItem itemToLimit = globalUndoList.Find(item => item == limitedList[lastIndex]);
                            removeItemFromList(itemToLimit);
                            limitUndoList();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A loaction to filter in future generic options to have different views on the list of
        /// available undoItems Ex.: Limtless object recycleBin is day long available while most
        /// recent other items are long gone.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool filterLimitlessExceptions(BaseUndoItem item)
        {
            if (isRecycleBinLimitless)
            {
                if (item.PerformedAction == UndoAction.removed)
                    return false;
            }
            return true;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Switches to a specific set of subroutines to perfom undo actions. The item to be changed
        /// is removed or deleted and put into the recycle bin in a special way.
        /// </summary>
        /// <param name="itemToRestore"></param>
        /// <param name="mssg"></param>
        /// <returns></returns>
        public bool RestoreItem(BaseUndoItem itemToRestore, out string mssg)
        {
            // Dispatches on the recorded action. An entry with action unknown does nothing and
            // returns false.
            mssg = "";
            switch (itemToRestore.PerformedAction)
            {
                case UndoAction.created:
                    return removeItem(itemToRestore, out mssg);

                case UndoAction.edited:
                    return resetItem(itemToRestore, out mssg);

                case UndoAction.removed:
                    return recycleItem(itemToRestore, out mssg);
            }
            return false;
        }

        /// <summary>
        /// Recyles the most recent removed item.
        /// </summary>
        /// <returns></returns>
        public bool RestoreLastItem()
        {
            if (UndoList.Count > 0)
            {
                // Index 0 is the newest entry of any action, and it is found again by the GUID of
                // its object. If several entries share that GUID, the newest one is restored.
                return RestoreLastItemByID(UndoList[0].InternalUndoObject.IF_GetGuid());
            }
            return false;
        }

        /// <summary>
        /// Restores to a specific item identified by the ID of the undo Item.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool RestoreLastItemByID(Guid id)
        {
            string mssg = "";
            foreach (var item in UndoList)
            {
                if (item.InternalUndoObject.IF_GetGuid() == id)
                {
                    // The message produced by RestoreItem is discarded, so callers only receive
                    // true or false.
                    return RestoreItem(item, out mssg);
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the last item created.
        /// </summary>
        /// <returns></returns>
        public bool RemoveLastItem()
        {
            if (CreatedList.Count > 0)
            {
                return RemoveLastItemByID(CreatedList[0].InternalUndoObject.IF_GetGuid());
            }
            return false;
        }

        /// <summary>
        /// Removes a specific item created by it's guid.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool RemoveLastItemByID(Guid id)
        {
            string mssg = "";
            foreach (var item in CreatedList)
            {
                if (item.InternalUndoObject.IF_GetGuid() == id)
                {
                    return removeItem(item, out mssg);
                }
            }
            return false;
        }

        /// <summary>
        /// Resets the last edited item to the prior state before edit.
        /// </summary>
        /// <returns></returns>
        public bool ResetLastItem()
        {
            if (EditedList.Count > 0)
            {
                string mssg;
                return ResetLastItemByID(EditedList[0].InternalUndoObject.IF_GetGuid(), out mssg);
            }
            return false;
        }

        /// <summary>
        /// resets a specific item identified by it's guid.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="mssg"></param>
        /// <returns></returns>
        public bool ResetLastItemByID(Guid id, out string mssg)
        {
            if (EditedList.Count == 0)
            {
                // This empty-list message is only produced by this method; the other ByID methods
                // return false without a message.
                mssg = "Liste der geänderten Objekte ist leer.";
                return false;
            }
            foreach (var item in EditedList)
            {
                if (item.InternalUndoObject.IF_GetGuid() == id)
                {
                    return resetItem(item, out mssg);
                }
            }
            mssg = "Das gewählte Änderungsobjekt wurde nicht gefunden.";
            return false;
        }

        /// <summary>
        /// Recycles the most recently deleted item.
        /// </summary>
        /// <returns></returns>
        public bool RecycleLastItem()
        {
            if (RecycleList.Count > 0)
            {
                return RecycleLastItemByID(RecycleList[0].InternalUndoObject.IF_GetGuid());
            }
            return false;
        }

        /// <summary>
        /// Recyles a specific item defined by it's guid.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool RecycleLastItemByID(Guid id)
        {
            string mssg = "";
            foreach (var item in RecycleList)
            {
                if (item.InternalUndoObject.IF_GetGuid() == id)
                {
                    return recycleItem(item, out mssg);
                }
            }
            return false;
        }

        /// <summary>
        /// Undoes the last action performed which will be listed.
        /// </summary>
        /// <returns></returns>
        public bool UndoLastItem()
        {
            if (UndoList.Count > 0)
            {
                switch (UndoList[0].PerformedAction)
                {
                    case UndoAction.created:
                        return RemoveLastItem();

                    case UndoAction.edited:
                        return ResetLastItem();

                    case UndoAction.removed:
                        return RestoreLastItem();
                }
            }
            return false;
        }

        /// <summary>
        /// Delets and created element.
        /// </summary>
        /// <returns></returns>
        protected virtual bool removeItem(BaseUndoItem itemToRestore, out string mssg)
        {
            mssg = "";
            if (itemToRestore == null)
                return false;

            // Additions are blocked before the undo starts and are re-enabled on every exit path,
            // including the exception path.
            allowAddition = false;
            try
            {
                bool success = itemToRestore.UndoCreate();
                // A complete refresh always follows, even when UndoCreate reports false. Its
                // result does not stop the entry from being deleted.
                itemToRestore.PerformCompleteRefresh();
            }
            catch (Exception ex)
            {
                mssg = ex.Message;
                allowAddition = true;
                return false;
            }
            // Only reached without an exception. The entry and its buffer are then discarded for
            // good, so the same undo cannot be repeated.
            removeItemFromList(itemToRestore);
            mitaZo.MemoryTool.PerformGarbageCollectionCompleteImmediately();
            allowAddition = true;
            return true;
        }

        /// <summary>
        /// Resets an edited element.
        /// </summary>
        /// <returns></returns>
        protected virtual bool resetItem(BaseUndoItem itemToRestore, out string mssg)
        {
            mssg = "";
            if (itemToRestore == null)
                return false;

            allowAddition = false;
            try
            {
                bool success = itemToRestore.UndoEdit();
                // The buffer is restored and redrawn immediately here, whatever DoInstantRedraw is
                // set to.
                itemToRestore.PerformRedraw(true);
                itemToRestore.PerformCompleteRefresh();
            }
            catch (Exception ex)
            {
                mssg = ex.Message;
                allowAddition = true;
                return false;
            }
            removeItemFromList(itemToRestore);
            mitaZo.MemoryTool.PerformGarbageCollectionCompleteImmediately();
            allowAddition = true;
            return true;
        }

        /// <summary>
        /// Restores a removed element.
        /// </summary>
        /// <returns></returns>
        protected virtual bool recycleItem(BaseUndoItem itemToRestore, out string mssg)
        {
            mssg = "";
            if (itemToRestore == null)
                return false;

            allowAddition = false;
            bool success = false;
            try
            {
                success = itemToRestore.UndoRemove();
                // Unlike resetItem, this honours DoInstantRedraw. When it is false, the buffer is
                // only restored.
                itemToRestore.PerformRedraw(doInstantRedraw);
                itemToRestore.PerformCompleteRefresh();
            }
            catch (Exception ex)
            {
                mssg = ex.Message;
                allowAddition = true;
                return false;
            }
            // The entry leaves the history only if UndoRemove succeeded. The method still returns
            // true when it did not, provided no exception occurred.
            if (success)
            {
                // Removes the entry without RemoveBuffer, so the restored draw data stays alive.
                restoreItemFromList(itemToRestore);
            }
            allowAddition = true;
            return true;
        }

        /// <summary>
        /// Clears the complete collection of UndoItems of the unified list as well as the buffered
        /// storage with all unlocked buffer storage!
        /// </summary>
        /// <returns></returns>
        public void Clear()
        {
            // Discards every entry of every tool, because the list is shared, and deletes each
            // buffer irrevocably.
            clearList(globalUndoList.ToList());
        }

        /// <summary>
        /// Clears 'only' the collection of recycled items.
        /// </summary>
        /// <returns></returns>
        public void ClearRecycleBin()
        {
            ClearUndoList(UndoAction.removed);
        }

        /// <summary>
        /// Clears the collection of actionbased undo items.
        /// </summary>
        /// <returns></returns>
        public void ClearUndoList(UndoAction action)
        {
            // Works on a filtered copy, so removing entries from the shared list does not disturb
            // this loop.
            clearList(getActionbasedUndoList(action).ToList());
        }

        /// <summary>
        /// Goes through the list to removemthe items permenently.
        /// </summary>
        /// <param name="localUndoList"></param>
        private void clearList(List<BaseUndoItem> localUndoList)
        {
            foreach (var undoItem in localUndoList)
            {
                removeItemFromList(undoItem);
            }
            mitaZo.MemoryTool.PerformGarbageCollectionCompleteImmediately();
        }

        /// <summary>
        /// Vollständiges entfernen aus der Undoliste aka. final löschen.
        /// </summary>
        /// <param name="undoItem"></param>
        private void removeItemFromList(BaseUndoItem undoItem)
        {
            // Buffer removal runs even if the entry was not in the list.
            bool removed = globalUndoList.Remove(undoItem);
            undoItem.RemoveBuffer();
        }

        /// <summary>
        /// Entfernt einen Eintrag aus der Undo Ansicht und belässt in in der globalen Liste.
        /// </summary>
        /// <param name="undoItem"></param>
        private void restoreItemFromList(BaseUndoItem undoItem)
        {
            globalUndoList.Remove(undoItem);
        }
        #endregion Public Methods
    }
}
