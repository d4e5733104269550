using solsaBex;
using telsaLor;
using caldero;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;

namespace zendaZa.garvotor_bauabschnitte
{
    /// <summary>
    /// Die Bauabschnitt_ProcessGroup<T> ist ein gruppierendes Element für mehrere Prozesse von
    /// bspw. Klasse <see cref="Bauabschnitt_ConstructionProperty"/>. Dies kann bspw. die Aufgabe erfüllen 
    /// einen Bauabschnitt mit mehreren Objekte darzustellen (s.a. <see cref="VolumeDescriptionPolyline"/>).
    /// </summary>
    public class Bauabschnitt_ProcessGroup<T> : SerializationInterface, IBauabschnittNamedTimeSpan, InterfaceReferenceGUID, IBauabschnittRecordProcessGroupable
        where T : class, IBauabschnittRecordProcessGroupable
    {
        /// <summary>
        /// Bump this and add an older-version branch in DefineSerializationData whenever the
        /// written field order changes, so files in the old layout can still be read.
        /// </summary>
        private const int versionCurrent = 1;

        private GUIDReferenceID internalID = new GUIDReferenceID();

        /// <summary>
        /// Holds the live process objects. Only their GUIDs are written, and RefreshAfterLoading
        /// rebuilds this list from them.
        /// </summary>
        private List<T> processes = new List<T>();

        private string name;

        private DateTime startDate = DateTime.MinValue;

        private DateTime endDate = DateTime.MinValue;

        private TimeSpan duration;

        /// <summary>
        /// Event wenn irgendein Prozess der Gruppe seinen Crew-Link wechselt und daher eine
        /// Neuberechnung nötig ist.
        /// </summary>
        public event Action<T> CrewChanged;

        public Bauabschnitt_ProcessGroup() { }

        /// <summary>
        /// Keeps the caller's list itself rather than a copy, so later changes by the caller show
        /// up in the group.
        /// </summary>
        public Bauabschnitt_ProcessGroup(List<T> processes)
        {
            this.processes = processes;
        }

        /// <summary>
        /// The new group shares the old group's list. Appending here also adds the elements to
        /// oldGroup, and the two groups stay linked afterwards. The ID is not taken over, so the
        /// new group gets a fresh one.
        /// </summary>
        public Bauabschnitt_ProcessGroup(Bauabschnitt_ProcessGroup<T> oldGroup, List<T> appendElements) 
        {
            this.processes = oldGroup.processes;
            this.processes.AddRange(appendElements);
            this.name = oldGroup.name;
        }

        /// <summary>
        /// Copies the delegate into a local first, so a handler unsubscribing between the null
        /// check and the call cannot cause a null invocation.
        /// </summary>
        private void RaiseCrewChanged(T item)
        {
            var handler = this.CrewChanged;
            if (handler == null)
            {
                return;
            }
            handler.Invoke(item);
        }

        /// <summary>
        /// Field order is name, ID, then the process GUID list. Reading expects the same order, so
        /// new fields must go after these under a new version.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(versionCurrent); // H: [  4] Standard HandleVersion(versionCurrent);
            if (cb.SerializationVersion == versionCurrent) // H: [  5] Standard Serialization-Version versionCurrent Block Start
            {
                // Name
                cb.AddString(ref name);

                // ID (nur die ID des Prozesses)
                cb.AddObject(internalID);

                // IDs der Prozesse. Die Rückgewinnung der Prozesse muss in einer
                // separaten Funktion stattfinden, welcher dann der Callback zum Auslesen übergeben wird
                if (cb.IsWriteMode())
                {
                    // Note: Daten um zu serialisieren müssen vorher in eine serialisierbare Form gebracht werden
                    this._processGuids.Clear();
                    foreach (var item in this.processes)
                    {
                        this._processGuids.Add(new GuidKeeper(item));
                    }
                }
                cb.AddGenericValueList(this._processGuids);
            } // H: [  5] Standard Serialization-Version versionCurrent Block Ende
        } // H: [  4] Standard

        /// <summary>
        /// Holds a process only by its GUID, so the group can be saved without serializing the
        /// processes themselves.
        /// </summary>
        [DebuggerDisplay("{" + nameof(DebuggerDisplay) + ",nq}")]
        class GuidKeeper : SerializationInterface
        {
            private const int versionCurrent = 1;

            private Guid _id = Guid.Empty;

            public GuidKeeper() { }

            public GuidKeeper(Guid id)
            {
                _id = id;
            }

            public GuidKeeper(T process)
            {
                _id = process.GetID().GetGUID();
            }

            private string DebuggerDisplay => Id.ToString();

            public Guid Id => _id;

            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(versionCurrent); // H: [  4] Standard HandleVersion(versionCurrent);
                if (cb.SerializationVersion == versionCurrent) // H: [  5] Standard Serialization-Version versionCurrent Block Start
                {
                    _id = cb.AddGUID(_id);
                } // H: [  5] Standard Serialization-Version versionCurrent Block Ende
            } // H: [  4] Standard
        }

        /// <summary>
        /// Filled while reading and only turned into processes by RefreshAfterLoading.
        /// </summary>
        List<GuidKeeper> _processGuids = new List<GuidKeeper>();

        /// <summary>
        /// Call this after all processes are loaded and registered with cb. A GUID that cannot be
        /// resolved is skipped, so the group can come back with fewer processes than were saved.
        /// </summary>
        public void RefreshAfterLoading(Bauabschnitt_TimeManagementCallback cb)
        {
            this.processes.Clear();
            foreach (var guid in this._processGuids)
            {
                // A cast rather than "as", so an object of another type throws instead of being
                // dropped.
                var loadedProcess = (T)cb.GetOriginal(guid.Id);
                if (loadedProcess == null)
                {
                    continue;
                }
                this.processes.Add(loadedProcess);
            }
        }

        public GUIDReferenceID GetID()
        {
            return internalID;
        }

        /// <summary>
        /// This is the earliest start and latest finish over all processes. With no processes,
        /// start stays DateTime.MaxValue and end stays DateTime.MinValue, so start ends up later
        /// than end. Callers must check for that empty case.
        /// </summary>
        internal void GetStartEndDate(out DateTime start, out DateTime end)
        {
            start = DateTime.MaxValue;
            end = DateTime.MinValue;
            foreach (var item in processes)
            {
                if (item.IStartDate < start)
                    start = item.IStartDate;

                if (item.IFinishDate > end)
                    end = item.IFinishDate;
            }
        }

        internal void RemoveProcess(T dataProvider)
        {
            var removed = this.processes.Remove(dataProvider);
        }

        /// <summary>
        /// Removes only the first process with a matching GUID. An unknown ID does nothing.
        /// </summary>
        internal void RemoveProcess(Guid dataProviderID)
        {
            var index = this.processes.FindIndex(p => p.GetID().GetGUID() == dataProviderID);
            if (index >= 0)
            {
                this.processes.RemoveAt(index);
            }
        }

        internal void AddProcess(T dataProvider)
        {
            this.processes.Add(dataProvider);
        }

        public string IText
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// The getter always derives the value from the processes. The setter only stores it in a
        /// field that the getter does not read.
        /// </summary>
        public DateTime IStartDate
        {
            get
            {
                GetStartEndDate(out DateTime start, out DateTime end);
                return start;
            }
            set { startDate = value; }
        }

        public DateTime IFinishDate
        {
            get 
            {
                GetStartEndDate(out DateTime start, out DateTime end);
                return end;
            }
            set { endDate = value; }
        }

        public TimeSpan IDuration
        {
            get { return duration; }
            set { duration = value; }
        }

        /// <summary>
        /// A read-only view over the live list. It reflects later adds and removes but cannot
        /// change them.
        /// </summary>
        public ReadOnlyCollection<T> Processes => processes.AsReadOnly();

        /// <summary>
        /// Achtung, die Methode ist evtl etwas langsam, da sie im Prinzip eine Liste beim
        /// nächsten Aufruf neu berechnet.
        /// </summary>
        internal HashSet<Guid> ProcessIds
        {
            // Builds a new set on every access, O(n) each time. Cache the result when using it
            // inside loops.
            get
            {
                HashSet<Guid> ids = new HashSet<Guid>();
                foreach (var item in this.processes)
                {
                    ids.Add(item.GetID().GetGUID());
                }
                return ids;
            }
        }
    }
}
