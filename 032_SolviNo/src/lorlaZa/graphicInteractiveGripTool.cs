/*
 * Drives interactive editing of drawing objects through handle points. The user picks an object
 * that implements garvotor_interface_grip, the tool asks that object for its grip points, and then
 * the user picks one point and drags it while the object recomputes itself from the moved point.
 * Requests to an edited object about its grips go through its GripFunction method, called with a
 * GripDataObject. The object learns what is being asked from the tool's currentFunction field,
 * which is set just before each call. GripDataObject carries the points, the changed and deleted
 * point lists and the flags in both directions, while GripPoint and GripPointUserDefined are the
 * handles that can be selected and drawn. Finishing work is queued on the main data source as view
 * functions that run later and redraw the affected objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using solsaBex;
using mitaZo;
using dalbetia;
using galnono;
using fennoNor.garvotor_system;
using solvino.lorlaZa.Interfaces;
using GeometrieManager;

namespace lorlaZa
{
    /// <summary>
    /// Keeps the whole state of a grip session in instance fields, so an instance runs one session
    /// at a time. The static _Instance property hands out a shared instance, and the static flags
    /// are shared by every instance.
    /// </summary>
    public class graphicInteractiveGripTool : graphicInteractiveToolBase
    {
        /// <summary>
        /// Optional callback that PerformUserDefinedRedraw runs after each round of PerformComplete
        /// and after each local redraw. When it is null, nothing extra is drawn.
        /// </summary>
        public Action UserDefinedRedraw;
        /// <summary>
        /// Chooses how PerformGripOnly reads the target of a drag. InputModeSelection uses
        /// InputCoordAndSelect, so objects under the cursor can be hit. InputModeFree uses
        /// InputCoord(false).
        /// </summary>
        public enum CurrentInputModeDef{InputModeFree,InputModeSelection}
        /// <summary>
        /// Created when the class is first used. The _Instance setter can replace it.
        /// </summary>
        private static graphicInteractiveGripTool _instance = new graphicInteractiveGripTool();
        /// <summary>
        /// Backing field of GC. PerformWithSingleObject assigns it; the other entry points expect
        /// it to be assigned already. A few methods read the field directly instead of the
        /// property.
        /// </summary>
        private graphicInteractiveContext gc;
        /// <summary>
        /// Objects picked for editing. LoadAndCalculateInternalData rebuilds gripObjectList from
        /// this list, one entry per object, in the same order.
        /// </summary>
        public List<garvotor_interface_grip> selectedObjectList = new List<garvotor_interface_grip>();
        /// <summary>
        /// One GripDataObject per selected object, rebuilt on every load. Several places redraw
        /// through its first entry, so that entry stands for the whole selection.
        /// </summary>
        public List<GripDataObject> gripObjectList = new List<GripDataObject>();
        /// <summary>
        /// Parent objects linked to the selection. They are drawn with each drag step and redrawn
        /// when a local redraw or a close runs.
        /// </summary>
        private graphicInteractiveLinkedObjects _linkedObjects = new graphicInteractiveLinkedObjects();
        /// <summary>
        /// Optional type restriction read by CheckObjectSelection. While it is empty, any grip
        /// object passes the type check.
        /// </summary>
        private List<Type> selectionTypeList = new List<Type>();
        /// <summary>
        /// Drag target types fetched from the project interface. InitMoveGripSelection fills the
        /// list only while it is empty, so it is fetched once and then reused.
        /// </summary>
        private List<Type> CurrentSelectionTypes = new List<Type>();
        /// <summary>
        /// When set, this type replaces CurrentSelectionTypes as the only drag target type. Clear
        /// does not reset it.
        /// </summary>
        private Type MoveSelectionType = null;
        /// <summary>
        /// When set, drag target selection is also limited by this layer object. Clear does not
        /// reset it.
        /// </summary>
        private object MoveSelectionLayer = null;
        /// <summary>
        /// Ends the loops in PerformComplete and PerformGripOnly once it is true. Clear sets it
        /// back to false.
        /// </summary>
        protected bool CancelComplete = false;
        /// <summary>
        /// Decides whether a cancelled drag puts the point back at its original coordinates.
        /// CallCloseFunction sets it to false, so the dragged position is kept.
        /// </summary>
        protected bool CancelWithRestoreData = true;
        /// <summary>
        /// Set by every drag step and returned by PerformGripOnly. It is static, so it is shared
        /// across instances, and only Clear resets it.
        /// </summary>
        public static bool HasDataChanged = false;
        /// <summary>
        /// True only while PerformSelectionOnly runs.
        /// </summary>
        public static bool IsSelectionActive = false;

        /// <summary>
        /// When true, dragging a point also carries along the angle grip points of the same object
        /// whose center lies at the dragged point's position.
        /// </summary>
        public bool MoveRotationPointsByDraggingCenterPoint = false;

        public CurrentInputModeDef currentInputMode = CurrentInputModeDef.InputModeSelection;
        /// <summary>
        /// The meaning of a GripFunction call, as seen by the object. The object reads it from
        /// currentFunction.
        /// </summary>
        public enum CurrentFunctionDef{Undefined,InitGripFunction,StartGripFunction,ObjectSelection,GetObjectGripData,GripPointSelected,
            ChangeObjectByGrip,ResetRotation,CancelGripFunction,CloseGripFunctionCurrentObject,RemoveGripFunction,
            GrippMove,
            GripMoveDelta,
            GripMoveTo
        };
        /// <summary>
        /// Each caller assigns this field immediately before calling GripFunction. The call is only
        /// meaningful with the value set first, so keep the two steps together and in that order.
        /// </summary>
        public CurrentFunctionDef currentFunction = CurrentFunctionDef.Undefined;
        /// <summary>
        /// The object hit under the cursor in the most recent drag step. It is set to null before
        /// each drag starts and stays null if nothing was hit.
        /// </summary>
        public object SelectedGripTargetObject = null;

        public static graphicInteractiveGripTool _Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }
        /// <summary>
        /// Runs UserDefinedRedraw if one is set. Otherwise it does nothing.
        /// </summary>
        public void PerformUserDefinedRedraw()
        {
            if (UserDefinedRedraw != null)
            {
                UserDefinedRedraw();
            }
        }
        /// <summary>
        /// The context used for prompts, selection, coordinate input and the temporary display.
        /// Most methods use it without a null check, so it must be set before they run.
        /// </summary>
        public graphicInteractiveContext GC
        {
            get { return gc; }
            set { gc = value; }
        }

        //-- local properties

        private bool SelectionRejected = false;

        /// <summary>
        /// Limits drag targets to one type until it is changed again. Clear leaves this setting in
        /// place.
        /// </summary>
        public void InitSelectionByType(Type seltype)
        {
            MoveSelectionType = seltype;
        }
        public Type GetMoveSelectionType()
        {
            return MoveSelectionType;
        }
        public void InitSelectionByLayer(object selobject)
        {
            MoveSelectionLayer = selobject;
        }
        /// <summary>
        /// Redraws the full view first and the temporary graphics second, so the temporary graphics
        /// end up on top.
        /// </summary>
        public void RedrawAll()
        {
            GC.RedrawAll();
            GC.RedrawTemp();
        }
        public void ApplyObjectStates()
        {
            _linkedObjects.ApplyObjectStates(ApplyInteractiveObjectStateType.Apply);
        }
        /// <summary>
        /// Aborts a running drag. If there is no context or no grip point has been picked yet, it
        /// returns without doing anything. Otherwise it sets CancelComplete to stop the loops,
        /// cancels the pending input, restores the current point, and has every object recompute in
        /// ChangeObjectByGrip mode from the restored point. It then sends CancelGripFunction.
        /// </summary>
        public void CallCancelFunction()
        {
            if(GC == null || CurrentGripPoint == null) return;
            CancelWithRestoreData = true;
            CancelComplete = true;
            GC.CancelCurrentInput();
            CurrentGripPoint.CancelAndRestore();
            PerformGripChanging();
            PerformGripCancel();
        }
        /// <summary>
        /// Works like CallCancelFunction but does not restore the point. Because
        /// CancelWithRestoreData is false, the cancel branch in PerformGripOnly also keeps the
        /// dragged coordinates.
        /// </summary>
        public void CallCloseFunction()
        {
            if (GC == null || CurrentGripPoint == null) return;
            CancelWithRestoreData = false;
            CancelComplete = true;
            GC.CancelCurrentInput();
            PerformGripChanging();
            PerformGripCancel();
        }
        /// <summary>
        /// Resets the session state for a new round. The callbacks are cleared here, so callers
        /// must set them again after Clear, as PerformWithSingleObject does. CurrentGripPoint,
        /// MoveSelectionType and MoveSelectionLayer are not reset.
        /// </summary>
        public void Clear()
        {
            selectedObjectList.Clear();
            gripObjectList.Clear();
            ClearRecallOnChange();
            SetSelectionMode();
            CallDraggingGripPointMouseMoveEventFunction = null;
            HasDataChanged = false;
            CancelWithRestoreData = true;
            CancelComplete = false;
        }
        public void SetSelectionMode()
        {
            currentInputMode = CurrentInputModeDef.InputModeSelection;
        }
        public void SetFreeMode()
        {
            currentInputMode = CurrentInputModeDef.InputModeFree;
        }
        /// <summary>
        /// Returns the previous value so that ResetFunction can put it back after a temporary call,
        /// as PerformResetRotation does.
        /// </summary>
        public CurrentFunctionDef ChangeFunction(CurrentFunctionDef newmode)
        {
            CurrentFunctionDef oldmode = currentFunction;
            currentFunction = newmode;
            return oldmode;
        }
        public void ResetFunction(CurrentFunctionDef newmode)
        {
            currentFunction = newmode;
        }

        /// <summary>
        /// Signature of the per-step callback. It receives the dragged point after its coordinates
        /// are updated and before the object recomputes.
        /// </summary>
        public delegate void CallDraggingGripPointMouseMoveEvent(GripPoint grippoint);
        /// <summary>
        /// Signature of the callback that runs after the object has recomputed and redrawn during a
        /// drag step.
        /// </summary>
        public delegate void CallDraggingGripPointOnChangeEvent();
        public CallDraggingGripPointMouseMoveEvent CallDraggingGripPointMouseMoveEventFunction = null;
        public CallDraggingGripPointOnChangeEvent CallDraggingGripPointOnChangeEventFunction = null;
        #region main things
        /// <summary>
        /// Runs whole sessions one after another. Each round clears state, lets the user pick one
        /// object and edits its grips. The loop ends when the selection step returns false, or when
        /// a session set CancelComplete. For example, if the user picks an object but then picks no
        /// grip point, PerformGripOnly returns without setting CancelComplete, and a new selection
        /// round starts. Cancelling a drag sets the flag and ends both loops.
        /// </summary>
        public void PerformComplete(bool setGlobalInfo = false)
        {
            // Ends any drag still pending from an earlier call before the state is cleared.
            CallCancelFunction();
            do
            {
                Clear();
                CallDrawGrippointData();
                if (!PerformSelectionOnly(setGlobalInfo))
                {
                    break;
                }
                // PerformGripOnly returns HasDataChanged, so closing is queued only when a drag
                // step actually ran.
                if (PerformGripOnly() == true)
                {
                    PerformGripClosing();
                }
                PerformUserDefinedRedraw();
            }while (CancelComplete == false);
            // Empties the type restriction on exit, so the next run starts without a restriction
            // unless AddSelectionType is called again.
            InitSelectionTypes();
        }
        public void InitSelectionTypes()
        {
            selectionTypeList.Clear();
        }
        public void AddSelectionType(Type typedef)
        {
            selectionTypeList.Add(typedef);
        }
        /// <summary>
        /// Filter passed to the context during object selection. With no types listed every object
        /// passes; otherwise the first matching type wins. For example, with the list holding A and
        /// B, an object of type B is accepted after the first check fails.
        /// </summary>
        public bool CheckObjectSelection(object connectedObject)
        {
            bool found = false;
            if (selectionTypeList.Count == 0)
            {
                found = true;   //nothing defined as restriction
            }
            else
            {
                foreach (Type curtype in selectionTypeList)
                {
                    if (TypeTool.CheckObjectType(connectedObject, curtype))
                    {
                        found = true;
                        break;
                    }
                }
            }
            // An object that implements garvotor_interface_grip_selection decides for itself. Its
            // answer overrides the type check, in both directions.
            if (connectedObject is garvotor_interface_grip_selection)
            {
                found = ((garvotor_interface_grip_selection)connectedObject).CheckIsGripFunctionEnabled();
            }
            return found;
        }
        /// <summary>
        /// Clears the rejection flag before an object is asked whether it may be selected.
        /// </summary>
        public void InitObjectSelectionRejection()
        {
            SelectionRejected = false;
        }
        /// <summary>
        /// PerformSelectionOnly reads this flag right after the ObjectSelection call, so a
        /// rejection made during that call keeps the object out of selectedObjectList.
        /// </summary>
        public void RejectObjectSelection()
        {
            SelectionRejected = true;
        }
        /// <summary>
        /// Lets the user pick one more grip object and returns true once a new object is added. If
        /// the pick loop ends without adding one, it returns false. The added object is loaded at
        /// once, which runs InitGripFunction, StartGripFunction and GetObjectGripData on every
        /// selected object, and then its grip points are drawn.
        /// </summary>
        public bool PerformSelectionOnly(bool setGlobalInfo = false)
        {
            bool resval = false;

            IsSelectionActive = true;

            // Empties the prompt first, then shows the selection prompt.
            GC.DisplayText("");
            GC.DisplayText("Objekt auswählen");
            GC.InitSelection();
            // Only objects of garvotor_interface_grip type can be hit, and CheckObjectSelection
            // filters them further.
            GC.AddSelectionByType(typeof(garvotor_interface_grip));
            GC.SetSelectionDelegate(CheckObjectSelection);  //additional restrictions
            GC.ResetSelectWithTemporaryGrafic();
            // Keeps asking while the input is a selection. Any other input kind ends the loop and
            // the method returns false.
            while (GC.SelectObject() == InputKind.InputSelect)
            {
                bool allowObjectSelection = true;
                if (setGlobalInfo)
                {
                    graphicInteractiveContext.SetLastSelectedObjectForInformation(GC.SelectedObject);
                }
                // Only objects not yet selected are asked. Picking an object that is already
                // selected adds nothing, and the loop waits for another pick.
                if (selectedObjectList.Contains<object>(GC.SelectedObject) == false)
                {
                    // A throwaway GripDataObject used only for the ObjectSelection query. It is
                    // kept separate from gripObjectList.
                    GripDataObject tempgripobj = new GripDataObject();
                    // The cast relies on the type restriction added above.
                    tempgripobj.originalObject = (garvotor_interface_grip)GC.SelectedObject;
                    tempgripobj.gripTool = this;
                    InitObjectSelectionRejection();
                    currentFunction = CurrentFunctionDef.ObjectSelection;
                    tempgripobj.originalObject.GripFunction(tempgripobj);
                    if (SelectionRejected)
                    {
                        allowObjectSelection = false;   //not allowed to select
                    }
                }
                if (allowObjectSelection)
                {
                    if (selectedObjectList.Contains<object>(GC.SelectedObject) == false)
                    {
                        selectedObjectList.Add((garvotor_interface_grip)GC.SelectedObject);
                        // Rebuilds grip data for the whole selection, including the new object,
                        // and calls PerformGripInit because the argument is true.
                        LoadAndCalculateInternalData(true);
                        CallDrawGrippointData();
                        // Objects that also implement isl_interface_property are handed to the
                        // project interface as the current property object.
                        if (GC.SelectedObject is isl_interface_property)
                        {
                            InterfaceProjectManagement.Instance.IF_CallSetPropertyObject((isl_interface_property)GC.SelectedObject);
                        }
                        // Leaves after the first new object, so each call adds at most one object.
                        resval = true;
                        break;
                    }
                }
            }
            IsSelectionActive = false;
            return resval;
        }
        /// <summary>
        /// Adds the object without a duplicate check, unlike PerformSelectionOnly.
        /// </summary>
        public void AddSelectionObject(garvotor_interface_grip obj)
        {
            selectedObjectList.Add(obj);
        }
        /// <summary>
        /// Forwards to the full overload with no mouse move callback.
        /// </summary>
        public void PerformWithSingleObject(graphicInteractiveContext gc, garvotor_interface_grip withobj,
            bool useFreeMode, CallDraggingGripPointOnChangeEvent changefun = null)
        {
            PerformWithSingleObject(gc, withobj, useFreeMode, changefun, null);
        }
        /// <summary>
        /// Edits one given object without a selection step and runs one grip session through
        /// PerformGripOnly. It does not loop the way PerformComplete does, and it does not call
        /// PerformGripClosing itself afterwards.
        /// </summary>
        public void PerformWithSingleObject(graphicInteractiveContext gc, garvotor_interface_grip withobj, 
            bool useFreeMode, CallDraggingGripPointOnChangeEvent changefun = null, CallDraggingGripPointMouseMoveEvent movefun = null)
        {
            // Cancels through the context that was assigned before, ahead of replacing GC with gc.
            CallCancelFunction();
            Clear();
            GC = gc;
            AddSelectionObject(withobj);
            // gripObjectList is still empty at this point, so this call only empties and refreshes
            // the temporary display.
            CallDrawGrippointData();
            if (useFreeMode)
            {
                SetFreeMode();
            }
            else
            {
                SetSelectionMode();
            }
            // The callbacks are set after Clear because Clear resets them to null.
            SetRecallOnChange(changefun);
            SetGripPointEventFunction(movefun);
            PerformGripOnly();
        }
        public void SetGripPointEventFunction(CallDraggingGripPointMouseMoveEvent function)
        {
            CallDraggingGripPointMouseMoveEventFunction = function;
        }
        public void SetRecallOnChange(CallDraggingGripPointOnChangeEvent fun)
        {
            CallDraggingGripPointOnChangeEventFunction = fun;
        }
        public void ClearRecallOnChange()
        {
            CallDraggingGripPointOnChangeEventFunction = null;
        }
        /// <summary>
        /// The grip point picked in PerformGripOnly and worked on by drag steps and key handling.
        /// It stays set after the session ends.
        /// </summary>
        public GripPoint CurrentGripPoint;
        
        /// <summary>
        /// Registered as the key delegate while a point is dragged. Delete removes the current
        /// point. The D0 key resets rotation, but only when the current point is an angle point;
        /// other keys are ignored.
        /// </summary>
        public void CallOnKeyEvent(graphicInteractiveContext gc, System.Windows.Forms.KeyEventArgs key)
        {
            if(CurrentGripPoint == null) return;
            if (key.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                DeleteGripPoint(CurrentGripPoint);
            }
            else if (key.KeyCode == System.Windows.Forms.Keys.D0)
            {
                if (CurrentGripPoint.pointType == GripPoint.PointTypeDef.AngleType)
                {
                    PerformResetRotation();
                }
            }
        }
        /// <summary>
        /// The dragging function registered with the context, called for each mouse move. It moves
        /// the current point, optionally carries linked angle points along, lets the object
        /// recompute through GripFunction, and draws the point, the object, the external temporary
        /// objects and the linked objects into the dragging display list. During a drag,
        /// currentFunction holds ChangeObjectByGrip, as PerformGripOnly set it before input
        /// started.
        /// </summary>
        public void CallDraggingGripPointMouseMove(graphicInteractiveContext.DraggingData dragging)
        {
            HasDataChanged = true;    //Grip Point was moved... so, something has changed

            // Rotation points are collected before the current point moves, because they match on
            // the current point's position from before this step.
            List<GripPoint> startrotations = new List<GripPoint>();
            if (MoveRotationPointsByDraggingCenterPoint)
            {
                foreach (GripPoint startrotaionpoint in CurrentGripPoint.MainObject.gripPointList)
                {
                    if (startrotaionpoint != CurrentGripPoint)
                    {
                        if (startrotaionpoint.pointType == GripPoint.PointTypeDef.AngleType)
                        {
                            // Only angle points whose center equals the dragged point's position,
                            // compared exactly, follow the point.
                            if (startrotaionpoint.xcoordOriginal == CurrentGripPoint.xcoord &&
                                    startrotaionpoint.ycoordOriginal == CurrentGripPoint.ycoord)
                            {
                                startrotations.Add(startrotaionpoint);
                            }
                        }
                    }
                }
            }

            // A point that forbids coordinate change stays where it is, but the object is still
            // asked to recompute and everything is still redrawn.
            if (CurrentGripPoint.IsCoordChangeAllowed == true)
            {
                CurrentGripPoint.xcoord = dragging.World.X;
                CurrentGripPoint.ycoord = dragging.World.Y;
                // Z is reset to 0 and taken from the hit object only when that object is a point.
                CurrentGripPoint.zcoord = 0;
            }
            if (dragging.GC.SelectedObject != null)
            {
                if (dragging.GC.SelectedObject is solsaBex.InterfacePointBase) { CurrentGripPoint.zcoord = ((solsaBex.InterfacePointBase)dragging.GC.SelectedObject).Z; }
                SelectedGripTargetObject = dragging.GC.SelectedObject;
            }
            // The external callback runs before GripFunction, so any change it makes to the point
            // is part of what the object recomputes from.
            if (CallDraggingGripPointMouseMoveEventFunction != null)        //call external handling of MouseMove
            {
                CallDraggingGripPointMouseMoveEventFunction(CurrentGripPoint);
            }
            // ChangedGrippoints holds exactly the one point moved in this step.
            CurrentGripPoint.MainObject.ChangedGrippoints.Clear();
            CurrentGripPoint.MainObject.ChangedGrippoints.Add(CurrentGripPoint);
            CurrentGripPoint.MainObject.originalObject.GripFunction(CurrentGripPoint.MainObject);     //Change Object by Grip coordinates
            // The highlight flag is true only while the point itself is drawn, and it is set back
            // to false below.
            CurrentGripPoint.IsHighlightMode = true;
            CurrentGripPoint.drawObject(dragging.DGL);          //draw newly calculated point

            if (MoveRotationPointsByDraggingCenterPoint)
            {
                foreach (GripPoint startrotationgrip in startrotations)
                {
                    // Carries an angle point along with its center. The center jumps to the
                    // dragged position, and the grip is recomputed from that center using the old
                    // radius and BaseAngleOriginal. For example, with the center at (0,0) and the
                    // grip at (5,0), the distance is 5. If the dragged point is now at (2,3), the
                    // center becomes (2,3) and the grip is placed from (2,3) using a distance of 5
                    // and the original base angle.
                    double distance = GeoTool.Get().CoordDistance2D(startrotationgrip.xcoordOriginal, startrotationgrip.ycoordOriginal,
                            startrotationgrip.xcoord, startrotationgrip.ycoord);
                    startrotationgrip.xcoordOriginal = CurrentGripPoint.xcoord;
                    startrotationgrip.ycoordOriginal = CurrentGripPoint.ycoord;
                    GeoTool.Get().CalculatePointVectorCoord(startrotationgrip.xcoordOriginal, startrotationgrip.ycoordOriginal,
                            distance, startrotationgrip.BaseAngleOriginal, out startrotationgrip.xcoord, out startrotationgrip.ycoord);

                    startrotationgrip.drawObject(dragging.DGL);
                }
            }

            CurrentGripPoint.IsHighlightMode = false;
            // A drawable object is taken out of the graphic buffer and drawn into the dragging
            // list instead.
            if (CurrentGripPoint.MainObject.originalObject is garvotor_interface_drawable)
            {
                dragging.GC.DeactiveGraphicBuffer((garvotor_interface_drawable)CurrentGripPoint.MainObject.originalObject);
                ((garvotor_interface_drawable)CurrentGripPoint.MainObject.originalObject).drawObject(dragging.DGL);   //redraw itself to act as temporary object --> no double drawing over reloaded graphics data
            }
            // Runs after the object has recomputed and been drawn, so the callback sees the
            // updated object.
            if (CallDraggingGripPointOnChangeEventFunction != null)     //call external redraw of temporary objects
            {
                CallDraggingGripPointOnChangeEventFunction();
            }
            _linkedObjects.DrawAllLinkedObjects(dragging.DGL);
        }

        /// <summary>
        /// Total number of grip points over all objects after the last load or reload.
        /// PerformGripOnly continues only when it is above zero.
        /// </summary>
        protected int UsedGripPointCount = 0;
        /// <summary>
        /// Rebuilds gripObjectList from selectedObjectList and collects each object's points. The
        /// order matters: InitGripFunction runs only on a first call, StartGripFunction always
        /// runs, and GetObjectGripData lets each object add its points. For example, two objects
        /// that add 3 and 2 points give a UsedGripPointCount of 5. currentFunction is left at
        /// GetObjectGripData.
        /// </summary>
        protected void LoadAndCalculateInternalData(bool isFirstCall)
        {
            UsedGripPointCount = 0;
            gripObjectList.Clear();
            foreach (garvotor_interface_grip curgrip in selectedObjectList)
            {
                GripDataObject tempobj = new GripDataObject();
                tempobj.originalObject = curgrip;
                tempobj.gripTool = this;
                gripObjectList.Add(tempobj);
            }
            // Linked parents are registered on every call, including reloads after a click.
            _linkedObjects.AddLinkedParentObjects(selectedObjectList);
            if(isFirstCall == true) PerformGripInit();
            PerformGripStarting();
            currentFunction = CurrentFunctionDef.GetObjectGripData;
            foreach (GripDataObject curgripdataobj in gripObjectList)
            {
                curgripdataobj.originalObject.GripFunction(curgripdataobj);
                UsedGripPointCount += curgripdataobj.gripPointList.Count;
            }
        }
        /// <summary>
        /// Keeps the existing GripDataObjects, clears only their point lists, asks for the points
        /// again, and restores the function value it found. After DeleteGripPoint, that means
        /// currentFunction stays RemoveGripFunction.
        /// </summary>
        public void ReloadGripPoints()
        {
            CurrentFunctionDef lastfunction = currentFunction;
            currentFunction = CurrentFunctionDef.GetObjectGripData;
            UsedGripPointCount = 0;
            foreach (GripDataObject curgripdataobj in gripObjectList)
            {
                curgripdataobj.gripPointList.Clear();
                curgripdataobj.originalObject.GripFunction(curgripdataobj);
                UsedGripPointCount += curgripdataobj.gripPointList.Count;
            }
            currentFunction = lastfunction;
        }

        /// <summary>
        /// Asks the owning object to remove one point. DeletedGrippoints holds only that point
        /// during the RemoveGripFunction call. Afterwards the points are reloaded and redrawn, and
        /// a special event is fired on the context. If that ends the pending input as
        /// InputSpecialEvent, PerformGripOnly queues a local redraw.
        /// </summary>
        public void DeleteGripPoint(GripPoint grippoint)
        {
            grippoint.MainObject.DeletedGrippoints.Clear();
            grippoint.MainObject.DeletedGrippoints.Add(grippoint);
            currentFunction = CurrentFunctionDef.RemoveGripFunction;
            grippoint.MainObject.originalObject.GripFunction(grippoint.MainObject);
            ReloadGripPoints();
            CallDrawGrippointData();
            GC.FireSpecialEvent();
        }
        /// <summary>
        /// Sends ResetRotation to every object and then restores the previous function value. With
        /// no selection it returns before touching the context.
        /// </summary>
        public void PerformResetRotation()
        {
            if (selectedObjectList.Count < 1) return;
            CurrentFunctionDef lastfunction = ChangeFunction(CurrentFunctionDef.ResetRotation);
            foreach (GripDataObject curgripdataobj in gripObjectList)
            {
                curgripdataobj.originalObject.GripFunction(curgripdataobj);
            }
            ResetFunction(lastfunction);
            GC.FireSpecialEvent();
        }
        #endregion
        #region things for special properties
        /// <summary>
        /// Makes the first grip point whose connectedObject is the same reference as connobj the
        /// current point. Points without a connected object are skipped.
        /// </summary>
        public bool ReloadSelectedGripPointByConnectecObject(object connobj)
        {
            foreach (GripDataObject curgripdataobj in gripObjectList)
            {
                foreach (GripPoint curgriopoint in curgripdataobj.gripPointList)
                {
                    if (curgriopoint.connectedObject != null)
                    {
                        if (connobj == curgriopoint.connectedObject)
                        {
                            CurrentGripPoint = curgriopoint;
                            return true;
                        }
                    }
                }
            }
            // When no point matches, a message box is shown, false is returned, and
            // CurrentGripPoint keeps its previous value.
            System.Windows.Forms.DialogResult dr = System.Windows.Forms.MessageBox.Show("Griffpunktobjekt konnte nicht in der Liste gefunden werden");
            return false;
        }
        #endregion
        /// <summary>
        /// Sets up which objects a dragged point can hit. A type set through InitSelectionByType
        /// wins; otherwise the cached project types are used with priority. A layer restriction is
        /// added in either case.
        /// </summary>
        public void InitMoveGripSelection()
        {
            GC.InitSelection();
            if (MoveSelectionType != null)
            {
                GC.AddSelectionByType(MoveSelectionType);
            }
            else
            {
                if (CurrentSelectionTypes.Count == 0)
                {
                    InterfaceProjectManagement.Instance.IF_GetGrippointSelectionTypes(CurrentSelectionTypes);
                }
                GC.AddSelectionByTypesWithPriority(CurrentSelectionTypes);
            }
            if (MoveSelectionLayer != null)
            {
                GC.UseSelectionByLayer(MoveSelectionLayer);
            }
        }
        #region ViewFunction Redraw
        /// <summary>
        /// Queued after a click or a special event. When the data source runs it, the grip data is
        /// rebuilt against the changed objects.
        /// </summary>
        private class ViewFunctionLocalRedraw : lorlaZa.ViewFunctionBase
        {
            graphicInteractiveGripTool _gripTool = null;
            public ViewFunctionLocalRedraw(graphicInteractiveGripTool tool)
            {
                _gripTool = tool;
            }
            public override bool ViewFunction()
            {
                _gripTool.GripLocalRedrawFunction();
                return true;
            }
        }
        /// <summary>
        /// Redraws the linked parents, reloads without InitGripFunction, restores
        /// ChangeObjectByGrip (the load left GetObjectGripData), and draws the grips again.
        /// </summary>
        private void GripLocalRedrawFunction()
        {
            _linkedObjects.RedrawLinkedParentObjects();
            LoadAndCalculateInternalData(false);
            currentFunction = CurrentFunctionDef.ChangeObjectByGrip;
            CallDrawGrippointData();
            PerformUserDefinedRedraw();
        }
        /// <summary>
        /// Runs the grip editing loop for the current selection. Each pass lets the user pick a
        /// grip point, tells the object, registers the drag handlers and reads the target. A click
        /// or coordinate keeps the loop going with a queued local redraw. Cancel or no input
        /// restores, cancels and queues closing. Returns HasDataChanged, which is true if any drag
        /// step ran, even one that was later restored.
        /// </summary>
        public bool PerformGripOnly()
        {
            // With nothing selected, it returns false without using the context.
            if (selectedObjectList.Count < 1) return false;
            // Called with true, so InitGripFunction also runs here after PerformSelectionOnly has
            // already loaded with true.
            LoadAndCalculateInternalData(true);
            if (UsedGripPointCount > 0)
            {
                CallDrawGrippointData();
                currentFunction = CurrentFunctionDef.ChangeObjectByGrip;
                do
                {
                    GC.DisplayText("Griffpunkt auswählen");
                    GC.InitSelection();
                    // Only grip points can be hit in this step. GripPointUserDefined derives from
                    // GripPoint, so the cast below covers both.
                    GC.AddSelectionByType(typeof(GripPoint));
                    GC.AddSelectionByType(typeof(GripPointUserDefined));
                    GC.SelectWithTemporaryGrafic();
                    InputKind resinput = GC.SelectObject();
                    if (resinput == InputKind.InputSelect)
                    {
                        CurrentGripPoint = (GripPoint)GC.SelectedObject;
                        // Tells the owning object which point was picked, then switches back to
                        // ChangeObjectByGrip for the drag.
                        currentFunction = CurrentFunctionDef.GripPointSelected;
                        CurrentGripPoint.MainObject.originalObject.GripFunction(CurrentGripPoint.MainObject); //call selection event of grip point
                        currentFunction = CurrentFunctionDef.ChangeObjectByGrip;

                        // An object can set CancelDraggingLoop during GripPointSelected to end the
                        // session before any drag. The flag is cleared here so that the next
                        // session starts normally.
                        if (CurrentGripPoint.MainObject.CancelDraggingLoop == true)
                        {
                            CurrentGripPoint.MainObject.CancelDraggingLoop = false;
                            CancelComplete = true;
                            break;
                        }
                        InitMoveGripSelection();
                        // MouseMove marks drag steps. It becomes MouseClicked once the point is
                        // placed.
                        CurrentGripPoint.MainObject.CurrentMouseMode = GripDataObject.MouseModeDefinition.MouseMove;
                        GC.SetDraggingFunction(CallDraggingGripPointMouseMove);
                        GC.SetKeyEventDelegate(CallOnKeyEvent);
                        if (CurrentGripPoint.pointType == GripPoint.PointTypeDef.AngleType)
                        {
                            GC.DisplayText("<CTRL> Start neu setzen / <0>-Reset zum Initialwert");
                        }
                        else
                        {
                            GC.DisplayText("<ENTF> löscht den Griffpunkt");
                        }
                        // Clears the hit from picking the grip point before the drag input starts.
                        GC.ResetSelectWithTemporaryGrafic();
                        GC.SetPerformSelectionWithSubObjects();
                        resinput = InputKind.InputNothing;
                        // Cleared so that a stale target from an earlier drag is not seen.
                        SelectedGripTargetObject = null;

                        if (currentInputMode == CurrentInputModeDef.InputModeSelection)
                        {
                            resinput = GC.InputCoordAndSelect();
                        }
                        else if (currentInputMode == CurrentInputModeDef.InputModeFree)
                        {
                            resinput = GC.InputCoord(false);
                        }
                        bool leaveLoop = false;
                        switch(resinput)
                        {
                            // Cancel or no input. The point is restored unless CallCloseFunction
                            // cleared CancelWithRestoreData. Objects then recompute, get the
                            // cancel call, closing is queued, the grips are rebuilt and drawn, and
                            // the loop ends.
                            case InputKind.InputCanceled:
                            case InputKind.InputNothing:
                                GC.RemoveDraggingFunction();
                                if (CancelWithRestoreData == true)
                                {
                                    CurrentGripPoint.CancelAndRestore();
                                }
                                PerformGripChanging();
                                PerformGripCancel();
                                PerformGripClosing();

                                LoadAndCalculateInternalData(false);
                                currentFunction = CurrentFunctionDef.ChangeObjectByGrip;
                                CallDrawGrippointData();
                                CancelComplete = true;
                                break;
                            // The point was placed. MouseClicked is set before the dragging
                            // function is recalled, so a drag step reached through that recall
                            // sees the clicked mode in the GripDataObject.
                            case InputKind.InputSelect: 
                            case InputKind.InputCoord:
                                CurrentGripPoint.MainObject.CurrentMouseMode = GripDataObject.MouseModeDefinition.MouseClicked;
                                GC.RecallDraggingFunction();
                                GC.RemoveDraggingFunction();
                                // gripObjectList cannot be empty here, because a grip point was
                                // picked from it.
                                gc.UsedDataSourceModule.MainDataSource.PushViewFunctionAfter(new ViewFunctionLocalRedraw(this));
                                InterfaceProjectManagement.Instance.IF_CallRedrawByObject(gripObjectList[0].originalObject);
                                break;
                            case InputKind.InputSpecialEvent:
                                GC.RemoveDraggingFunction();
                                gc.UsedDataSourceModule.MainDataSource.PushViewFunctionAfter(new ViewFunctionLocalRedraw(this));
                                InterfaceProjectManagement.Instance.IF_CallRedrawByObject(gripObjectList[0].originalObject);
                                break;
                            // Any other input ends the loop without restore, cancel or closing.
                            default:
                                GC.RemoveDraggingFunction();
                                leaveLoop = true;
                                break;
                        }
                        if (leaveLoop)
                        {
                            break;
                        }
                    }
                    else if(resinput == InputKind.InputCanceled)
                    {
                        // Cancelling while picking a grip point sends only the cancel call.
                        // Nothing is restored or closed, and CancelComplete is not set.
                        PerformGripCancel();
                        break;
                    }
                    else
                    {
                        // Any other result of picking a grip point redraws through the first
                        // object and leaves the loop. CancelComplete stays as it was, so
                        // PerformComplete starts a new round.
                        if (gripObjectList.Any())
                        {
                            InterfaceProjectManagement.Instance.IF_CallRedrawByObject(gripObjectList.First().originalObject);
                        }
                        break;
                    }
                }
                while (CancelComplete == false);
            }
            else
            {
                GC.DisplayText("kein Griffpunkt gefunden");
            }
            // Buffered graphics were deactivated for the drawable object during drag steps. They
            // are reactivated on every exit path.
            GC.ReactivateBufferedGraphics();
            return HasDataChanged;
        }

        #endregion

        #region function calls to grip-objects
        /// <summary>
        /// Sends InitGripFunction to every object. With no selection it returns at once.
        /// </summary>
        public void PerformGripInit()
        {
            if(selectedObjectList.Count < 1)    return;
            currentFunction = CurrentFunctionDef.InitGripFunction;
            foreach(GripDataObject curgripdataobj in gripObjectList)
            {
                curgripdataobj.originalObject.GripFunction(curgripdataobj);
            }
        }
        /// <summary>
        /// Sends StartGripFunction to every object. With no selection it returns at once.
        /// </summary>
        public void PerformGripStarting()
        {
            if (selectedObjectList.Count < 1) return;
            currentFunction = CurrentFunctionDef.StartGripFunction;
            foreach (GripDataObject curgripdataobj in gripObjectList)
            {
                curgripdataobj.originalObject.GripFunction(curgripdataobj);
            }
        }
        /// <summary>
        /// Sends ChangeObjectByGrip to every object. There is no selection guard, and with an empty
        /// list nothing is called.
        /// </summary>
        public void PerformGripChanging()
        {
            currentFunction = CurrentFunctionDef.ChangeObjectByGrip;
            foreach (GripDataObject curgripdataobj in gripObjectList)
            {
                curgripdataobj.originalObject.GripFunction(curgripdataobj);
            }
        }
        /// <summary>
        /// Lets an object or caller trigger a recompute of all objects and a redraw of the grips
        /// outside a drag step.
        /// </summary>
        public void RecallGripChanging()
        {
            PerformGripChanging();
            CallDrawGrippointData();    //need to redraw coordinates (local display list in this case contains no graphics data)
        }
        /// <summary>
        /// Sends CancelGripFunction to every object. There is no selection guard.
        /// </summary>
        public void PerformGripCancel()
        {
            currentFunction = CurrentFunctionDef.CancelGripFunction;
            foreach (GripDataObject curgripdataobj in gripObjectList)
            {
                curgripdataobj.originalObject.GripFunction(curgripdataobj);
            }
        }
        /// <summary>
        /// Queues the close step and triggers a redraw through the first selected object. It
        /// requires a non-empty selectedObjectList, because First throws on an empty sequence.
        /// </summary>
        public void PerformGripClosing()
        {
            gc.UsedDataSourceModule.MainDataSource.PushViewFunctionAfter(new ViewFunctionLocalClose(this));
            InterfaceProjectManagement.Instance.IF_CallRedrawByObject(selectedObjectList.First());
        }
        /// <summary>
        /// Takes a copy of the grip object list when it is constructed, so the queued close still
        /// reaches the objects after a later Clear empties the tool's list.
        /// </summary>
        private class ViewFunctionLocalClose : lorlaZa.ViewFunctionBase
        {
            graphicInteractiveGripTool _gripTool = null;
            private List<GripDataObject> _gripObjectList = new List<GripDataObject>();
            public ViewFunctionLocalClose(graphicInteractiveGripTool tool)
            {
                _gripTool = tool;
                _gripObjectList.AddRange(tool.gripObjectList);
            }

            /// <summary>
            /// Sends CloseGripFunctionCurrentObject and then the standard notification to each
            /// copied object. It then clears temporary and dragging data, redraws through the first
            /// object and redraws the linked parents.
            /// </summary>
            private void MainGripClosing()
            {
                if (_gripObjectList.Count < 1)    return;
                _gripTool.currentFunction = graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject;
                foreach (GripDataObject curgripdataobj in _gripObjectList)
                {
                    curgripdataobj.originalObject.GripFunction(curgripdataobj);
                    bool resnotnotification = NotificationBaseClass.CallStandardNotification(curgripdataobj.originalObject);
                }
                _gripTool.GC.UsedDataSourceModule.MainDataSource.ClearTempAndDraggingData();
                InterfaceProjectManagement.Instance.IF_CallRedrawByObject(_gripObjectList[0].originalObject);
                _gripTool._linkedObjects.RedrawLinkedParentObjects();
            }
            /// <summary>
            /// Runs MainGripClosing through ThreadHelper.CallInvokeIfRequired and always reports
            /// true.
            /// </summary>
            public override bool ViewFunction()
            {
                ThreadHelper.CallInvokeIfRequired(o => o.MainGripClosing(), this);
                return true;
            }
        }
        #endregion
        #region draw handling
        /// <summary>
        /// Replaces the temporary display contents with the current grips and refreshes it.
        /// DoEvents processes pending window messages, so queued paint requests run before the
        /// method returns.
        /// </summary>
        public void CallDrawGrippointData()
        {
            GC.TGL.Clear();
            DrawGrippointData(GC.TGL);
            GC.RedrawTemp();
            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Each drawable object is drawn before its own points, so the points land on top of it.
        /// </summary>
        public void DrawGrippointData(lorlaZa.localDisplayList GL)
        {
            foreach (GripDataObject curgripdataobject in gripObjectList)
            {
                if (curgripdataobject.originalObject is garvotor_interface_drawable)
                {
                    ((garvotor_interface_drawable)(curgripdataobject.originalObject)).drawObject(GL);
                }
                foreach (GripPoint curgrippoint in curgripdataobject.gripPointList)
                {
                    curgrippoint.drawObject(GL);
                }
            }
        }
        #endregion

        /// <summary>
        /// The exchange record between the tool and one edited object. GripFunction reads the
        /// changed and deleted points and the mouse mode from it, adds grip points through its Add
        /// methods, and can set CancelDraggingLoop. It can also reach the tool's selection and
        /// redraw calls.
        /// </summary>
        public class GripDataObject
        {
            public garvotor_interface_grip originalObject;
            public graphicInteractiveGripTool gripTool;
            public List<GripPoint> gripPointList = new List<GripPoint>();
            /// <summary>
            /// Filled by the drag step with the one point that moved.
            /// </summary>
            public List<GripPoint> ChangedGrippoints = new List<GripPoint>();
            /// <summary>
            /// Filled by DeleteGripPoint with the one point to remove.
            /// </summary>
            public List<GripPoint> DeletedGrippoints = new List<GripPoint>();
            public enum MouseModeDefinition { Undefined, MouseMove, MouseClicked }
            public MouseModeDefinition CurrentMouseMode = MouseModeDefinition.Undefined;
            /// <summary>
            /// Set by the object to end the session right after a point is picked. PerformGripOnly
            /// clears it again.
            /// </summary>
            public bool CancelDraggingLoop = false;


            /// <summary>
            /// Default color and sizes used by the Add overloads that take no color or size.
            /// </summary>
            private static Color StandardColor = Color.OrangeRed;
            public static double StandardPointSize = 4;
            private static double StandardLineSize = 0.01;

            /// <summary>
            /// Adds an offset point at the given position. The original equals the current
            /// position, so its offset starts at zero.
            /// </summary>
            public void AddGripPointMoveOffset(solsaBex.InterfacePointBase point, int index)
            {
                GripPoint tempgrip = new GripPoint();
                tempgrip.xcoord = point.X;
                tempgrip.ycoord = point.Y;
                tempgrip.index = index;
                tempgrip.MainObject = this;
                tempgrip.pointType = GripPoint.PointTypeDef.OffsetType;
                tempgrip.color = StandardColor;
                tempgrip.size = StandardPointSize;
                tempgrip.xcoordOriginal = point.X;
                tempgrip.ycoordOriginal = point.Y;
                gripPointList.Add(tempgrip);
            }
            /// <summary>
            /// Adds one offset point at the midpoint of pa and pe, computed by CalculateMidPoint.
            /// </summary>
            public void AddGripPointMoveOffset(solsaBex.InterfacePointBase pa,solsaBex.InterfacePointBase pe, int index)
            {
                GeoPoint tmppoint = new GeoPoint();
                GeoTool.Get().CalculateMidPoint(pa, pe, ref tmppoint);

                GripPoint startgrip = new GripPoint();
                startgrip.xcoord = tmppoint.X;
                startgrip.ycoord = tmppoint.Y;
                startgrip.index = index;
                startgrip.MainObject = this;
                startgrip.pointType = GripPoint.PointTypeDef.OffsetType;
                startgrip.color = StandardColor;
                startgrip.size = StandardPointSize;
                startgrip.xcoordOriginal = tmppoint.X;
                startgrip.ycoordOriginal = tmppoint.Y;
                gripPointList.Add(startgrip);
            }
            public void AddGripPointRotationAngle(solsaBex.InterfacePointBase basepoint, double baseangle, int index)
            {
                AddGripPointRotationAngle(basepoint.X, basepoint.Y, baseangle, index);
            }
            public void AddGripPointRotationAngle(solsaBex.InterfacePointBase basepoint, double baseangle, double offset, int index)
            {
                AddGripPointRotationAngle(basepoint.X, basepoint.Y, baseangle, offset, index);
            }
            /// <summary>
            /// Uses a default offset of 5.0 between the center and the grip.
            /// </summary>
            public void AddGripPointRotationAngle(double xc, double yc, double baseangle, int index)
            {
                AddGripPointRotationAngle(xc, yc, baseangle, 5.0, index);
            }
            public void AddGripPointRotationAngle(double xc, double yc, double baseangle, double offset, int index)
            {
                AddGripPointRotationAngle(xc, yc, baseangle, offset, index, StandardPointSize);
            }
            public void AddGripPointRotationAngle(solsaBex.InterfacePointBase basepoint, double baseangle, double offset, int index, double size)
            {
                AddGripPointRotationAngle(basepoint.X, basepoint.Y, baseangle, offset, index, size);
            }
            public void AddGripPointRotationAngle(double xc, double yc, double baseangle, double offset, int index, double size)
            {
                AddGripPointRotationAngle(xc, yc, baseangle, offset, index, size, StandardLineSize);
            }
            public void AddGripPointRotationAngle(solsaBex.InterfacePointBase basepoint, double baseangle, double offset, int index, double size, double lineSize)
            {
                AddGripPointRotationAngle(basepoint.X, basepoint.Y, baseangle, offset, index, size, lineSize);
            }
            /// <summary>
            /// Places an angle grip offset units from the center along baseangle. The original
            /// coordinates hold the center rather than the grip, so DrawToDrawingCanvas draws a
            /// line from the grip to the center, and GetRotationAngle measures the direction from
            /// the center to the grip.
            /// </summary>
            public void AddGripPointRotationAngle(double xc, double yc, double baseangle, double offset, int index, double size, double lineSize)
            {
                double xcoord, ycoord;
                GeoTool.Get().CalculatePointVectorCoord(xc, yc, offset, baseangle, out xcoord, out ycoord);

                GripPoint tempgrip = new GripPoint();
                tempgrip.BaseAngleOriginal = baseangle;
                tempgrip.xcoord = xcoord;
                tempgrip.ycoord = ycoord;
                tempgrip.xcoordOriginal = xc;
                tempgrip.ycoordOriginal = yc;
                tempgrip.index = index;
                tempgrip.size = size;
                tempgrip.lineSize = lineSize;
                tempgrip.MainObject = this;
                tempgrip.pointType = GripPoint.PointTypeDef.AngleType;
                tempgrip.color = Color.Green;
                gripPointList.Add(tempgrip);
            }
            public void AddGripPointRotationAngle(GeoPoint gpCenter, GeoPoint gpRotate, int index)
            {
                AddGripPointRotationAngle(gpCenter, gpRotate, index, StandardPointSize);
            }
            public void AddGripPointRotationAngle(GeoPoint gpCenter, GeoPoint gpRotate, int index, double size)
            {
                AddGripPointRotationAngle(gpCenter, gpRotate, index, size, StandardLineSize);
            }
            /// <summary>
            /// Builds an angle grip from a center and a rotate point. When PointDistance is under
            /// 0.05, the rotate point's X is set to center X plus 0.3 first. For example, center
            /// (1,1) with rotate point (1.01,1.02) is that close, so the grip goes to (1.3,1.02)
            /// and the base angle is taken toward it.
            /// </summary>
            public void AddGripPointRotationAngle(GeoPoint gpCenter, GeoPoint gpRotate, int index, double size, double lineSize)
            {
                if (GeoTool.Get().PointDistance(gpCenter,gpRotate) < 0.05)
                {
                    gpRotate.X = gpCenter.X + 0.3;
                }
                GripPoint tempgrip = new GripPoint();
                tempgrip.BaseAngleOriginal = GeoTool.Get().PointDirection(gpCenter, gpRotate);
                tempgrip.xcoord = gpRotate.X;
                tempgrip.ycoord = gpRotate.Y;
                tempgrip.xcoordOriginal = gpCenter.X;
                tempgrip.ycoordOriginal = gpCenter.Y;
                tempgrip.index = index;
                tempgrip.size = size;
                tempgrip.lineSize = lineSize;
                tempgrip.MainObject = this;
                tempgrip.pointType = GripPoint.PointTypeDef.AngleType;
                tempgrip.color = Color.Green;
                gripPointList.Add(tempgrip);
            }
            /// <summary>
            /// The AddGripPoint overloads all end in the six-argument version. Defaults are index
            /// -1 only for the object overload, no connected object, the standard color and the
            /// standard size. pointType stays MoveType.
            /// </summary>
            public void AddGripPoint(solsaBex.InterfacePointBase point, int index)
            {
                AddGripPoint(point.X, point.Y, index, null, StandardColor);
            }
            public void AddGripPoint(double xc, double yc, int index)
            {
                AddGripPoint(xc, yc, index, null, StandardColor);
            }
            public void AddGripPoint(solsaBex.InterfacePointBase point, int index, double size)
            {
                AddGripPoint(point.X, point.Y, index, null, StandardColor, size);
            }
            public void AddGripPoint(double xc, double yc, int index, double size)
            {
                AddGripPoint(xc, yc, index, null, StandardColor, size);
            }
            public void AddGripPoint(solsaBex.InterfacePointBase point, int index, Color color)
            {
                AddGripPoint(point.X, point.Y, index, null, color);
            }
            public void AddGripPoint(double xc, double yc, int index, Color color)
            {
                AddGripPoint(xc, yc, index, null, color);
            }
            public void AddGripPoint(solsaBex.InterfacePointBase point, int index, Color color, double size)
            {
                AddGripPoint(point.X, point.Y, index, null, color, size);
            }
            public void AddGripPoint(double xc, double yc, int index, Color color, double size)
            {
                AddGripPoint(xc, yc, index, null, color, size);
            }
            /// <summary>
            /// Adds a point tied to obj with index -1. ReloadSelectedGripPointByConnectecObject
            /// finds such points by their connected object.
            /// </summary>
            public void AddGripPoint(double xc, double yc, Object obj)
            {
                AddGripPoint(xc, yc, -1, obj, StandardColor);
            }
            public void AddGripPoint(double xc, double yc, int index, Object obj, Color color)
            {
                AddGripPoint(xc, yc, index, obj, color, StandardPointSize);
            }
            /// <summary>
            /// Creates a move point whose original equals its position and adds it to this object's
            /// list.
            /// </summary>
            public void AddGripPoint(double xc, double yc, int index, Object obj, Color color, double size)
            {
                GripPoint tempgrip = new GripPoint();
                tempgrip.xcoord = xc;
                tempgrip.ycoord = yc;
                tempgrip.xcoordOriginal = xc;
                tempgrip.ycoordOriginal = yc;
                tempgrip.index = index;
                tempgrip.connectedObject = obj;
                tempgrip.color = color;
                tempgrip.size = size;
                tempgrip.MainObject = this;
                gripPointList.Add(tempgrip);
            }
            public GripPointUserDefined AddUserDefinedGripPointLineCenter(solsaBex.InterfacePointBase linepa, solsaBex.InterfacePointBase linepe,
                int index, int usageflag, Color color)
            {                
                return AddUserDefinedGripPointLineCenter(linepa, linepe, index, usageflag, color, StandardPointSize);
            }
            /// <summary>
            /// Adds a user-defined point at the midpoint of the line. GraphicBaseAngle is the
            /// direction from linepa to linepe, and the triangle drawing uses it to orient itself.
            /// </summary>
            public GripPointUserDefined AddUserDefinedGripPointLineCenter(solsaBex.InterfacePointBase linepa, solsaBex.InterfacePointBase linepe, int index, int usageflag, Color color, double size)
            {
                GeoPoint tempmidpoint = new GeoPoint();
                bool resmid = GeoTool.Get().CalculateMidPoint(linepa, linepe, ref tempmidpoint);
                GripPointUserDefined tempgrip = new GripPointUserDefined();
                tempgrip.xcoord = tempmidpoint.X;
                tempgrip.ycoord = tempmidpoint.Y;
                tempgrip.xcoordOriginal = tempmidpoint.X;
                tempgrip.ycoordOriginal = tempmidpoint.Y;
                tempgrip.GraphicBaseAngle = GeoTool.Get().PointDirection(linepa, linepe);
                tempgrip.index = index;
                tempgrip.UsageFlag = usageflag;
                tempgrip.color = color;
                tempgrip.size = size;
                tempgrip.MainObject = this;
                gripPointList.Add(tempgrip);
                return tempgrip;
            }
            /// <summary>
            /// Adds a user-defined point with the given display type. With coordchange false, drag
            /// steps leave its coordinates unchanged.
            /// </summary>
            public GripPointUserDefined AddUserDefinedGripPoint(solsaBex.InterfacePointBase cp, int index, int usageflag, Color color, double size, GripPointUserDefined.DisplayTypeDef displaytype, bool coordchange)
            {
                GripPointUserDefined tempgrip = new GripPointUserDefined();
                tempgrip.xcoord = cp.X;
                tempgrip.ycoord = cp.Y;
                tempgrip.xcoordOriginal = cp.X;
                tempgrip.ycoordOriginal = cp.Y;
                tempgrip.index = index;
                tempgrip.UsageFlag = usageflag;
                tempgrip.color = color;
                tempgrip.size = size;
                tempgrip.MainObject = this;
                tempgrip.DisplayType = displaytype;
                tempgrip.IsCoordChangeAllowed = coordchange;
                gripPointList.Add(tempgrip);
                return tempgrip;
            }

            #region calls to tool
            /// <summary>
            /// Passes the setting to the tool, where it stays in force across sessions.
            /// </summary>
            public void InitSelectionByType(Type seltype)
            {
                gripTool.InitSelectionByType(seltype);
            }
            public void InitSelectionByLayer(object sellayer)
            {
                gripTool.InitSelectionByLayer(sellayer);
            }
            public void RedrawAll()
            {
                gripTool.RedrawAll();
            }
            public void ApplyObjectStates()
            {
                gripTool.ApplyObjectStates();
            }
            #endregion
        }
        /// <summary>
        /// A single handle. It keeps its current coordinates next to the originals, which lets it
        /// restore itself and report offsets. It draws itself directly onto the canvas, reports a
        /// hit when the cursor is within the search radius, and names its owning object as the
        /// selection parent.
        /// </summary>
        public class GripPoint : garvotor_interface_transformable, garvotor_interface_drawable, solsaBex.InterfacePointBase, solvino.lorlaZa.Interfaces.GraphicCanvasDrawingObjectInterface,
            garvotor_interface_interactiveSelectionGetParentObject, garvotor_interface_interactiveSelectionChangeText, solvino.lorlaZa.Interfaces.GraphicInputHandlerInterfaceSelection
        {
            #region garvotor_interface_interactiveSelectionGetParentObject Members

            /// <summary>
            /// Returns the edited object that owns this point. If reaching it throws, for example
            /// because MainObject is null, the exception is caught and null is returned.
            /// </summary>
            public object IF_GetSelectionParentObject()
            {
                try
                {
                    return MainObject.originalObject;
                }
                catch { }
                return null;
            }
            #endregion


            #region garvotor_interface_interactiveSelectionChangeText Members

            /// <summary>
            /// Prefixes the selection text with the grip label.
            /// </summary>
            public string IF_SelectionChangeText(string oldtext)
            {
                return "Griff an:" + oldtext;
            }

            #endregion
            /// <summary>
            /// AngleType also draws a line to its center. The other types are drawn as a plain
            /// circle.
            /// </summary>
            public enum PointTypeDef{MoveType,OffsetType,AngleType};
            public graphicInteractiveGripTool.GripPoint.PointTypeDef pointType = PointTypeDef.MoveType;
            public Color color = Color.Orange;
            public bool IsHighlightMode = false;
            public double size = 4;
            public double lineSize = 0.01;
            /// <summary>
            /// The current position, which is changed by dragging and transforms.
            /// </summary>
            public double xcoord, ycoord, zcoord;
            /// <summary>
            /// The starting position for restore and offsets. For angle points it holds the center
            /// instead.
            /// </summary>
            public double xcoordOriginal, ycoordOriginal, zcoordOriginal;
            public double BaseAngle,BaseAngleOriginal;
            public int index;
            public int UsageFlag = 0;
            public object connectedObject = null;
            public GripDataObject MainObject;
            public bool IsCoordChangeAllowed = true;
            public bool ChangeIsHandled;

            public virtual bool IsUserDefined()
            {
                return false;
            }
            /// <summary>
            /// Only queues this point for direct canvas drawing. The drawing itself happens in
            /// DrawToDrawingCanvas.
            /// </summary>
            public virtual bool drawObject(lorlaZa.localDisplayList GL)
            {
                GL.AddDrawDirectToCanvas(this);
                return true;
            }
            public virtual bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
            {
                // Draws a circle 1.8 times size across, so the default size of 4 passes 7.2 to
                // DrawCirclePIXEL. The circle is half transparent and shadowed, and the canvas's
                // highlight or dragging state chooses the colors.
                double tempsize = size * 1.8;
                double baselinesize = 1;
                double xpix,ypix;
                canvas.TransformCoordWorldToPixel(xcoord, ycoord, out xpix, out ypix);
                canvas.SetTransparencyPercent(50);
                canvas.SetCurrentBorderFillMode(true, true);
                // The line from the grip to the center is drawn before the circle, so the circle
                // covers its end.
                if (pointType == PointTypeDef.AngleType)
                {
                    canvas.SetCurrentColorBorder(Color.Black);
                    double xpixsnap, ypixsnap;
                    canvas.TransformCoordWorldToPixel(xcoordOriginal, ycoordOriginal, out xpixsnap, out ypixsnap);
                    bool resline = canvas.DrawLinePIXEL(xpix, ypix, xpixsnap, ypixsnap, 1);
                }
                if (canvas.IsHighlightModeActive() == true)
                {
                    canvas.SetCurrentColorBorder(Color.Magenta);
                    canvas.SetCurrentColorFill(color);
                }
                else if (canvas.IsDraggingModeActive() == true)
                {
                    canvas.SetCurrentColorBorder(Color.Magenta);
                    canvas.SetCurrentColorFill(Color.Red);
                }
                else
                {
                    canvas.SetCurrentColorBorder(Color.DarkBlue);
                    canvas.SetCurrentColorFill(color);
                }
                // Shadow, transparency and fill mode are turned back off after the circle, leaving
                // border-only mode set for the next drawing on the canvas.
                canvas.SetCurrentLineWidth(baselinesize);
                canvas.DrawShadowON(Color.Black, 50);
                bool res = canvas.DrawCirclePIXEL(xpix, ypix, tempsize, baselinesize);
                canvas.DrawShadowOFF();
                canvas.SetTransparencyPercentOFF();
                canvas.SetCurrentBorderFillMode(true, false);
                return true;
            }
            /// <summary>
            /// Reports a hit when the cursor lies within the search radius. For example, with a
            /// radius of 3, a point 2.5 from the cursor is added and a point 3.1 away is not.
            /// </summary>
            public virtual void IF_GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData)
            {
                double searchradius = selectionData.GetSearchRadius();
                if (selectionData.GetCoordDistance2DToCursor(xcoord, ycoord) <= searchradius)
                {
                    selectionData.AddOriginalObject(xcoord, ycoord);
                }
            }

            #region garvotor_interface_transformable Members

            /// <summary>
            /// Only the current x and y are transformed. Z and the originals stay as they are, so
            /// afterwards the offsets include the transform's displacement.
            /// </summary>
            public void Transform(transformationDefinitionBase transform)
            {
                transform.Transform(ref xcoord, ref ycoord);
            }
            public void TransformProject(transformationDefinitionBase transform)
            {
                transform.Transform(ref xcoord, ref ycoord);
            }

            #endregion

            /// <summary>
            /// Puts x, y and z back to their original values.
            /// </summary>
            public void CancelAndRestore()
            {
                xcoord = xcoordOriginal;
                ycoord = ycoordOriginal;
                zcoord = zcoordOriginal;
            }
            /// <summary>
            /// The offsets are the current position minus the original. For example, original
            /// (10,5) and current (12,4) give (2,-1).
            /// </summary>
            public void GetOffsetValues(out double xoffset, out double yoffset)
            {
                xoffset = xcoord - xcoordOriginal;
                yoffset = ycoord - ycoordOriginal;
            }
            /// <summary>
            /// Makes the current x and y the new originals, so later offsets start at zero. The
            /// original z is not touched.
            /// </summary>
            public void ResetOffsetValues()
            {
                xcoordOriginal = xcoord;
                ycoordOriginal = ycoord;
            }
            public double GetOffsetX()
            {
                return xcoord - xcoordOriginal;
            }
            public double GetOffsetY()
            {
                return ycoord - ycoordOriginal;
            }
            /// <summary>
            /// The direction from the original to the current position. For an angle point, that is
            /// the direction from the center to the grip.
            /// </summary>
            public double GetRotationAngle()
            {
                return GeoTool.Get().CoordDirection(xcoordOriginal, ycoordOriginal, xcoord, ycoord);
            }
            #region solsaBex.InterfacePointBase Members

            /// <summary>
            /// The point interface maps straight onto the current coordinates, and Is3D is always
            /// false.
            /// </summary>
            public double X
            {
                get { return xcoord; }
                set { xcoord = value; }
            }

            public double Y
            {
                get { return ycoord; }
                set { ycoord = value; }
            }

            public double Z
            {
                get { return zcoord; }
                set { zcoord = value; }
            }

            public bool Is3D
            {
                get { return false; }
            }

            #endregion
        }
        /// <summary>
        /// A handle drawn as a triangle or a square instead of a circle. Point and Line display
        /// types draw nothing in DrawToDrawingCanvas and still report true.
        /// </summary>
        public class GripPointUserDefined : GripPoint, solvino.lorlaZa.Interfaces.GraphicCanvasDrawingObjectInterface, solvino.lorlaZa.Interfaces.GraphicInputHandlerInterfaceSelection
        {
            public enum DisplayTypeDef{Point,Triangle,Line,Quadrat};
            public double GraphicScaleFactor = 1.0;
            public double GraphicBaseSize = 1.5;
            /// <summary>
            /// World angle that orients the triangle. It keeps its default unless it is set, as
            /// AddUserDefinedGripPointLineCenter does.
            /// </summary>
            public double GraphicBaseAngle = 1.0;
            public DisplayTypeDef DisplayType = DisplayTypeDef.Triangle;

            public override bool IsUserDefined()
            {
                return false;
            }
            public override bool drawObject(lorlaZa.localDisplayList GL)
            {
                GL.AddDrawDirectToCanvas(this);
                return true;
            }
            /// <summary>
            /// Draws in pixel space around the point's screen position. The triangle's apex sits on
            /// the point, and the square is centered on it.
            /// </summary>
            public override bool DrawToDrawingCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingInterface canvas)
            {
                if (DisplayType == DisplayTypeDef.Triangle)
                {
                    double lineSize = 1.0;
                    double dimsize = 22.0;  //arrow dimension length

                    // Turns the base angle by a quarter turn, converts it to pixel space, passes
                    // it through TrimAngleQuadrant12, and then turns it by a half turn. The result
                    // is the direction in which the triangle opens.
                    double absangle = canvas.TransformAngleWorldToPixel(GraphicBaseAngle + (Math.PI / 2.0));
                    absangle = GeoTool.Get().TrimAngleQuadrant12(absangle);
                    absangle = absangle + (Math.PI);
                    double xcoordp, ycoordp;
                    canvas.TransformCoordWorldToPixel(xcoord, ycoord, out xcoordp, out ycoordp);

                    GeoPoint tempsnapp = new GeoPoint(xcoordp, ycoordp);
                    GeoPoint tempp1 = new GeoPoint();
                    GeoPoint tempp2 = new GeoPoint();
                    GeoObjectPolyline tempgop = new GeoObjectPolyline();
                    // The two sides lie 0.14 radians on either side of that direction and are 22
                    // pixels long. This gives an opening of about 16 degrees and a far edge about
                    // 6.1 pixels wide, since 44 times sin 0.14 is about 6.14.
                    double anglediff = 0.14;
                    bool resval = GeoTool.Get().CalculatePointVector(tempsnapp, dimsize, absangle + anglediff, ref tempp1);
                    resval = GeoTool.Get().CalculatePointVector(tempsnapp, dimsize, absangle - anglediff, ref tempp2);
                    tempgop.AddPoint(tempsnapp);
                    tempgop.AddPoint(tempp1);
                    tempgop.AddPoint(tempp2);

                    canvas.SetTransparencyPercent(50);
                    canvas.SetCurrentBorderFillMode(true, true);
                    if (canvas.IsHighlightModeActive() == true)
                    {
                        canvas.SetCurrentColorBorder(Color.Magenta);
                        canvas.SetCurrentColorFill(color);
                    }
                    else if (canvas.IsDraggingModeActive() == true)
                    {
                        canvas.SetCurrentColorBorder(Color.Magenta);
                        canvas.SetCurrentColorFill(Color.Red);
                    }
                    else
                    {
                        canvas.SetCurrentColorBorder(Color.DarkBlue);
                        canvas.SetCurrentColorFill(Color.Blue);
                    }
                    canvas.DrawShadowON(Color.Black, 50);
                    bool res = canvas.DrawPolylinePIXEL(tempgop, lineSize);
                    canvas.DrawShadowOFF();
                    canvas.SetTransparencyPercentOFF();
                    canvas.SetCurrentBorderFillMode(true, false);
                }
                else if (DisplayType == DisplayTypeDef.Quadrat)
                {
                    // A square 16 pixels across, made of corners at plus and minus 8 pixels around
                    // the point, closed into a polygon.
                    double lineSize = 1.0;
                    double dimsize = 8.0;  //arrow dimension length
                    double xcoordp, ycoordp;
                    canvas.TransformCoordWorldToPixel(xcoord, ycoord, out xcoordp, out ycoordp);

                    GeoObjectPolyline tempgop = new GeoObjectPolyline();
                    GeoPoint tempp1 = tempgop.AddPoint(xcoordp - dimsize, ycoordp - dimsize);
                    GeoPoint tempp2 = tempgop.AddPoint(xcoordp + dimsize, ycoordp - dimsize);
                    GeoPoint tempp3 = tempgop.AddPoint(xcoordp + dimsize, ycoordp + dimsize);
                    GeoPoint tempp4 = tempgop.AddPoint(xcoordp - dimsize, ycoordp + dimsize);
                    bool resclose = tempgop.Close();

                    canvas.SetTransparencyPercent(50);
                    canvas.SetCurrentBorderFillMode(true, true);
                    if (canvas.IsHighlightModeActive() == true)
                    {
                        canvas.SetCurrentColorBorder(Color.Magenta);
                        canvas.SetCurrentColorFill(color);
                    }
                    else if (canvas.IsDraggingModeActive() == true)
                    {
                        canvas.SetCurrentColorBorder(Color.Magenta);
                        canvas.SetCurrentColorFill(Color.Red);
                    }
                    else
                    {
                        canvas.SetCurrentColorBorder(Color.DarkBlue);
                        canvas.SetCurrentColorFill(Color.Blue);
                    }
                    canvas.DrawShadowON(Color.Black, 50);
                    bool res = canvas.DrawPolylinePIXEL(tempgop, lineSize);
                    canvas.DrawShadowOFF();
                    canvas.SetTransparencyPercentOFF();
                    canvas.SetCurrentBorderFillMode(true, false);
                }
                return true;
            }
            /// <summary>
            /// Uses the same hit test as the base class: a hit within the search radius around the
            /// point's current position.
            /// </summary>
            public override void IF_GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData)
            {
                double searchradius = selectionData.GetSearchRadius();
                if (selectionData.GetCoordDistance2DToCursor(xcoord, ycoord) <= searchradius)
                {
                    selectionData.AddOriginalObject(xcoord, ycoord);
                }
            }
        }
    }
}
