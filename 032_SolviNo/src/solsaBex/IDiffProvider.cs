/*
 * Diff over items of type T keyed by TId. It exposes new, modified and deleted sets, their stored
 * counterparts and modification conflicts, mostly once as ids and once as items. Stored deletions
 * exist only as ids, with no item collection, and ConflictModified holds pairs of items where the
 * id side has single ids.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface IDiffProvider<T, TId>
    {
        IEnumerable<TId> DeletedIDs { get; }
        IEnumerable<TId> NewIDs { get; }
        IEnumerable<TId> ModifiedIDs { get; }
        IEnumerable<TId> StoredModifiedIDs { get; }
        IEnumerable<TId> StoredDeletedIDs { get; }
        IEnumerable<TId> StoredNewIDs { get; }
        IEnumerable<TId> ConflictModifiedIDs { get; }

        IReadOnlyCollection<T> Deleted { get; }
        IReadOnlyCollection<T> New { get; }
        IReadOnlyCollection<T> Modified { get; }
        IReadOnlyCollection<T> StoredModified { get; }
        IReadOnlyCollection<T> StoredNew { get; }
        IReadOnlyCollection<(T, T)> ConflictModified { get; }
    }
}
