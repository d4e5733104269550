using fennoNor;
using static lorlaZa.graphicInteractiveContext;

namespace ixderen.LineDataFunctions
{
    /// <summary>
    /// Base of the tools that edit a line in its longitudinal profile, where the x axis is the
    /// station. A derived tool fixes the line mode (SetLineMode) and may add dragging steps.
    /// </summary>
    public abstract class baseModuleProfileEdit
    {
        public enum LineMode
        {
            Line
        }

        protected LineMode currentLineMode;

        protected baseModuleProfileEdit()
        {
            SetLineMode();
        }

        /// <summary>
        /// Sets currentLineMode for the derived tool.
        /// </summary>
        protected abstract void SetLineMode();

        /// <summary>
        /// True while the edit control of the tool is shown; the base tool has none.
        /// </summary>
        protected virtual bool CheckChangeControl()
        {
            return true;
        }

        /// <summary>
        /// Dragging stops once the edit control is gone.
        /// </summary>
        public virtual void CallDraggingCheckChangeControlLocal(DraggingData dragging)
        {
            if (!CheckChangeControl())
            {
                dragging.IsDraggingActive = false;
            }
        }

        /// <summary>
        /// Shows the station under the mouse next to the cursor.
        /// </summary>
        public virtual void CallDraggingStationsLocal(DraggingData dragging)
        {
            if (!dragging.IsDraggingActive) return;
            dragging.DGL.AddText2D("Station: " + garvotorFormat.format(dragging.World.X, 3), dragging.World.X, dragging.World.Y, 1.0);
        }
    }
}
