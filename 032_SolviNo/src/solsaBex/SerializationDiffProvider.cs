/*
 * Base for diff providers over elements identified by GUID. Subclasses expose the deleted, new,
 * modified, stored and conflicting ids and elements. The protected static helpers compare two
 * keyed snapshots: deleted means only in the first, recent means only in the second, and modified
 * means in both but different. Modified is decided either by serialization equality or by
 * comparing byte arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using telsaLor;
using caldero;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.garvotor_customComparer;

namespace solsaBex
{
    public abstract class SerializationDiffProvider<T, TId> : IDiffProvider<T, TId> where T : InterfaceReferenceGUID, ISerializationEquality<T>
    {
        /// <summary>
        /// Two instances count as equal when GetID().GetGUID() returns the same Guid, whatever
        /// their other contents.
        /// </summary>
        private readonly IEqualityComparer<T> comparerGuid = ProxyEqualityComparer.Create<T, Guid>(g => g.GetID().GetGUID());

        protected readonly SerializationTool tool = new SerializationTool();

        protected SerializationDiffProvider()
        {
        }

        protected IEqualityComparer<T> ComparerGuid => comparerGuid;

        /// <summary>
        /// Subclasses supply all of these id and element sets; this base class only gives them the
        /// comparison helpers.
        /// </summary>
        public abstract IEnumerable<TId> DeletedIDs { get; }
        public abstract IEnumerable<TId> NewIDs { get; }
        public abstract IEnumerable<TId> ModifiedIDs { get; }
        public abstract IEnumerable<TId> StoredModifiedIDs { get; }
        public abstract IEnumerable<TId> StoredDeletedIDs { get; }
        public abstract IEnumerable<TId> StoredNewIDs { get; }
        public abstract IEnumerable<TId> ConflictModifiedIDs { get; }
        public abstract IReadOnlyCollection<T> Deleted { get; }
        public abstract IReadOnlyCollection<T> New { get; }
        public abstract IReadOnlyCollection<T> Modified { get; }
        public abstract IReadOnlyCollection<T> StoredModified { get; }
        public abstract IReadOnlyCollection<T> StoredNew { get; }
        public abstract IReadOnlyCollection<(T, T)> ConflictModified { get; }

        /// <summary>
        /// Looks up each id in all and collects the matches in a set keyed by GUID, so two elements
        /// with the same GUID are kept once.
        /// </summary>
        protected HashSet<T> GetOriginals(IEnumerable<TId> ids, IDictionary<TId, T> all)
        {
            // An empty id list returns a set that uses T's default equality rather than
            // ComparerGuid.
            if (!ids.Any()) return new HashSet<T>();

            var result = new HashSet<T>(ComparerGuid);
            foreach (var id in ids)
            {
                // Ids that are not in all are skipped without error.
                if (all.TryGetValue(id, out var v))
                    result.Add(v);
            }
            return result;
        }

        /// <summary>
        /// Returns the entries of dict1 whose keys are not in dict2. For example dict1 {A, B} and
        /// dict2 {B, C} give {A}.
        /// </summary>
        protected static Dictionary<TId, T> RetrieveDeleted(Dictionary<TId, T> dict1, Dictionary<TId, T> dict2)
        {
            var deletedIDs = dict1.Keys.Except(dict2.Keys);
            var result = new Dictionary<TId, T>();
            foreach (var id in deletedIDs)
            {
                result.Add(id, dict1[id]);
            }

            return result;
        }

        /// <summary>
        /// The mirror of RetrieveDeleted: it returns the entries of dict2 whose keys are not in
        /// dict1, so {A, B} and {B, C} give {C}.
        /// </summary>
        protected static Dictionary<TId, T> RetrieveRecents(Dictionary<TId, T> dict1, Dictionary<TId, T> dict2)
        {
            var recentIDs = dict2.Keys.Except(dict1.Keys);
            var result = new Dictionary<TId, T>();
            foreach (var id in recentIDs)
            {
                result.Add(id, dict2[id]);
            }

            return result;
        }

        /// <summary>
        /// Keys both lists by GUID through ModifiedElements, so a GUID that repeats within one list
        /// throws once enumeration starts.
        /// </summary>
        protected static IEnumerable<(T old, T @new)> RetrieveModified(IEnumerable<T> list1, IEnumerable<T> list2)
        {
            ModifiedElements<T, Guid> modifiedElements = new ModifiedElements<T, Guid>(x => x.GetID().GetGUID());
            return modifiedElements.RetrieveModified(list1, list2);
        }

        /// <summary>
        /// An iterator that yields each Guid present in both dictionaries whose byte arrays are not
        /// equal according to BytesEqual.
        /// </summary>
        protected static IEnumerable<Guid> RetrieveModified(Dictionary<Guid, byte[]> dict1,
            Dictionary<Guid, byte[]> dict2)
        {
            var sameIds = dict1.Keys.Intersect(dict2.Keys).ToList();
            foreach (var id in sameIds)
            {
                var bytes1 = dict1[id];
                var bytes2 = dict2[id];
                bool equals = BytesEqual(bytes1, bytes2);
                if (!equals)
                {
                    yield return id;
                }
            }
        }

        public static bool BytesEqual(byte[] tmpNewHash, byte[] tmpHash)
        {
            return tmpNewHash.ReadOnlyListsEqual(tmpHash);
        }

        private void Analyze(ISet<TId> secondLoadedIds, Dictionary<TId, T> firstPoints, Dictionary<TId, T> secondPoints)
        {
            var deletedK = secondPoints.Keys.Except(secondLoadedIds);
            var newIDs = secondLoadedIds.Except(secondPoints.Keys);
            var modifiedK = RetrieveModified(firstPoints.Values, secondPoints.Values);
            var modifiedIDs = modifiedK.Select(g => g.@new.GetID().GetGUID());
        }
    }
}
