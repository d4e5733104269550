// Stand-in for AsyncBridge: AsyncHelper.Wait gives a bridge that sets its own synchronization context on the
// calling thread; the tasks handed to Run continue on that thread, and Dispose works off their continuations
// there until every one has finished. An exception of a task is thrown again from Dispose.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace AsyncBridge
{
    public static class AsyncHelper
    {
        /// <summary>
        /// A new bridge; the tasks started inside its using block run on the calling thread.
        /// </summary>
        public static AsyncBridge Wait
        {
            get { return new AsyncBridge(); }
        }

        public class AsyncBridge : IDisposable
        {
            private readonly ExclusiveSynchronizationContext _context;
            private readonly SynchronizationContext _previous;
            private int _pending;
            private bool _started;

            internal AsyncBridge()
            {
                _previous = SynchronizationContext.Current;
                _context = new ExclusiveSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(_context);
            }

            public void Run(Task task)
            {
                _started = true;
                Interlocked.Increment(ref _pending);
                task.ContinueWith(t => Finish(t), TaskContinuationOptions.ExecuteSynchronously);
            }

            public void Run<T>(Task<T> task, Action<T> callback = null)
            {
                _started = true;
                Interlocked.Increment(ref _pending);
                task.ContinueWith(t =>
                {
                    if (t.Status == TaskStatus.RanToCompletion && callback != null)
                        _context.Post(_ => callback(t.Result), null);
                    Finish(t);
                }, TaskContinuationOptions.ExecuteSynchronously);
            }

            private void Finish(Task task)
            {
                if (task.IsFaulted)
                    _context.Fail(task.Exception.InnerExceptions.Count == 1 ? task.Exception.InnerException : task.Exception);
                else if (task.IsCanceled)
                    _context.Fail(new TaskCanceledException(task));
                if (Interlocked.Decrement(ref _pending) == 0)
                    _context.Post(_ => _context.Done = true, null);
            }

            public void Dispose()
            {
                try
                {
                    if (_started)
                        _context.RunUntilDone();
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(_previous);
                }
            }
        }

        /// <summary>
        /// Queues what is posted to it and runs the queue on the thread that calls RunUntilDone.
        /// </summary>
        private class ExclusiveSynchronizationContext : SynchronizationContext
        {
            private readonly Queue<KeyValuePair<SendOrPostCallback, object>> _items = new Queue<KeyValuePair<SendOrPostCallback, object>>();
            private readonly AutoResetEvent _workItemsWaiting = new AutoResetEvent(false);
            private Exception _exception;
            public bool Done;

            public override void Post(SendOrPostCallback d, object state)
            {
                lock (_items)
                    _items.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
                _workItemsWaiting.Set();
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                throw new NotSupportedException("Send is not supported on the bridge's context.");
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }

            public void Fail(Exception exception)
            {
                if (_exception == null)
                    _exception = exception;
            }

            public void RunUntilDone()
            {
                while (!Done)
                {
                    KeyValuePair<SendOrPostCallback, object>? item = null;
                    lock (_items)
                    {
                        if (_items.Count > 0)
                            item = _items.Dequeue();
                    }
                    if (item.HasValue)
                        item.Value.Key(item.Value.Value);
                    else
                        _workItemsWaiting.WaitOne();
                }
                if (_exception != null)
                    ExceptionDispatchInfo.Capture(_exception).Throw();
            }
        }
    }
}
