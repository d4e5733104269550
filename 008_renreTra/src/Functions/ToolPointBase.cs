/*
 * Base for point tools, holding the named point a tool works on and empty virtual hooks for point
 * events and key presses, plus a class that carries one named point.
 */
using renreTra.DataStructures;
using renreTra.UserInterface;
using System.Windows.Forms;

namespace renreTra.Functions
{
    public class ToolPointBase : ToolBaseClass
    {
        protected ICloudPointNamed _currentPoint;

        public ToolPointBase()
        {
        }

        internal virtual void HandlePointEvent(Internal.PointEventData data)
        {
        }

        protected virtual void CallKeyEvent(InputHandlerInteractive inputhandler, KeyEventArgs e)
        {
        }
    }
}

namespace renreTra.Internal
{
    internal class PointEventData
    {
        public ICloudPointNamed Point;

        public PointEventData()
        {
        }
    }
}
