/*
 * Holds the Gantt rows and lets them write back their changes. GanttDataSourceBauabschnitt is the
 * list of records, and SaveRecords walks it, passing one shared GanttDataRecordCallback to each
 * record's WriteBack. GanttDataRecordBauabschnittBase stores text, dates, duration and GUIDs in
 * fields. Each property setter stores its value and then raises its own edit event. Records take
 * their GetID from the wrapped data provider but compare by IGuid. Static helpers link a parent
 * and child by updating both sides. The mapping record wraps a fresh BaseClassReferenceGUID and
 * never writes back or reports a change.
 */
using garvotor_icons;
using System;


namespace zendaZa.garvotor_bauabschnitte
{
    public class GanttDataSourceBauabschnitt : GanttDataSource<GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID>>
    {
        public GanttDataSourceBauabschnitt()
        {
        }

        /// <summary>
        /// Calls WriteBack on the records in list order and returns true once every call finishes,
        /// whatever each one returns. An exception from any record stops the loop and is rethrown
        /// to the caller unchanged.
        /// </summary>
        public bool SaveRecords()
        {
            try
            {
                GanttDataRecordCallback cb = new GanttDataRecordCallback();
                foreach (var item in this)
                {
                    var f = item.WriteBack(cb);
                }
            }
            catch
            {
                throw;
            }

            return true;
        }

    }



    #region Class GanttDataRecordBauabschnitt classes and base classes
    public abstract class GanttDataRecordBauabschnittBase<T> : solsaBex.IGanttDataSourceEntry, solsaBex.IBauabschnittNamedTimeSpan, solsaBex.IGanttDataSourceEntryEvents, telsaLor.InterfaceReferenceGUID, IEquatable<GanttDataRecordBauabschnittBase<T>> where T : class, telsaLor.InterfaceReferenceGUID
    {
        protected T dataProvider;
        protected string text;
        protected DateTime start, end;
        protected DateTime baseLineStart, baseLineEnd;
        protected TimeSpan duration;
        protected Guid guid = Guid.Empty;
        protected Guid parentGuid = Guid.Empty;
        protected solsaBex.IGanttDataSourceEntry parent;

        /// <summary>
        /// The id becomes IGuid and is separate from the provider's GUID that GetID returns. The
        /// fields are set directly, so no edit events fire during construction.
        /// </summary>
        public GanttDataRecordBauabschnittBase(Guid id, T dataHolder)
        {
            this.guid = id;
            this.dataProvider = dataHolder;
        }

        #region IGanttEventProvider implementation.
        public event Action<solsaBex.IGanttDataSourceEntryEvents> IStartDateEdited;
        public event Action<solsaBex.IGanttDataSourceEntryEvents> IFinishDateEdited;
        public event Action<solsaBex.IGanttDataSourceEntryEvents> IDurationEdited;
        public event Action<solsaBex.IGanttDataSourceEntryEvents> ITextEdited;
        public event Action<solsaBex.IGanttDataSourceEntryEvents> IGuidEdited;
        public event Action<solsaBex.IGanttDataSourceEntryEvents> IParentGuidEdited;
        public event Action<solsaBex.IGanttDataSourceEntryEvents> IBaselineStartDateEdited;
        public event Action<solsaBex.IGanttDataSourceEntryEvents> IBaselineFinishDateEdited;

        private void RaiseIStartDateEdit()
        {
            this.IStartDateEdited?.Invoke(this);
        }
        private void RaiseIFinishDateEdit()
        {
            this.IFinishDateEdited?.Invoke(this);
        }
        private void RaiseIDurationEdit()
        {
            this.IDurationEdited?.Invoke(this);
        }
        private void RaiseITextEdit()
        {
            this.ITextEdited?.Invoke(this);
        }
        private void RaiseIGuidEdit()
        {
            this.IGuidEdited?.Invoke(this);
        }
        private void RaiseIParentGuidEdit()
        {
            this.IParentGuidEdited?.Invoke(this);
        }
        private void RaiseIBaselineStartDateEdit()
        {
            this.IBaselineStartDateEdited?.Invoke(this);
        }
        private void RaiseIBaselineFinishDateEdit()
        {
            this.IBaselineFinishDateEdited?.Invoke(this);
        }

        internal T DataProvider => this.dataProvider;

        /// <summary>
        /// GanttDataSource keys its DataSourceIDs dictionary by GetID().GetGUID(), so that key
        /// comes from the data provider, not from IGuid. Adding two records whose providers report
        /// the same GUID makes Dictionary.Add throw on the second.
        /// </summary>
        public virtual telsaLor.GUIDReferenceID GetID()
        {
            return this.dataProvider.GetID();
        }

        /// <summary>
        /// Identity is IGuid alone, so two records with different providers but the same IGuid are
        /// equal. A null other gives false.
        /// </summary>
        public bool Equals(GanttDataRecordBauabschnittBase<T> other)
        {
            if (other == null)
                return false;
            return other.IGuid == this.IGuid;
        }
        #endregion

        public abstract bool WriteBack(GanttDataRecordCallback cb);

        /// <summary>
        /// Every I-property setter below stores the field before raising its event, so handlers
        /// already read the new value. Assigning an unchanged value still raises the event.
        /// </summary>
        public virtual Guid IGuid
        {
            get => guid;
            set { this.guid = value; this.RaiseIGuidEdit(); }
        }
        public virtual Guid IParentGuid
        {
            get => parentGuid;
            set { this.parentGuid = value; this.RaiseIParentGuidEdit(); }
        }
        public virtual string IText
        {
            get => this.text;
            set { this.text = value; this.RaiseITextEdit(); }
        }
        public virtual DateTime IStartDate
        {
            get => this.start;
            set { this.start = value; this.RaiseIStartDateEdit(); }
        }
        public virtual DateTime IFinishDate
        {
            get => this.end;
            set { this.end = value; this.RaiseIFinishDateEdit(); }
        }
        public virtual TimeSpan IDuration
        {
            get => this.duration;
            set { this.duration = value; this.RaiseIDurationEdit(); }
        }

        public virtual DateTime IBaselineStartDate { get => this.baseLineStart; set { this.baseLineStart = value; this.RaiseIBaselineStartDateEdit(); } }
        public virtual DateTime IBaselineFinishDate { get => this.baseLineEnd; set { this.baseLineEnd = value; this.RaiseIBaselineFinishDateEdit(); } }

        public virtual bool SetParent(solsaBex.IGanttDataSourceEntry parent)
        {
            this.parent = parent;
            return true;
        }

        public virtual bool CanDrag => false;
        /// <summary>
        /// True only when the wrapped provider implements IBauabschnittRecordProcessGroupable.
        /// Mapping records wrap a BaseClassReferenceGUID, so their result depends on that type.
        /// </summary>
        public virtual bool CanGroup => this.dataProvider is IBauabschnittRecordProcessGroupable;
        public virtual bool IsGroup => false;

        /// <summary>
        /// Registers the child with the new parent first, when there is one, and then points the
        /// child at it. A null parent just detaches the child. A non-null summary must also be an
        /// IGanttDataSourceEntry, or the cast throws InvalidCastException.
        /// </summary>
        public static void AddParentChildRelation(solsaBex.IGanttDataSourceSummary newParent, solsaBex.IGanttDataSourceEntry child)
        {
            if (newParent != null)
            {
                var res = newParent.AddChild(child);
            }
            var resP = child.SetParent((solsaBex.IGanttDataSourceEntry)newParent);
        }
        /// <summary>
        /// Mirrors AddParentChildRelation. The child loses its parent link even when oldParent is
        /// null.
        /// </summary>
        public static void RemoveParentChildRelation(solsaBex.IGanttDataSourceSummary oldParent, solsaBex.IGanttDataSourceEntry child)
        {
            if (oldParent != null)
            {
                var res = oldParent.RemoveChild(child);
            }
            var resP = child.SetParent(null);
        }

        public abstract bool IsChanged();
    }

    public class GanttDataRecordCallback { }

    public class GanttDataRecordBauabschnittMapping : GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID>
    {
        /// <summary>
        /// Each instance wraps its own new BaseClassReferenceGUID, and GetID comes from that object
        /// rather than from the id passed in.
        /// </summary>
        public GanttDataRecordBauabschnittMapping(Guid id) : base(id, new telsaLor.BaseClassReferenceGUID())
        {
        }

        /// <summary>
        /// Always returns false without writing anything, so SaveRecords does no work for this
        /// record.
        /// </summary>
        public override bool WriteBack(GanttDataRecordCallback cb)
        {
            return false;
        }

        public override bool IsChanged()
        {
            return false;
        }
    }

    #endregion

}
