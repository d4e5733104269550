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

            waitEvent.Reset();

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
            // Suspend drops any earlier Set before this starts, so a signal given while it pumps
            // messages ends the wait.
            bool result = waitEvent.WaitOne();
        }

        /// <summary>
        /// If this is called before the waiting thread starts, the signal stays set and ends its wait.
        /// </summary>
        public void EndWaiting()
        {
            waitEvent.Set();
        }
    }
}
