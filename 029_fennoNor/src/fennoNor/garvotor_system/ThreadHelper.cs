/*
 * Stores one application form and uses it to run actions on that form's UI thread.
 * CallInvokeIfRequired runs the action directly when the caller is already on that thread and
 * otherwise marshals it with Control.Invoke, which blocks until the action finishes. SetMainForm
 * must come before any other member, since they all dereference the stored form.
 */
using System;
using System.Windows.Forms;

namespace fennoNor.garvotor_system
{
    public static class ThreadHelper
    {
        static Form _mainApplicationForm;
        public static Form MainApplicationForm => _mainApplicationForm;

        public static void SetMainForm(Form mainForm)
        {
            // A second call throws even with the same form; a null argument leaves the field
            // unset, so a later call can still set it.
            if (_mainApplicationForm == null)
            {
                _mainApplicationForm = mainForm;
            }
            else
            {
                throw new InvalidOperationException("Can not set main application twice!");
            }
        }

        public static bool IsMainThreadRunning()
        {
            // InvokeRequired is false when the calling thread is the one that owns the form's
            // handle.
            return _mainApplicationForm.InvokeRequired == false;
        }

        public static void CallInvokeIfRequired(Action action)
        {
            if (IsMainThreadRunning())
            {
                action();
            }
            else
            {
                var r = MainApplicationForm.Invoke(action);
            }
        }

        public static void CallInvokeIfRequired<T>(Action<T> action, T param1)
        {
            if (IsMainThreadRunning())
            {
                action(param1);
            }
            else
            {
                var r = MainApplicationForm.Invoke(action, new object[] { param1 });
            }
        }

        public static void CallInvokeIfRequired<T1, T2>(Action<T1, T2> action, T1 param1, T2 param2)
        {
            if (IsMainThreadRunning())
            {
                action(param1, param2);
            }
            else
            {
                var r = MainApplicationForm.Invoke(action, new object[] { param1, param2 });
            }
        }
    }
}
