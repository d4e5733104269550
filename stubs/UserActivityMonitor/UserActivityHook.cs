// Stand-in for UserActivityMonitor's older UserActivityHook (global Windows mouse hook). Mono has no
// global hooks, so nothing raises OnMouseActivity and Start and Stop have nothing to switch.
using System.Windows.Forms;

namespace gma.System.Windows
{
    public class UserActivityHook
    {
        public event MouseEventHandler OnMouseActivity;

        public void Start()
        {
        }

        public void Stop()
        {
        }
    }
}
