using System;
using System.Threading;
using System.Windows.Forms;

namespace lorlaZa
{
    public class LocalSubApplicationThread3D
    {
        public delegate void CallApplicationFunction();

        private delegate void MethodDelegate();

        public CallApplicationFunction recallFunction;

        public bool IsSubfunctionRunnig;
        private AutoResetEvent waitEvent = new AutoResetEvent(false);

        public LocalSubApplicationThread3D()
        {
        }

        /// <summary>
        /// Runs the wait on a pool thread and keeps pumping messages here every 5 ms, so the window
        /// stays responsive while the caller is blocked.
        /// </summary>
        public void Suspend()
        {
            IsSubfunctionRunnig = true;

            MethodDelegate tWorkerMethod = new MethodDelegate(WaitingMethod);
            IAsyncResult tTestAsync = tWorkerMethod.BeginInvoke(null, null);

            Application.DoEvents();

            while (true)
            {
                if (tTestAsync.IsCompleted == true) break;
                Thread.Sleep(5);
                Application.DoEvents();
            }
            tWorkerMethod.EndInvoke(tTestAsync);

            IsSubfunctionRunnig = false;
        }

        public void Resume()
        {
            EndWaiting();
        }

        public void Abort()
        {
            IsSubfunctionRunnig = false;
        }

        private void WaitingMethod()
        {
            // Reset drops any earlier Set, so only a signal given after the wait starts ends it.
            bool flag = waitEvent.Reset();
            bool result = waitEvent.WaitOne();
        }

        /// <summary>
        /// If this is called before the wait resets the event, the signal is lost and the wait goes
        /// on until the next one.
        /// </summary>
        public void EndWaiting()
        {
            waitEvent.Set();
        }
    }
}
