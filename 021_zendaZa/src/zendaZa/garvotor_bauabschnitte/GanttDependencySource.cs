/*
 * Defines the dependency records stored in GanttDependencySource. The base class keeps predecessor
 * and successor Guids, a dependency type and a lag, and compares records by their Guid pair
 * regardless of direction. The Bauabschnitt record copies its fields from a BauabschnittDependency
 * and copies them back only when WriteBack is called. The mapping record's WriteBack changes
 * nothing and returns true.
 */
using System;
using solsaBex;

namespace zendaZa.garvotor_bauabschnitte
{
    public abstract class GanttDependencyRecordBase : IGanttDependencySourceEntry, IEquatable<GanttDependencyRecordBase>
    {
        protected Guid predecessorGuid;
        protected Guid successorGuid;
        protected DependencyType typ;
        protected TimeSpan lag;

        public virtual Guid IPredecessorGuid
        {
            get { return predecessorGuid; }
            set { this.predecessorGuid = value; }
        }
        public virtual Guid ISuccessorGuid
        {
            get { return successorGuid; }
            set { this.successorGuid = value; }
        }

        /// <summary>
        /// Values below 4 are cast directly, and 4 or more fall back to FinishToStart. For example,
        /// 7 becomes FinishToStart. A negative value passes the check and is cast unchanged, so -1
        /// becomes (DependencyType)(-1).
        /// </summary>
        public virtual int IDependencyIntType
        {
            get
            {
                int ret = (int)typ;
                return ret;
            }
            set
            {
                if (value < 4)
                    typ = (DependencyType)value;
                else
                    typ = DependencyType.FinishToStart;
            }
        }
        public virtual DependencyType IDependencyType
        {
            get
            {
                return typ;
            }
            set
            {
                typ = value;
            }
        }
        public virtual TimeSpan ILag
        {
            get
            {
                return lag;
            }
            set
            {
                lag = value;
            }
        }


        protected GanttDependencyRecordBase()
            : base()
        {

        }
        /// <summary>
        /// other must not be null, since its fields are read directly. Equality ignores direction:
        /// A→B equals B→A, while type and lag are not compared.
        /// </summary>
        public bool Equals(GanttDependencyRecordBase other)
        {
            if ((predecessorGuid == other.predecessorGuid && successorGuid == other.successorGuid) || (predecessorGuid == other.successorGuid && successorGuid == other.predecessorGuid))
                return true;
            else
                return false;
        }
        public override bool Equals(object obj)
        {
            GanttDependencyRecordBase item = obj as GanttDependencyRecordBase;
            if (item != null)
                return Equals(item);
            else
                return false;
        }
        public override int GetHashCode()
        {
            return Tuple.Create(predecessorGuid, successorGuid).GetHashCode();
        }

        public abstract bool WriteBack();

    }

    public class GanttDependencyRecordBauabschnittMapping : GanttDependencyRecordBase
    {
        
        public GanttDependencyRecordBauabschnittMapping()
            : base()
        {

        }


        public override bool WriteBack()
        {
            return true;

        }
    }

    public class GanttDependencyRecordBauabschnitt : GanttDependencyRecordBase
    {
        private BauabschnittDependency dependency;
        /// <summary>
        /// Starts from empty Guids, FinishToStart and zero lag. It also creates a fresh
        /// BauabschnittDependency, so WriteBack always has a target.
        /// </summary>
        public GanttDependencyRecordBauabschnitt()
            : base()
        {
            this.predecessorGuid = Guid.Empty;
            this.successorGuid = Guid.Empty;
            this.typ = DependencyType.FinishToStart;
            this.lag = new TimeSpan(0, 0, 0);
            dependency = new BauabschnittDependency();
        }
        /// <summary>
        /// Runs the default constructor first, then takes the given object's values. Keeping the
        /// reference makes WriteBack update that same object.
        /// </summary>
        public GanttDependencyRecordBauabschnitt(BauabschnittDependency dependency)
            : this()
        {
            this.dependency = dependency;
            predecessorGuid = dependency.PredecessorGuid;
            successorGuid = dependency.SuccessorGuid;
            typ = dependency.Typ;
            lag = dependency.Lag;
        }

        internal BauabschnittDependency GetBauabschnittDependency()
        {
            return dependency;
        }

        /// <summary>
        /// Until this runs, edits to the record are not visible on the BauabschnittDependency. It
        /// copies all four fields and always returns true.
        /// </summary>
        public override bool WriteBack()
        {
            dependency.PredecessorGuid = this.predecessorGuid;
            dependency.SuccessorGuid = this.successorGuid;
            dependency.Typ = this.typ;
            dependency.Lag = this.lag;
            return true;
        }

    }
}
