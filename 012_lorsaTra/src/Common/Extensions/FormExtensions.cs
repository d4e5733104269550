using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace lorsaTra.Common.Extensions
{
    public static class FormExtensions
    {
        [DllImport("user32.dll")]
        static extern int ShowWindow(IntPtr hWnd, SW_FLAGS Msg);

        /// <summary>
        /// Win32 ShowWindow command values. SW_MAXIMIZE and SW_SHOWMAXIMIZED share the value 3.
        /// </summary>
        private enum SW_FLAGS: short
        {
            SW_FORCEMINIMIZE = 11,
            SW_HIDE = 0,
            SW_MAXIMIZE = 3,
            SW_MINIMIZE = 6,
            SW_RESTORE = 9,
            SW_SHOW = 5,
            SW_SHOWDEFAULT = 10,
            SW_SHOWMAXIMIZED = 3,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOWNORMAL = 1
        }

        /// <summary>
        /// Bringt die Form in den vordergrund. Sollte die Form Minimiert sein, wird Sie wiederhergestellt und in den Vordergrund geschoben.
        /// Sollte die Form Disponiert sein, wird ein <see cref="ObjectDisposedException"/> geworfen.
        /// </summary>
        /// <param name="form"></param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ObjectDisposedException"></exception>
        public static bool TryRestoreFromMinimized(this Form form)
        {
            if (form == null)
                throw new ArgumentNullException(nameof(form));

            if (form.IsDisposed)
                throw new ObjectDisposedException(nameof(form));

            if (form.WindowState != FormWindowState.Minimized)
            {
                form.BringToFront();
                return true;
            }

            #region Using native Funcs to try restore from minimized
            try
            {
                // Reading Handle creates the window handle if it does not exist yet.
                ShowWindow(form.Handle, SW_FLAGS.SW_RESTORE);
            }
            catch
            {
                return false;
            }
            return true;
            #endregion
        }
    }
}
