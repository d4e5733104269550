/*
 * Base type for drag callbacks; its MouseMove receives screen and world coordinates plus the
 * canvas and does nothing unless a subclass overrides it.
 */
namespace GraphicManager_TORBEDEX
{
    public class GraphicWindowDraggingInterface
    {
        public GraphicWindowDraggingInterface()
		{
		}

		public virtual void MouseMove(double mousex, double mousey, double worldx, double worldy, GraphicCanvas gc)
		{
		}
    }
}
