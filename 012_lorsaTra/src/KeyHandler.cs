/*
 * Registers one global hotkey through the Win32 API on the window handle of a ribbon form or user
 * control, and passes WindowFromPoint and SendMessage calls straight through. The hotkey id is
 * built from the key code and the handle, so the same key on the same window always gets the same
 * id. Register and Unregister set the flag before the native call, so _Registered shows the last
 * request, not whether it succeeded.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;

namespace lorsaTra
{
    public class KeyHandler
    {
        /// <summary>
        /// Keys value cast to int and passed as the virtual-key code, always with no modifier
        /// flags.
        /// </summary>
        private int key;
        private IntPtr hWnd;
        private int id;
        private bool registered = false;


        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd,
           int id, int fsModifiers, int vk);


        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(Point pt);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        /// <summary>
        /// Standard Win32 message codes; WM_HOTKEY is what the handle's window receives when the
        /// registered key is pressed.
        /// </summary>
        public enum MouseMessages
        {
            WM_LBUTTONDOWN = 0x0201,
            WM_LBUTTONUP = 0x0202,
            WM_MOUSEMOVE = 0x0200,
            WM_MOUSEWHEEL = 0x020A,
            WM_RBUTTONDOWN = 0x0204,
            WM_RBUTTONUP = 0x0205,
            WM_HOTKEY = 0x0312,
        }


        public KeyHandler(System.Windows.Forms.Keys key, RibbonForm ribbon)
        {
            this.key = (int)key;
            this.hWnd = ribbon.Handle;
            // Id is key XOR handle, e.g. key 0x70 on handle 0x1A2B gives 0x1A5B; Unregister needs
            // this same id to release the key.
            this.id = this.GetHashCode();
        }


        public KeyHandler(System.Windows.Forms.Keys key, XtraUserControl control)
        {
            this.key = (int)key;
            this.hWnd = control.Handle;
            this.id = this.GetHashCode();
        }

        public bool _Registered
        {
            get { return this.registered; }
            set { registered = value; }
        }

        public override int GetHashCode()
        {
            return key ^ hWnd.ToInt32();
        }
        public bool Register()
        {
            // Set true even when RegisterHotKey fails or the entry point is missing.
            registered = true;
            // Mono's user32 (its support library) has no hotkeys: there the key is refused as taken.
            try { return RegisterHotKey(hWnd, id, 0, key); } catch (EntryPointNotFoundException) { return false; }
        }

        public bool Unregister()
        {
            // Cleared before the native call, whatever it returns.
            registered = false;
            try { return UnregisterHotKey(hWnd, id); } catch (EntryPointNotFoundException) { return false; }
        }

        public IntPtr WinFromPoint(Point pt)
        {
            return WindowFromPoint(pt);
        }

        public IntPtr SendMsg(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp)
        {
            return SendMessage(hWnd, msg, wp, lp);
        }
    }
}
