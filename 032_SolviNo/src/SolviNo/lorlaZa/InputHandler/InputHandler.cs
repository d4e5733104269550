using System;
using solvino.lorlaZa.Interfaces;

namespace solvino.lorlaZa.InputHandler
{
    /// <summary>
    /// Main input handler of the graphic views: passes the view's mouse and keyboard events on to
    /// the input handler of the active view of the current graphic module (the one an interactive
    /// function binds its context to), else to InputHandlerInteractive._Instance (the handler of
    /// the view made last), which also gets them while only its function waits for input.
    /// Without a handler, no event is handled.
    /// </summary>
    public static class InputHandler
    {
        private static GraphicInputHandlerInterface Current
        {
            get
            {
                var module = global::lorlaZa.graphicDataSourceModule.CurrentGraphicDataSourceModule?.MainDataSource?.CurrentActiveDataView?.InputHandler;
                // A view opened later (a dialog's own graphic) whose function waits for input gets
                // the events while the current module's view has no function running.
                var last = InputHandlerInteractive._Instance;
                if ((module as InputHandlerInteractive)?.CurrentContext?.IsContextActive != true && last?.CurrentContext?.IsContextActive == true)
                    return last;
                return module ?? last;
            }
        }

        public static void SetMouseWheelDelta(double delta)
        {
            Current?.SetMouseWheelDelta(delta);
        }

        public static bool HasMouseWheelAction()
        {
            return Current != null && Current.HasMouseWheelAction();
        }

        public static bool CallMouseWheelAction(double delta)
        {
            return Current != null && Current.CallMouseWheelAction(delta);
        }

        public static bool RecallDraggingLoop(bool performRedraw, bool isSelectionLoop = false)
        {
            return Current != null && Current.RecallDraggingLoop(performRedraw, isSelectionLoop);
        }

        public static bool EventMouseDown(GraphicInputHandlerMouseDownData mousedata)
        {
            return Current != null && Current.EventMouseDown(mousedata);
        }

        public static bool EventMouseUp(GraphicInputHandlerMouseUpData mousedata)
        {
            return Current != null && Current.EventMouseUp(mousedata);
        }

        public static bool EventMouseMove(GraphicInputHandlerMouseMoveData mousedata)
        {
            return Current != null && Current.EventMouseMove(mousedata);
        }

        public static bool EventMouseLeave()
        {
            return Current != null && Current.EventMouseLeave();
        }

        public static bool EventMouseHover(EventArgs e)
        {
            return Current != null && Current.EventMouseHover(e);
        }

        public static bool EventKeyDown(GraphicInputHandlerKeyDown keydata)
        {
            return Current != null && Current.EventKeyDown(keydata);
        }
    }
}
