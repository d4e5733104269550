/*
 * Plain data carriers that hand mouse-wheel, mouse-move, mouse-button and key events to graphic
 * input handlers. The mouse classes pair screen pixel coordinates with world coordinates and the
 * raw Windows Forms arguments. The move, down and up subclasses add no fields and only mark the
 * event kind by type.
 */
namespace solvino.lorlaZa.Interfaces
{
    public class MouseWheelData
    {
        public double Delta;
        public bool ALT_Pressed;
        public bool ALTGR_Pressed;
        public bool SHIFT_Pressed;
        public bool Handled;

    }
    public class GraphicInputHandlerMouseData
    {
        public int MouseCoordX;
        public int MouseCoordY;
        public double WorldCoordX;
        public double WorldCoordY;
        public System.Windows.Forms.MouseEventArgs Args;
    }
    public class GraphicInputHandlerMouseMoveData : GraphicInputHandlerMouseData
    {
    }
    public class GraphicInputHandlerMouseDownData : GraphicInputHandlerMouseData
    {
    }
    public class GraphicInputHandlerMouseUpData : GraphicInputHandlerMouseData
    {
    }
    public class GraphicInputHandlerKeyDown
    {
        public System.Windows.Forms.KeyEventArgs args;
    }
    public class GraphicInputHandlerKeyUp
    {
        public System.Windows.Forms.KeyEventArgs args;
    }
}
