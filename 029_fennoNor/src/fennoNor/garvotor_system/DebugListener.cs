/*
 * One shared TraceListener, reached through Instance, that writes nothing itself: Write and
 * WriteLine text goes to subscribers of OnWrite and OnWriteLine and is dropped when there are
 * none. Each Fail overload runs the base handling and then records the time of the failure.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace fennoNor.garvotor_system
{
    public sealed class DebugListener : TraceListener
    {
        DateTime _lastFailed = DateTime.MinValue;
        private DebugListener()
        {
            Name = "DebugLabel";
        }
        private static Lazy<DebugListener> _lazyInstance = new Lazy<DebugListener>(() => new DebugListener());

        public static DebugListener Instance { get { return _lazyInstance.Value; } }

        public event Action<string> OnWrite;
        public event Action<string> OnWriteLine;
        /// <summary>
        /// Until the first Fail this is measured from DateTime.MinValue, so it is very large.
        /// </summary>
        public TimeSpan TimeSinceLastFail => DateTime.Now - _lastFailed;

        public override void Fail(string message)
        {
            base.Fail(message);
            _lastFailed = DateTime.Now;
        }

        public override void Fail(string message, string detailMessage)
        {
            base.Fail(message, detailMessage);
            _lastFailed = DateTime.Now;
        }

        public override void Write(string message)
        {
            OnWrite?.Invoke(message);
        }

        public override void WriteLine(string message)
        {
            OnWriteLine?.Invoke(message);
        }
    }
}
