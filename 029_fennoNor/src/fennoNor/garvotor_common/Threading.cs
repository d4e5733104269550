/*
 * Helpers for the Windows Forms UI thread: one checks for a message loop, the other runs an action
 * on the main form's thread.
 */
using System;
using System.Windows.Forms;
using fennoNor.fenreNo;

namespace fennoNor.garvotor_common
{
    public static class Threading
    {
        public static bool IsUIThread
        {
            get { return Application.MessageLoop; }
        }

        public static bool TryInvokeOnMainForm(Action action)
        {
            var form = ImplementationContainer<IFormRoot>.Instance.Implementation.Root;
            // With no main form, the action runs on the calling thread and the method returns
            // false.
            if (form == null)
            {
                action?.Invoke();
                return false;
            }

            if (form.InvokeRequired)
                form.Invoke(action);
            else
                action?.Invoke();
            return true;
        }
    }
}
