// Stand-in for UserActivityMonitor's HookManager (global Windows mouse hooks). Mono has no global
// hooks, so nothing raises these events; handlers can be attached and detached as usual.
using System.Windows.Forms;

namespace lorlaZa.UserActivityMonitor
{
    public static class HookManager
    {
        public static event MouseEventHandler MouseUp;
        public static event MouseEventHandler MouseDown;
        public static event MouseEventHandler MouseWheel;
        public static event MouseEventHandler MouseMove;
    }
}
