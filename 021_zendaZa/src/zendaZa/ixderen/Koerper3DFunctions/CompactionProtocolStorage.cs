/*
 * Keeps compaction activities in memory as drawable volumes, keyed by the Guid of each volume, and
 * tells subscribers when activities arrive. AddActivities wraps a run of AddActivity calls between
 * a BatchStart and a BatchEnd event. Each single addition raises ActivityAdded with the new
 * volume. drawObject hands every stored volume to the display list, so the storage itself is the
 * object that gets drawn. Default gives a lazily created shared instance, and separate instances
 * can still be constructed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using lorlaZa;

namespace zendaZa.ixderen.Koerper3DFunctions
{
    public class CompactionProtocolStorage : garvotor_interface_drawable
    {
        /// <summary>
        /// Backing delegates for the three events. They are read directly when an event is raised
        /// and are swapped atomically by the custom accessors.
        /// </summary>
        private EventHandler mBatchStart;
        private EventHandler mBatchEnd;
        private EventHandler<CompactionActivityVolume> mActivityAdded;
        /// <summary>
        /// Stored volumes, keyed by the Guid that CompactionActivityVolume carries. A second volume
        /// with an existing Guid makes Dictionary.Add throw.
        /// </summary>
        private readonly Dictionary<Guid, CompactionActivityVolume> _activities;

        public event EventHandler BatchStart
        {
            add
            {
                EventHandler prevHandler;
                EventHandler newHandler;
                // Subscribing uses no lock. Combine builds a new delegate from the snapshot, and
                // CompareExchange installs it only if the field still holds that snapshot. If
                // another thread changed the field in between, the loop rereads and retries, so no
                // subscription is lost.
                do
                {
                    prevHandler = mBatchStart;
                    newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
                }
                while (Interlocked.CompareExchange(ref mBatchStart, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                EventHandler prevHandler;
                EventHandler newHandler;
                // Unsubscribing uses the same retry loop, with Delegate.Remove producing the
                // shortened list, which is null once the last handler is gone.
                do
                {
                    prevHandler = mBatchStart;
                    newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
                }
                while (Interlocked.CompareExchange(ref mBatchStart, newHandler, prevHandler) != prevHandler);
            }
        }

        public event EventHandler BatchEnd
        {
            add
            {
                EventHandler prevHandler;
                EventHandler newHandler;
                do
                {
                    prevHandler = mBatchEnd;
                    newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
                }
                while (Interlocked.CompareExchange(ref mBatchEnd, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                EventHandler prevHandler;
                EventHandler newHandler;
                do
                {
                    prevHandler = mBatchEnd;
                    newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
                }
                while (Interlocked.CompareExchange(ref mBatchEnd, newHandler, prevHandler) != prevHandler);
            }
        }

        public event EventHandler<CompactionActivityVolume> ActivityAdded
        {
            add
            {
                EventHandler<CompactionActivityVolume> prevHandler;
                EventHandler<CompactionActivityVolume> newHandler;
                do
                {
                    prevHandler = mActivityAdded;
                    newHandler = (EventHandler<CompactionActivityVolume>)Delegate.Combine(prevHandler, value);
                }
                while (Interlocked.CompareExchange(ref mActivityAdded, newHandler, prevHandler) != prevHandler);
            }
            remove
            {
                EventHandler<CompactionActivityVolume> prevHandler;
                EventHandler<CompactionActivityVolume> newHandler;
                do
                {
                    prevHandler = mActivityAdded;
                    newHandler = (EventHandler<CompactionActivityVolume>)Delegate.Remove(prevHandler, value);
                }
                while (Interlocked.CompareExchange(ref mActivityAdded, newHandler, prevHandler) != prevHandler);
            }
        }

        /// <summary>
        /// Lazy&lt;T&gt; with default settings creates the shared instance once, on first access to
        /// Default, even when several threads ask at the same time.
        /// </summary>
        private static readonly Lazy<CompactionProtocolStorage> _lazyDefault = new Lazy<CompactionProtocolStorage>(() => new() );

        public static CompactionProtocolStorage Default => _lazyDefault.Value;
        
        public CompactionProtocolStorage()
        {
            _activities = new();
        }

        /// <summary>
        /// Returns a copied snapshot of the values, so later additions don't appear in a list that
        /// was already handed out.
        /// </summary>
        public IReadOnlyList<CompactionActivityVolume> Acitivities => _activities.Values.ToList().AsReadOnly();

        public void AddActivity(ObmenoCompactionActivity activity)
        {
            if (activity == null) throw new ArgumentNullException(nameof(activity));
            var newActivity = new CompactionActivityVolume(activity);
            _activities.Add(newActivity.Guid , newActivity);
            // Subscribers are told only after the volume is stored, so a handler reading
            // Acitivities already sees it.
            mActivityAdded?.Invoke(this, newActivity);
        }

        public void AddActivities(IEnumerable<ObmenoCompactionActivity> activities)
        {
            if (activities == null) throw new ArgumentNullException(nameof(activities));
            // BatchStart fires before any item is processed and BatchEnd after all of them. If a
            // null element or a duplicate Guid makes AddActivity throw, the items before it stay
            // stored and BatchEnd is not raised.
            mBatchStart?.Invoke(this, new());
            foreach(var activity in activities)
            {

                this.AddActivity(activity);
            }
            mBatchEnd?.Invoke(this, new());
        }

        #region garvotor_interface_drawable

        /// <inheritdoc />
        public bool drawObject(localDisplayList GL)
        {
            foreach (var child in _activities)
            {
                // Each volume itself is passed as the buffered object. The method returns true
                // however many volumes were added, including none.
                GL.AddBufferedObject(child.Value);
            }

            return true;
        }

        #endregion
    }
}
