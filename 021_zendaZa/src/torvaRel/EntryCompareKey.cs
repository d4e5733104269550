using System;
using Clipper2Lib;
using solsaBex;

namespace torvaRel
{
    /// <summary>
    /// Kapselt die Vergleichsschlüsselattribute von CommonDataDrawEntries.
    /// </summary>
    public struct EntryCompareKey : IEquatable<EntryCompareKey>
    {
        /// <summary>
        /// At most one field is set: the Guid constructor sets the ID and the group constructor
        /// sets the type, so an ID key and a type key are never equal.
        /// </summary>
        private readonly Guid? _entryID;
        private readonly DrawOrderGroupTypes? _groupType;

        /// <summary>
        /// Erzeugt eine Instanz.
        /// </summary>
        /// <param name="entryID">Die Guid des Eintrags.</param>
        public EntryCompareKey(Guid entryID)
        {
            _entryID = entryID;
            _groupType = null;
        }

        /// <summary>
        /// Erzeugt eine Instanz.
        /// </summary>
        /// <param name="groupType">Der Gruppentype der Gruppe.</param>
        public EntryCompareKey(DrawOrderGroupTypes groupType)
        {
            _entryID = null;
            _groupType = groupType;
        }

        /// <summary>
        /// Der leere Key.
        /// </summary>
        public static EntryCompareKey Empty => default(EntryCompareKey);

        /// <summary>
        /// Die EntryID.
        /// </summary>
        public Guid? EntryID => _entryID;

        /// <summary>
        /// Der Gruppentyp.
        /// </summary>
        public DrawOrderGroupTypes? GroupType => _groupType;

        /// <summary>
        /// Gibt an, ob kein Key gesetzt ist.
        /// </summary>
        public Boolean IsEmpty => (!EntryID.HasValue || EntryID.Value == Guid.Empty) && !GroupType.HasValue;

        /// <summary>
        /// Vergleicht die beiden Instanzen.
        /// </summary>
        /// <param name="other">Die andere Instanz</param>
        /// <returns></returns>
        public Boolean Equals(EntryCompareKey other)
        {
            return (EntryID == other.EntryID) && (GroupType == other.GroupType);
        }

        /// <inheritdoc/>
        public override Boolean Equals(Object obj)
        {
            if (obj is EntryCompareKey)
            {
                var other = (EntryCompareKey)obj;
                return this.Equals(other);
            }

            return false;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Both nullable fields are hashed, matching the two fields compared in Equals.
            return Clipper2Lib.HashCode.Combine<Guid?, DrawOrderGroupTypes?>(_entryID, _groupType);
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // A key built from a group type prints the enum name. For Empty both fields are null
            // and the result is an empty string.
            return EntryID.HasValue ? EntryID.ToString() : GroupType.ToString();
        }

        /// <summary>
        /// Gibt an, ob die beiden Keys gleich sind.
        /// </summary>
        /// <param name="left">Der erste Key.</param>
        /// <param name="right">Der zweite Key.</param>
        /// <returns>True, wenn die Keys gleich sind.</returns>
        public static Boolean operator ==(EntryCompareKey left, EntryCompareKey right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Gibt an, ob die beiden Keys nicht gleich sind.
        /// </summary>
        /// <param name="left">Der erste Key.</param>
        /// <param name="right">Der zweite Key.</param>
        /// <returns>True, wenn die Keys ungleich sind.</returns>
        public static Boolean operator !=(EntryCompareKey left, EntryCompareKey right)
        {
            return !left.Equals(right);
        }
    }
}
