/*
 * Helpers that hold unmanaged copies of strings and release them on dispose, plus marshal_context,
 * which keeps a list of such helpers and disposes each one when it is itself disposed.
 * NativeUnicodeString allocates with Marshal.StringToHGlobalUni and frees with
 * Marshal.FreeHGlobal. NativeAnsiString passes its buffer to Module1.dla.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class context_node_base
    {
        /// <summary>
        /// Static and initialised to true, so one value is shared by every subclass.
        /// </summary>
        public static bool _Needs_Context = true;
    }

    internal class NativeAnsiString : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private void Zerstoere()
        {
            Finalisiere();
        }

        private unsafe void Finalisiere()
        {
            // Passes _ptr to Module1.dla; KeepAlive then keeps this reachable until that call has
            // returned.
            Module1.dla((void*)_ptr);
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Zerstoere();
            }
            else
            {
                Finalisiere();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    internal class NativeUnicodeString : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe NativeUnicodeString(char** _to_object, string _from_object)
        {
            // StringToHGlobalUni copies the string as null-terminated UTF-16 into unmanaged
            // memory. For a null string it returns IntPtr.Zero, in which case the caller's pointer
            // is also set to null.
            IntPtr speicher = Marshal.StringToHGlobalUni(_from_object);
            _ip = speicher;
            *_to_object = (char*)_ip.ToPointer();
            GC.KeepAlive(this);
        }

        private void Zerstoere()
        {
            Finalisiere();
        }

        private void Finalisiere()
        {
            // The zero check covers the null-string case, where nothing was allocated.
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
            }
            GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Zerstoere();
            }
            else
            {
                Finalisiere();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    internal class marshal_context : IDisposable
    {
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        private void Zerstoere()
        {
            // Disposes the entries in list order. Entries that are not IDisposable are skipped,
            // and an empty list does nothing.
            foreach (object eintrag in _clean_up_list)
            {
                IDisposable entsorgbar = eintrag as IDisposable;
                if (entsorgbar != null)
                {
                    entsorgbar.Dispose();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// With disposing false nothing happens; the list is only walked on the disposing path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Zerstoere();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
