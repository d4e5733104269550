/*
 * Keeps a shared undo history. ActionList holds actions, and each action holds an ordered list of
 * steps divided into segments by ActionStepPoint markers. PushAction opens a new action that
 * begins with a marker, and PushActionStep appends steps to the newest action. An undo walks the
 * newest action backwards from its end to the previous marker and calls Undo on each step it
 * passes. Steps can snapshot objects through UndoObjectWrapper, which hands the object's own state
 * to IUndoConnection and restores GUID links through UndoLink. After each change, PerformUpdateUI
 * notifies an optional UI object and forces a full graphic refresh with calculation.
 */
using solsaBex;
using telsaLor;
using fennoNor;
using jaldavex;
using jaldavex.LISTFUNCTIONS;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils.Extensions;
using fennoNor.Extensions.Generic;

using mitaZo;

namespace jaldavex
{
    public class UndoBaseSolution
    {
        private static UndoBaseSolution _instance = null;

        /// <summary>
        /// The last entry is the action that receives new steps, and undo starts from it.
        /// </summary>
        public List<ActionBase> ActionList = new List<ActionBase>();

        public UndoBaseSolution()
        {
        }

        /// <summary>
        /// The instance is created on first read. The list helpers push onto this shared instance
        /// even when they are called on another instance.
        /// </summary>
        public static UndoBaseSolution _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UndoBaseSolution();
                }

                return _instance;
            }
        }

        private UndoBaseSolutionUI uiConnection;
        public UndoBaseSolutionUI UIConnection
        {
            get { return uiConnection; }
            // The setter also writes the back-reference into the assigned UI object, so assigning
            // null throws at the next line.
            set
            {
                uiConnection = value;

                uiConnection.UndoConnection = this;
            }
        }

        /// <summary>
        /// The UI object is optional, but the full graphic refresh with calculation runs in every
        /// case.
        /// </summary>
        public void PerformUpdateUI()
        {
            if (uiConnection != null)
            {
                uiConnection.Update();
            }
            InterfaceProjectManagement.Instance.IF_ForceRefreshCompleteGraficWithCalculation();
        }

        /// <summary>
        /// Empty actions are dropped. For the newest action, CompleteUndo removes and reverses its
        /// last segment, and the action is dropped once no steps remain. If that segment held only
        /// markers, nothing counts as undone and the loop moves on to older actions. For example,
        /// with [Point, Point] the last action empties and the loop continues. The UI is refreshed
        /// on every pass. Returns null when the history runs out.
        /// </summary>
        public ActionBase UndoLast()
        {

            while (ActionList.Count > 0)
            {
                ActionBase last = ActionList[ActionList.Count - 1];
                if (last.ActionStepList.Count < 1)
                {
                    ActionList.Remove(last);
                    continue;
                }

                bool undone = last.CompleteUndo();
                if (last.ActionStepList.Count < 1)
                {
                    ActionList.Remove(last);
                }
                PerformUpdateUI();
                if (undone)
                {
                    return last;
                }
            }

            return null;
        }


        /// <summary>
        /// Steps are left in place, so a second call undoes the same segment again. The method
        /// returns the first action, counting from the newest, whose segment reverses at least one
        /// non-marker step.
        /// </summary>
        public ActionBase UndoLastWithoutStepRemoving(bool undoLinks=true)
        {
            for (int i = ActionList.Count - 1; i >= 0; i--)
            {
                ActionBase last = ActionList[i];
                if (last.ActionStepList.Any())
                {
                    bool undone = last.CompleteUndoWithoutStepRemoving(undoLinks);
                    PerformUpdateUI();
                    if (undone)
                    {
                        return last;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// The action-level Undo does nothing and returns true. Its two helpers act on the newest
        /// action in the shared history, which need not be this object.
        /// </summary>
        public class ActionBaseStandardImplementation : ActionBase
        {

            public void RegisterUNDOPoint()
            {
                _Instance.PushActionPoint();
            }

            public void PerformUNDO()
            {
                _Instance.UndoLast();
            }

            public override bool Undo(bool undoLinks=true)
            {
                return true;
            }
        }

        public class ActionBase
        {
            public List<ActionStepBase> ActionStepList = new List<ActionStepBase>();
            /// <summary>
            /// Keys registered through PushActionStep let a step be found again, and they stop the
            /// same key from being added twice.
            /// </summary>
            public Dictionary<object, ActionStepBase> ActionStepDictionary = new Dictionary<object, ActionStepBase>();
            private string comment = string.Empty;

            public string Comment
            {
                get => comment;
                set => comment = value;
            }

            /// <summary>
            /// To make Actionsteps removable afterwards they can be stored in the Dictionary for a faster access
            /// </summary>
            /// <param name="step"></param>
            /// <param name="key"></param>
            public void PushActionStep(ActionStepBase step, object key)
            {
                // A step with a null key is always appended. If a key is already present, the new
                // step is dropped and the first one is kept.
                if (key is null)
                {
                    ActionStepList.Add(step);
                    return;
                }

                if (ActionStepDictionary.ContainsKey(key))
                {
                    return;
                }


                ActionStepList.Add(step);
                ActionStepDictionary.Add(key, step);
            }

            public void PushActionPoint()
            {
                ActionStepList.Add(new ActionStepPoint());
            }

            /// <summary>
            /// Counts markers. Each PushAction and each PushActionPoint adds one, so the count
            /// equals the number of segments opened in this action.
            /// </summary>
            public int GetActionPointCount()
            {
                int count = 0;
                foreach (ActionStepBase Step in ActionStepList)
                {
                    if (Step is ActionStepPoint)
                    {
                        count = count + 1;
                    }
                }
                return count;
            }
            /// <summary>
            /// Steps are removed from the end before they are inspected. A marker found at the very
            /// end is skipped, and the next marker stops the walk and is removed as well. For
            /// example, [Point, A, Point, B] undoes B and leaves [Point, A]. Only whether a
            /// non-marker step's Undo was called decides the result; what that Undo returns is
            /// ignored.
            /// </summary>
            public bool CompleteUndo(bool undoLinks = true)
            {
                bool any = false;

                bool first = true;

                for (int i = ActionStepList.Count - 1; i >= 0; i--)
                {
                    ActionStepBase step = ActionStepList[i];
                    ActionStepList.RemoveAt(i);
                    if (step is ActionStepPoint)
                    {
                        if (first)
                        {
                            first = false;
                            continue;
                        }
                        break;
                    }

                    bool undone = step.Undo(undoLinks);
                    any = true;

                    first = false;
                }

                // The action-level Undo runs after the steps, even when no step was undone.
                bool undoSuccess = Undo(undoLinks);

                return any;
            }

            /// <summary>
            /// The walk is the same as in CompleteUndo but without RemoveAt, so the steps and the
            /// stopping marker all stay in the list.
            /// </summary>
            public bool CompleteUndoWithoutStepRemoving(bool undoLinks=true)
            {
                bool any = false;

                bool first = true;

                for (int i = ActionStepList.Count - 1; i >= 0; i--)
                {
                    ActionStepBase step = ActionStepList[i];
                    if (step is ActionStepPoint)
                    {
                        if (first)
                        {
                            first = false;
                            continue;
                        }
                        break;
                    }

                    bool undone = step.Undo(undoLinks);
                    any = true;

                    first = false;
                }

                bool undoSuccess = Undo(undoLinks);

                return any;
            }

            public virtual bool Perform()
            {
                return false;
            }

            public virtual bool Undo(bool undoLinks = true)
            {
                return false;
            }
        }

        /// <summary>
        /// At construction, records the target a link points to and, if the link carries 3D
        /// coordinates, its current X, Y and Z.
        /// </summary>
        public class UndoLink
        {
            private InterfaceReferenceGUIDLink _linkObject;
            private InterfaceReferenceGUID _originalObject;
            private double _originalX;
            private double _originalY;
            private double _originalZ;

            public UndoLink(InterfaceReferenceGUIDLink linkObject, InterfaceReferenceGUID original)
            {
                _linkObject = linkObject;
                _originalObject = original;
                if (_linkObject is ICoordinates3D coords)
                {
                    coords.GetCoordinates(out _originalX, out _originalY, out _originalZ);
                }
            }

            /// <summary>
            /// When undoLinks is false, only the coordinates are restored and the link target is
            /// left as it is.
            /// </summary>
            public void Undo(bool undoLinks = true)
            {
                // Coordinates captured from the link object are written back onto the link
                // object, not onto the original target object.
                if (undoLinks) _linkObject.SetLink(_originalObject);
                if (_linkObject is ICoordinates3D coords)
                {
                    coords.SetCoordinates(_originalX, _originalY, _originalZ);
                }
            }
        }

        public class UndoObjectWrapper
        {
            /// <summary>
            /// Reference equality keeps each link instance as its own entry, even when Equals is
            /// overridden.
            /// </summary>
            Dictionary<InterfaceReferenceGUIDLink, UndoLink> _linkObjects = new Dictionary<InterfaceReferenceGUIDLink, UndoLink>(new ReferenceEqualityComparer<object>());

            /// <summary>
            /// An object that implements IUndoConnection saves its own state into this wrapper at
            /// the moment it is wrapped.
            /// </summary>
            public UndoObjectWrapper(object obj)
            {
                UndoObject = obj;
                if (UndoObject is IUndoConnection connection)
                {
                    connection.SaveUndoData(this);
                }
            }

            public object UndoObject { get; }

            /// <summary>
            /// Records the link's current target when it points to something other than itself. If
            /// the link is also a referenceable object, it then records every link that points at
            /// it by GUID. Each link is recorded once, and its first snapshot is kept.
            /// </summary>
            public void AddLinkObject(InterfaceReferenceGUIDLink link)
            {
                InterfaceReferenceGUID realLink = link.GetLink();
                if (realLink != null && link != realLink)
                {
                    if (!_linkObjects.ContainsKey(link))
                    {
                        _linkObjects.Add(link, new UndoLink(link, realLink));
                    }
                }
                if (link is InterfaceReferenceGUID reference)
                {
                    // Store references that point to this object!
                    foreach (InterfaceReferenceGUIDLink linkObject in GlobalGUIDReferenceTool._Instance.GetLinksToOriginal(reference.GetID().GetGUID()))
                    {
                        if (!_linkObjects.ContainsKey(linkObject))
                        {
                            // Links with no target are not recorded.
                            if (linkObject.GetLink() != null) _linkObjects.Add(linkObject, new UndoLink(linkObject, linkObject.GetLink()));
                        }
                    }
                }
            }

            /// <summary>
            /// The object's own data is restored first, and then every recorded link.
            /// </summary>
            public void DoUndo(bool undoLinks=true)
            {
                if (UndoObject is IUndoConnection connection)
                {
                    connection.Undo(this);
                }
                _linkObjects.Values.ForEach(l => l.Undo(undoLinks));
            }
        }

        public abstract class ActionStepBase
        {
            /// <summary>
            /// Keyed by reference. Adding the same instance twice makes Dictionary.Add throw.
            /// </summary>
            public Dictionary<object, UndoObjectWrapper> UndoObjects = new Dictionary<object, UndoObjectWrapper>(new ReferenceEqualityComparer<object>());

            protected ActionStepBase()
            {
            }

            public void AddUndoObject(object obj)
            {
                UndoObjects.Add(obj, new UndoObjectWrapper(obj));
            }

            public void AddUndoObjects(System.Collections.ICollection objects)
            {
                foreach (object o in objects)
                {
                    UndoObjects.Add(o, new UndoObjectWrapper(o));
                }
            }

            public virtual bool Perform()
            {
                return false;
            }

            /// <summary>
            /// Restores every wrapped object and always reports success.
            /// </summary>
            public virtual bool Undo(bool undoLinks = true)
            {
                UndoObjects.Values.ForEach(o => o.DoUndo(undoLinks));
                return true;
            }
        }

        /// <summary>
        /// A segment boundary with no undo data. CompleteUndo never calls Undo on it.
        /// </summary>
        public class ActionStepPoint : ActionStepBase
        {
            public ActionStepPoint()
            {
            }
        }
        /// <summary>
        /// SaveUndoData is called when an object is wrapped. Undo receives the same wrapper later,
        /// during DoUndo.
        /// </summary>
        public interface IUndoConnection
        {
            void SaveUndoData(UndoObjectWrapper wrapper);
            void Undo(UndoObjectWrapper wrapper);
        }

        //------------------------------------
        // HELPER FUNCTIONS
        //------------------------------------

        public void RemoveFromList(object delobj, System.Collections.IList dellist)
        {
            RemoveFromList(delobj, dellist, "Remove");
        }

        /// <summary>
        /// Each call opens its own action and applies the removal immediately. The step is recorded
        /// only after that, so the action ends up as [Point, step] and one UndoLast reverses it.
        /// </summary>
        public void RemoveFromList(object delobj, System.Collections.IList dellist, string name)
        {
            _Instance.PushAction(new ActionBaseStandardImplementation(), name);

            GenericListRemove ac_del = new GenericListRemove(delobj, dellist);
            ac_del.Perform();
            _Instance.PushActionStep(ac_del);
            PerformUpdateUI();
        }

        public void AddToList(object addobj, System.Collections.IList addlist)
        {
            AddToList(addobj, addlist, "Add");
        }

        /// <summary>
        /// Works like RemoveFromList: a new action is opened, the add is applied, and the step is
        /// recorded.
        /// </summary>
        public void AddToList(object addobj, System.Collections.IList addlist, string name)
        {
            _Instance.PushAction(new ActionBaseStandardImplementation(), name);

            GenericListAdd ac_add = new GenericListAdd(addobj, addlist);
            ac_add.Perform();
            ActionBase la = _Instance.PushActionStep(ac_add);
            PerformUpdateUI();
        }

        /// <summary>
        /// Drops the history without undoing anything.
        /// </summary>
        public void ClearActionList()
        {
            ActionList.Clear();
        }

        /// <summary>
        /// The marker is added before the action joins the list, so every new action begins with a
        /// segment boundary.
        /// </summary>
        public void PushAction(ActionBase action, string comment)
        {
            action.Comment = comment;
            action.PushActionPoint();
            ActionList.Add(action);
            PerformUpdateUI();
        }

        /// <summary>
        /// When there is no action, the step is not stored and null is returned.
        /// </summary>
        public ActionBase PushActionStep(ActionStepBase step, object key)
        {
            ActionBase action = null;

            if (ActionList.Count > 0)
            {
                action = ActionList[ActionList.Count - 1];
                action.PushActionStep(step, key);
            }
            return action;
        }

        public ActionBase PushActionStep(ActionStepBase step)
        {
            ActionBase action = null;

            if (ActionList.Count > 0)
            {
                action = ActionList[ActionList.Count - 1];
                action.PushActionStep(step, null);
            }
            return action;
        }

        /// <summary>
        /// Starts a new segment in the newest action, so the next undo reverses only the steps
        /// pushed after it. Nothing happens when there are no actions.
        /// </summary>
        public void PushActionPoint()
        {
            if (ActionList.Count > 0)
            {
                ActionList[ActionList.Count - 1].PushActionPoint();
            }
        }

        /// <summary>
        /// Returns 0 when there are no actions.
        /// </summary>
        public int GetActionPointCount()
        {
            int count = 0;
            if (ActionList.Count > 0)
            {
                count = ActionList[ActionList.Count - 1].GetActionPointCount();
            }
            return count;
        }
    }

    /// <summary>
    /// Update does nothing here. It is virtual so that an override can react whenever
    /// PerformUpdateUI runs.
    /// </summary>
    public class UndoBaseSolutionUI
    {
        private UndoBaseSolution undoConnection;

        public UndoBaseSolutionUI()
        {
        }

        public UndoBaseSolution UndoConnection
        {
            get { return undoConnection; }
            set { undoConnection = value; }
        }

        public virtual void Update()
        {
        }
    }
}
