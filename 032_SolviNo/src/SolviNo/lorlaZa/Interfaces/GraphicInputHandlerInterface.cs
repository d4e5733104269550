/*
 * Declares the interactive input handler. Mouse and key events arrive through the Event methods,
 * selection is narrowed by layer, type names, Type objects, priority lists and a pick radius, and
 * the results are read back through the GetResult and Get methods. CancelMode records why input
 * ended, and MouseMove reports an InputKind. The mouse wheel can be routed to a stored action, and
 * the dragging and selection loops can be re-entered with or without a redraw.
 */
using System.Collections.Generic;
using System;


using GeometrieManager;


using solsaBex;

using solvino.lorlaZa;

using lorlaZa;


namespace solvino.lorlaZa.Interfaces
{
	public interface GraphicInputHandlerInterface
	{
        // Input_Handling
		bool EventMouseMove(GraphicInputHandlerMouseMoveData mousedata);
		
		bool EventMouseDown(GraphicInputHandlerMouseDownData mousedata);
		
		bool EventMouseUp(GraphicInputHandlerMouseUpData mousedata);
		
		bool EventKeyDown(GraphicInputHandlerKeyDown keydata);

        bool EventKeyUp(GraphicInputHandlerKeyUp keydata);

        bool EventMouseHover(EventArgs e);

        bool EventMouseLeave();





        /// <summary>
        /// Single-result accessor; the list and count accessors below cover multiple selection.
        /// </summary>
        graphicDataSourceModule.SelectionData2D.SelectionEntry GetResultSelectedObject();

        List<graphicDataSourceModule.SelectionData2D.SelectionEntry> GetResultSelectedObjectList();

        void ClearResultSelectedObjectList();

        void ClearLastSelectedObject();

        int GetResultSelectedObjectsCount();


        void InitSelection();

        void SetPerformSelectionWithGroupObjects(bool mode);

        void SetCurrentContext(graphicInteractiveContext context);

        /// <summary>
        /// onStartContext is true when the argument is omitted.
        /// </summary>
        void ClearCurrentContext(bool onStartContext = true);



        void InitSelectionByLayer();

        void InitSelectionByType();

        void AddSelectionByType(string addtypename);

        /// <summary>
        /// params lets callers pass any number of type names, including none.
        /// </summary>
        void AddSelectionByTypes(params string[] addtypenames);



        void AddSelectionByTypes(params Type[] addtypes);



        void AddSelectionByTypesWithPriority(params Type[] addtypes);



        /// <summary>
        /// Same as the params overload above, but takes a List&lt;Type&gt;.
        /// </summary>
        void AddSelectionByTypesWithPriority(List<Type> addtypes);



        void AddSelectionByType(Type addtype);


        void UseSelectionLayer(object layer);


        /// <summary>
        /// Two radii are handled separately: this one and the VCS variant, each with its own getter
        /// and setter.
        /// </summary>
        double GetSelectionRadius();

        void SetSelectionRadius(double value);


        double GetSelectionRadiusVCS();

        void SetSelectionRadiusVCS(double value);


        /// <summary>
        /// Returns NotCanceled (0) or one of the four CancelMode causes.
        /// </summary>
        CancelMode GetCancelMode();

        void SetCancelMode(CancelMode mode);


        bool GetLastMouseButtonLeft();


        void GetSelectedCoord(out double xc, out double yc);

        bool GetCallSpecialEvent();

        bool GetHasPerformInputCoord();

        bool GetHasPerformInputCoordWithPointSnap();




        /// <summary>
        /// The InputKind result, such as InputCoord, InputSelect or InputCanceled, tells the caller
        /// what the move produced.
        /// </summary>
        InputKind MouseMove(bool leftMouseButtonNoInput);

        void CancelCurrentInput();


        bool SelectObject(bool performInputCoord, bool performMultipleSelection, bool performSelectDisplaylistObject);


        bool SelectObject(double worldx, double worldy);


        /// <summary>
        /// Gives the point through px and py as out values alongside the bool result.
        /// </summary>
        bool PickPoint(out double px, out double py, bool osnap);


        void SetPerformSelectionWithTGL(bool mode);

        void CallSpecialEvent();

        void ObjectSelectionStateChanged(bool isactive);

        GeoPoint3D GetSelectedPointByOsnap();

        List<GeoPoint> GetSecondarySelectionPoints();

        double GetWorldCoordX();

        double GetWorldCoordY();


        double GetResultWorldCoordX();

        double GetResultWorldCoordY();


        void SetMouseWheelDelta(double delta);

        double GetMouseWheelDelta();


        bool HasMouseWheelAction();

        bool CallMouseWheelAction(double delta);


        /// <summary>
        /// Stores one MouseWheelData callback; HasMouseWheelAction tests for it,
        /// CallMouseWheelAction invokes it with a delta and RemoveMouseWheelAction clears it.
        /// </summary>
        void SetMouseWheelAction(Action<MouseWheelData> action);

        void RemoveMouseWheelAction();

        /// <summary>
        /// isSelectionLoop defaults to false; ForceRecallDraggingLoop and RecallSelectionOrDragging
        /// are the other re-entry points.
        /// </summary>
        bool RecallDraggingLoop(bool performRedraw, bool isSelectionLoop = false);


        bool ForceRecallDraggingLoop(bool performRedraw);

        bool RecallSelectionOrDragging(bool performRedraw);

        bool IsInteractiveContextActive();
	}
}
