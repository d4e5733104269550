/*
 * Builds unstarted threads that run a given action and pass any exception it throws to
 * ExceptionCaught instead of letting it escape the thread; with no subscriber the exception is
 * dropped.
 */
using System;
using System.Threading;

namespace fennoNor.garvotor_system
{
    public static class ThreadWrapper
    {
        public static event Action<Exception> ExceptionCaught;

        public static Thread WrapAction(Action a)
        {
            if (a == null)
            {
                throw new ArgumentNullException(nameof(a));
            }

            return new Thread(() =>
            {
                try
                {
                    a();
                }
                catch (Exception ex)
                {
                    ExceptionCaught?.Invoke(ex);
                }
            });
        }

        public static void ProtocolError(string message, Exception ex)
        {
        }
    }
}
