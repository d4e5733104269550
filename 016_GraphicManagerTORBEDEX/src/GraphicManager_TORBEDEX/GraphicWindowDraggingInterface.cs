/*
 * Empty virtual drag hook: MouseMove receives screen and world coordinates plus the canvas.
 */
namespace GraphicManager_TORBEDEX
{
    public class GraphicWindowDraggingInterface
    {
        public virtual void MouseMove(double mousex, double mousey, double worldx, double worldy, GraphicCanvas gc)
        {

        }
    }
}
