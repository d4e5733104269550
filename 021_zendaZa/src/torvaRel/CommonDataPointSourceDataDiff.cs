/*
 * Computes a three-way difference between the point groups as they were loaded into an edit, as
 * they are now in the edit, and as they are now in storage, all keyed by the GUID of each group's
 * ID. Each constructor turns its inputs into GUID-keyed dictionaries and runs Analyze once. The
 * results are held in private lists that the overriding properties expose to the base diff
 * provider. Change detection compares bytes from caldero.SerializationTool against each edit
 * group's LoadedState snapshot. Reset clears only the edit-side results.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace torvaRel
{
    public class CommonDataPointSourceDataDiff : solsaBex.SerializationDiffProvider<CommonDataPointGroupBase, Guid>, solsaBex.IDiffProvider<CommonDataPointGroupBase, Guid>
    {
        /// <summary>
        /// Every result list starts as an empty array, so a diff that returns early or finds
        /// nothing still yields empty sequences rather than null.
        /// </summary>
        IList<Guid> _deletedPointGroupIDs = Array.Empty<Guid>();
        IList<Guid> _newPointGroupIDs = Array.Empty<Guid>();
        IList<Guid> _modifiedPointGroupIDs = Array.Empty<Guid>();
        IList<Guid> _storedModifiedPointGroupsIDs = Array.Empty<Guid>();
        IList<Guid> _storedDeletedPointGroupsIDs = Array.Empty<Guid>();
        IList<Guid> _storedNewPointGroupsIDs = Array.Empty<Guid>();
        IList<Guid> _storedOnlyModifiedPointGroupsIDs = Array.Empty<Guid>();
        IList<Guid> _conflictModifiedPointGroupsIDs = Array.Empty<Guid>();

        IReadOnlyCollection<CommonDataPointGroupBase> _deletedPointGroups = Array.Empty<CommonDataPointGroupBase>();
        IReadOnlyCollection<CommonDataPointGroupBase> _newPointGroups = Array.Empty<CommonDataPointGroupBase>();
        IReadOnlyCollection<CommonDataPointGroupBase> _modifiedPointGroups = Array.Empty<CommonDataPointGroupBase>();
        IReadOnlyCollection<CommonDataPointGroupBase> _storedModifiedPointGroups = Array.Empty<CommonDataPointGroupBase>();

        IReadOnlyCollection<CommonDataPointGroupBase> _storedNewPointGroups = Array.Empty<CommonDataPointGroupBase>();
        IReadOnlyCollection<CommonDataPointGroupBase> _storedOnlyModifiedPointGroups = Array.Empty<CommonDataPointGroupBase>();
        IReadOnlyCollection<(CommonDataPointGroupBase Stored, CommonDataPointGroupBase Modified)> _conflictModifiedPointGroups = Array.Empty<(CommonDataPointGroupBase Stored, CommonDataPointGroupBase Modified)>();
        public CommonDataPointSourceDataDiff(CommonDataPointSourceData stored, CommonDataPointSourceData edit)
        {

            // When stored and edit compare equal with ==, Analyze is skipped and every result
            // stays empty.
            if (stored == edit)
                return;
            var grs = stored.PointGroupList;
            // ToDictionary throws if two groups in either source share a GUID.
            var storedPointGroups = grs.ToDictionary(x => x.GetID().GetGUID());
            var editPointGroups = edit.PointGroupList.ToDictionary(y => y.GetID().GetGUID());
            Analyze(edit.LoadedPointGroupIDs, storedPointGroups, editPointGroups);
        }

        /// <summary>
        /// The caller's dictionary keys are used as given and are not rechecked against each
        /// group's own GUID.
        /// </summary>
        public CommonDataPointSourceDataDiff(Dictionary<Guid, CommonDataPointGroupBase> storedPointGroups, CommonDataPointSourceData edit)
        {
            var editPointGroups = edit.PointGroupList.ToDictionary(y => y.GetID().GetGUID());
            Analyze(edit.LoadedPointGroupIDs, storedPointGroups, editPointGroups);
        }

        public CommonDataPointSourceDataDiff(IEnumerable<CommonDataPointGroupBase> storedPointGroups, CommonDataPointSourceData edit)
        {

            var grs = storedPointGroups;
            var storedPointGroups_ = grs.ToDictionary(x => x.GetID().GetGUID());
            var editPointGroups = edit.PointGroupList.ToDictionary(y => y.GetID().GetGUID());
            Analyze(edit.LoadedPointGroupIDs, storedPointGroups_, editPointGroups);
        }

        public override IEnumerable<Guid> DeletedIDs => _deletedPointGroupIDs;
        public override IEnumerable<Guid> NewIDs => _newPointGroupIDs;
        public override IEnumerable<Guid> ModifiedIDs => _modifiedPointGroupIDs;

        public IReadOnlyCollection<CommonDataPointGroupBase> DeletedPointGroups { get => _deletedPointGroups; private set => _deletedPointGroups = value; }
        public IReadOnlyCollection<CommonDataPointGroupBase> NewPointGroups { get => _newPointGroups; private set => _newPointGroups = value; }
        public IReadOnlyCollection<CommonDataPointGroupBase> ModifiedPointGroups { get => _modifiedPointGroups; private set => _modifiedPointGroups = value; }


        /// <summary>
        /// These setters copy incoming sequences into lists, while Analyze writes the backing
        /// fields directly.
        /// </summary>
        internal IEnumerable<Guid> StoredModifiedPointGroupsIDs { get => _storedModifiedPointGroupsIDs; private set => _storedModifiedPointGroupsIDs = value.ToList(); }
        internal IEnumerable<Guid> StoredDeletedPointGroupsIDs { get => _storedDeletedPointGroupsIDs; private set => _storedDeletedPointGroupsIDs = value.ToList(); }
        internal IEnumerable<Guid> StoredNewPointGroupsIDs { get => _storedNewPointGroupsIDs; private set => _storedNewPointGroupsIDs = value.ToList(); }
        internal IEnumerable<Guid> StoredOnlyModifiedPointGroupsIDs { get => _storedOnlyModifiedPointGroupsIDs; private set => _storedOnlyModifiedPointGroupsIDs = value.ToList(); }

        public override IEnumerable<Guid> StoredModifiedIDs => StoredModifiedPointGroupsIDs;
        public override IEnumerable<Guid> StoredDeletedIDs => StoredDeletedPointGroupsIDs;
        public override IEnumerable<Guid> StoredNewIDs => StoredNewPointGroupsIDs;
        internal IEnumerable<Guid> ConflictModifiedPointGroupsIDs { get => _conflictModifiedPointGroupsIDs; private set => _conflictModifiedPointGroupsIDs = value.ToList(); }
        public override IEnumerable<Guid> ConflictModifiedIDs => _conflictModifiedPointGroupsIDs;

        public override IReadOnlyCollection<CommonDataPointGroupBase> Deleted => DeletedPointGroups;
        public override IReadOnlyCollection<CommonDataPointGroupBase> New => NewPointGroups;
        public override IReadOnlyCollection<CommonDataPointGroupBase> Modified => ModifiedPointGroups;
        public override IReadOnlyCollection<CommonDataPointGroupBase> StoredModified => StoredModifiedPointGroups;

        public override IReadOnlyCollection<CommonDataPointGroupBase> StoredNew => StoredNewPointGroups;
        public override IReadOnlyCollection<(CommonDataPointGroupBase, CommonDataPointGroupBase)> ConflictModified => ConflictModifiedPointGroups;

        internal IReadOnlyCollection<CommonDataPointGroupBase> StoredModifiedPointGroups => _storedModifiedPointGroups;
        internal IReadOnlyCollection<CommonDataPointGroupBase> StoredNewPointGroups => _storedNewPointGroups;
        internal IReadOnlyCollection<CommonDataPointGroupBase> StoredOnlyModifiedPointGroups => _storedOnlyModifiedPointGroups;
        internal IReadOnlyCollection<(CommonDataPointGroupBase, CommonDataPointGroupBase)> ConflictModifiedPointGroups => _conflictModifiedPointGroups;
        /// <summary>
        /// Exposes the base provider's ComparerGuid to other code in the assembly.
        /// </summary>
        internal IEqualityComparer<CommonDataPointGroupBase> GuidComparer => this.ComparerGuid;
        void Analyze(HashSet<Guid> editLoadedIDs, Dictionary<Guid, CommonDataPointGroupBase> storedPointGroups, Dictionary<Guid, CommonDataPointGroupBase> editPointGroups)
        {
            // Snapshot bytes exist only for groups that were loaded and are still in the edit.
            // This dictionary limits the edit-side modification check and also supplies the
            // baseline for the stored-side check.
            var editPointGroups_LoadedState = editLoadedIDs.Intersect(editPointGroups.Keys).ToDictionary(id => id, id => editPointGroups[id].LoadedState);
            // Example: loaded {A,B,C}, edit {B,C,D} and stored {A,C,E} give deleted {A}, new {D},
            // stored new {E} and stored deleted {B}. Only C is checked for a stored change, since
            // A was deleted in the edit and B is no longer stored.
            var del = editLoadedIDs.Except(editPointGroups.Keys);
            var newgr = editPointGroups.Keys.Except(editLoadedIDs);
            // New groups have no LoadedState entry, so RetrieveModifiedGroups skips them and they
            // are never counted as modified.
            var updatedNew = RetrieveModifiedGroups(editPointGroups.Values, editPointGroups_LoadedState).Select(g => g.GetID().GetGUID()).ToList();
            // Groups in storage that were not part of the load were added elsewhere after loading.
            // Groups that were loaded but are missing from storage were removed elsewhere.
            var storedNew = storedPointGroups.Keys.Except(editLoadedIDs);
            var storedDel = editLoadedIDs.Except(storedPointGroups.Keys);


            _deletedPointGroupIDs = del.ToList();
            _newPointGroupIDs = newgr.ToList();
            _modifiedPointGroupIDs = updatedNew;

            // STORED
            _storedDeletedPointGroupsIDs = storedDel.ToList();

            _storedNewPointGroupsIDs = storedNew.ToList();

            HashSet<Guid> storedNewHash = storedNew.ToHashSet();
            _storedNewPointGroups = storedPointGroups.Where(kvp => storedNewHash.Contains(kvp.Key)).Select(kvp => kvp.Value).ToList().AsReadOnly();
            // Only loaded IDs outside del are compared, which guarantees that editPointGroups[k]
            // finds its key. The query is deferred, so Any, ToList and the Intersect below each
            // rerun the serialization and comparison.
            var storedMod = storedPointGroups.Keys.Intersect(editLoadedIDs.Except(del)).Where(k => !BytesEqual(caldero.SerializationTool.GetBytes(storedPointGroups[k]), editPointGroups[k].LoadedState));
            // When nothing changed in storage, the stored-modified IDs and groups stay as empty
            // arrays.
            if (storedMod.Any())
            {
                _storedModifiedPointGroupsIDs = storedMod.ToList();
                var hash = _storedModifiedPointGroupsIDs.ToHashSet();
                // The groups here come from the stored dictionary, as do the IDs from the
                // storage comparison.
                _storedModifiedPointGroups = storedPointGroups.Values.Where(p => hash.Contains(p.GetID().GetGUID())).ToList().AsReadOnly();
            }

            // A conflict is a group changed both in the edit and in storage relative to the loaded
            // snapshot. Each pair keeps the stored version first and the edit version second.
            var conflicts = _modifiedPointGroupIDs.Intersect(storedMod);
            if (conflicts.Any())
            {
                var conflictsHash = conflicts.ToHashSet();
                _conflictModifiedPointGroupsIDs = conflicts.ToList();
                _conflictModifiedPointGroups = editPointGroups.Where(p => conflictsHash.Contains(p.Key)).Select(p => (storedPointGroups[p.Key], p.Value)).ToList().AsReadOnly();
            }

            // Stored-only modifications are the stored changes that the edit did not also touch,
            // so this list never overlaps the conflicts.
            _storedOnlyModifiedPointGroupsIDs = _storedModifiedPointGroupsIDs.Except(conflicts).ToList();
            var storedOnlyModifiedPointGroupsIDs_Hash = _storedOnlyModifiedPointGroupsIDs.ToHashSet();
            _storedOnlyModifiedPointGroups = storedPointGroups.Where(kvp => storedOnlyModifiedPointGroupsIDs_Hash.Contains(kvp.Key)).Select(kvp => kvp.Value).ToList().AsReadOnly();

            // Deleted groups are looked up in the stored dictionary because they are gone from the
            // edit. New and modified groups come from the edit.
            _deletedPointGroups = GetOriginals(_deletedPointGroupIDs, storedPointGroups);
            _newPointGroups = GetOriginals(_newPointGroupIDs, editPointGroups);
            _modifiedPointGroups = GetOriginals(_modifiedPointGroupIDs, editPointGroups);

        }

        /// <summary>
        /// Yields each group whose current serialized bytes differ from its entry in loadedBytes.
        /// Groups without an entry are skipped, and results follow the input order.
        /// </summary>
        IEnumerable<CommonDataPointGroupBase> RetrieveModifiedGroups(IEnumerable<CommonDataPointGroupBase> groupsWithLoadedBytes, Dictionary<Guid, byte[]> loadedBytes)
        {
            foreach (var group in groupsWithLoadedBytes)
            {
                var bytes = caldero.SerializationTool.GetBytes(group);
                if (loadedBytes.TryGetValue(group.GetID().GetGUID(), out var loadedBytesValue))
                {
                    if (!BytesEqual(bytes, loadedBytesValue))
                    {
                        yield return group;
                    }
                }

            }
        }
        /// <summary>
        /// Takes the byte array out of each tuple and asks the base RetrieveModified for the keys
        /// to report. It then yields the group for each returned key found in the input, in the
        /// order the keys come back.
        /// </summary>
        IEnumerable<CommonDataPointGroupBase> RetrieveModifiedGroups(Dictionary<Guid, (CommonDataPointGroupBase, byte[])> groupsWithLoadedBytes, Dictionary<Guid, byte[]> loadedBytes)
        {
            var bytesdict = groupsWithLoadedBytes.ToDictionary(s => s.Key, s =>
           {
               var (g, b) = s.Value;
               return b;
           });
            var keys = solsaBex.SerializationDiffProvider<CommonDataPointGroupBase, Guid>.RetrieveModified(bytesdict, loadedBytes);
            foreach (var key in keys)
            {
                if (groupsWithLoadedBytes.TryGetValue(key, out var value))
                    yield return value.Item1;
            }
        }

        /// <summary>
        /// Clears only the edit-side deleted, new and modified results. The stored-side and
        /// conflict lists keep what Analyze set.
        /// </summary>
        internal void Reset()
        {
            _deletedPointGroups = Array.Empty<CommonDataPointGroupBase>();
            _deletedPointGroupIDs = Array.Empty<Guid>();
            _modifiedPointGroups = Array.Empty<CommonDataPointGroupBase>();
            _modifiedPointGroupIDs = Array.Empty<Guid>();
            _newPointGroups = Array.Empty<CommonDataPointGroupBase>();
            _newPointGroupIDs = Array.Empty<Guid>();


        }

        /// <summary>
        /// Static entry point that passes both sequences to the base RetrieveModified and returns
        /// its stored/modified pairs unchanged.
        /// </summary>
        public static IEnumerable<(CommonDataPointGroupBase Stored, CommonDataPointGroupBase Modified)> RetrieveModifiedGroups(IEnumerable<CommonDataPointGroupBase> list1, IEnumerable<CommonDataPointGroupBase> list2)
        {
            return solsaBex.SerializationDiffProvider<CommonDataPointGroupBase, Guid>.RetrieveModified(list1, list2);
        }
    }

}
