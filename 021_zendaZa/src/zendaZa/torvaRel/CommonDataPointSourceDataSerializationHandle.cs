/*
 * Carries the differences between a loaded and an edited point source data over to the loaded one,
 * then writes the stored-side changes back into the edited one. The diff is built once in the
 * constructor, and ApplyChanges reads every collection it uses from it. Each modified named
 * internal group is applied through its own CommonDataNamedPointGroupInternalSerializationHandle,
 * kept by GUID. Modified groups listed as conflicts are saved during ApplyChanges and turned into
 * log lines afterwards, together with the lines of the matching group handle. With handleReset,
 * the diff and the loaded ids of both objects are reset.
 */
using torvaRel;
using solvino;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zendaZa.torvaRel
{
    public class CommonDataPointSourceDataSerializationHandle : BaseSerializationHandle<CommonDataPointSourceData>
    {
        protected readonly CommonDataPointSourceData _loaded;
        protected readonly CommonDataPointSourceData _edited;
        protected readonly CommonDataPointSourceDataDiff _diff;
        protected readonly Dictionary<Guid, CommonDataNamedPointGroupInternalSerializationHandle> _modifiedGroupHandles;
        /// <summary>
        /// Starts empty, so GetConflictLogLines yields nothing until ApplyChanges has run.
        /// </summary>
        protected IReadOnlyCollection<(CommonDataPointGroupBase loaded, CommonDataPointGroupBase edited)> _conflicts;

        public CommonDataPointSourceDataSerializationHandle(CommonDataPointSourceData loaded, CommonDataPointSourceData edited)
        {
            _loaded = loaded ?? throw new ArgumentNullException("loaded");
            _edited = edited ?? throw new ArgumentNullException("edited");
            
            _diff = new CommonDataPointSourceDataDiff(_loaded, _edited);
            _modifiedGroupHandles = new Dictionary<Guid, CommonDataNamedPointGroupInternalSerializationHandle>();

            _conflicts = Array.Empty<(CommonDataPointGroupBase loaded, CommonDataPointGroupBase edited)>();
        }

        public override void ApplyChanges(out bool hadChanges, bool handleReset = true)
        {
            // The loaded object is changed first: groups are deleted, then modified, then added.
            // After that, the Edited_ steps carry the diff's stored-side lists into the edited
            // object.
            DeleteGroups(_diff.Deleted); //we need to be careful here, as deletion deletes separately all link data contained here
            ModifyGroups(_diff.Modified);
            AddGroups(_diff.New);

            _loaded.SetPointFilterData(_edited.PointFilterData);

            Edited_DeleteGroups(_diff.StoredDeletedIDs);
            Edited_UpdateGroups(_diff.StoredOnlyModifiedPointGroups);
            Edited_AddGroups(_diff.StoredNew);


            // StoredOnlyModifiedPointGroups is not counted here. A diff whose only entry is one
            // stored-only modified group gives false.
            hadChanges = _diff.Deleted.Count > 0 
                || _diff.New.Count > 0 
                || _diff.Modified.Count > 0 
                || _diff.StoredDeletedIDs.Any()
                || _diff.StoredNew.Count > 0;


            // Conflicts are saved whether or not handleReset is set, so they can be logged after
            // ApplyChanges returns.
            SaveConflicts(_diff.ConflictModified);


            if (!handleReset)
                return;

            ResetDiff();

            ResetState(_loaded);
            ResetState(_edited);
        }

        private void SaveConflicts(IReadOnlyCollection<(CommonDataPointGroupBase loaded, CommonDataPointGroupBase edited)> conflictModified)
        {
            _conflicts = conflictModified;
        }

        /// <summary>
        /// Returns before touching the file when there are no lines. Otherwise File.AppendAllLines
        /// creates the file if it does not exist, or appends to it.
        /// </summary>
        internal void LogConflicts(string filepath)
        {
            var lines = GetConflictLogLines();
            if (!lines.Any())
                return;

            System.IO.File.AppendAllLines(filepath, lines);
        }

        /// <summary>
        /// The output is one timestamp header, then one line per conflict. For example, loaded "A"
        /// with 12 points restricted and edited "A" with 10 points unrestricted gives
        /// "pointsource=A, [loaded = 12 points, strict, edited = 10 points, free]". Any lines from
        /// that group's handle follow it.
        /// </summary>
        internal override IEnumerable<string> GetConflictLogLines()
        {
            if (!_conflicts.Any())
                yield break;

            yield return $"=========== {DateTime.Now} ==========";

            foreach ((CommonDataPointGroupBase loaded, CommonDataPointGroupBase edited) conflict in _conflicts)
            {
                yield return $"pointsource={CreateNameString(conflict)}, {CreateCountsString(conflict)}";

                // A handle exists only for the named internal groups that ModifyGroups processed
                // during ApplyChanges.
                if(_modifiedGroupHandles.TryGetValue(conflict.loaded.GetID().GetGUID(), out CommonDataNamedPointGroupInternalSerializationHandle handle))
                {
                    foreach (string line in handle.GetConflictLogLines())
                        yield return line;
                }
            }
        }

        private void Edited_AddGroups(IReadOnlyCollection<CommonDataPointGroupBase> storedNew)
        {
            if (!storedNew.Any())
                return;

            _edited.AddPointGroups(storedNew);
        }

        private void Edited_UpdateGroups(IReadOnlyCollection<CommonDataPointGroupBase> storedOnlyModifiedPointGroups)
        {
            //finding the group with the matching guid should be easier than in the normal case

            if (!storedOnlyModifiedPointGroups.Any())
                return;

            // The GUID comparer lets a loaded group find the edited group that has the same GUID,
            // even though they are different objects.
            HashSet<CommonDataPointGroupBase> editedGroups = _edited.PointGroupList.ToHashSet(_diff.GuidComparer);

            foreach (CommonDataPointGroupBase loadedModifiedGroup in storedOnlyModifiedPointGroups)
            {
                int editedIndex = -1;
                // If the GUID is not in the set, editedIndex stays -1 and the warning below is
                // raised. If it is in the set but IndexOf fails, the same warning is raised here
                // and the group is skipped.
                if (editedGroups.TryGetValue(loadedModifiedGroup, out CommonDataPointGroupBase oldEditedVersion))
                {
                    if ((editedIndex = _edited.IndexOf(oldEditedVersion)) < 0)
                    {
                        GARVOTOR_errorList._Instance.addWarning("The stored known point group: " + loadedModifiedGroup.GroupName + " could not be found by its uuid and was skipped");
                        continue;
                    }
                }

                if (editedIndex <= -1)
                {
                    GARVOTOR_errorList._Instance.addWarning("The stored known point group: " + loadedModifiedGroup.GroupName + " could not be found by its uuid and was skipped");
                }
                else
                {
                    // The group is replaced by copying the list, swapping in the loaded version at
                    // the same index, then clearing and re-adding every group, so order is kept.
                    // This rebuild happens once per group.
                    List<CommonDataPointGroupBase> groups = _edited.PointGroupList.ToList();
                    groups[editedIndex] = loadedModifiedGroup;
                    _edited.Clear();
                    _edited.AddPointGroups(groups);
                }
            }
        }

        private void Edited_DeleteGroups(IEnumerable<Guid> storedDeleted)
        {
            _edited.Delete(storedDeleted);
        }

        internal static void Internal_ResetState(CommonDataPointSourceData pointSourceData)
        {
            pointSourceData.ResetLoadedIds();

            // Only CommonDataNamedPointGroupInternal groups get the group-level reset. Groups of
            // other types are covered only by the source-level ResetLoadedIds.
            foreach (CommonDataNamedPointGroupInternal internalGroup in pointSourceData.PointGroupList.OfType<CommonDataNamedPointGroupInternal>())
            {
                CommonDataPointGroupBaseSerializationHandle.Internal_ResetState(internalGroup);
            }
        }

        public override void ResetState(CommonDataPointSourceData pointSourceData)
        {
            Internal_ResetState(pointSourceData);
        }

        private void ResetDiff()
        {
            _diff.Reset();
        }

        private void ModifyGroups(IReadOnlyCollection<CommonDataPointGroupBase> modified)
        {
            if (!modified.Any())
                return;

            // ToDictionary throws on duplicate GUIDs among the loaded internal groups. The indexer
            // below throws if a modified group's GUID is absent from the loaded groups. Modified
            // groups of other types are skipped by OfType.
            Dictionary<Guid, CommonDataNamedPointGroupInternal> loadedSelectionMap = _loaded.PointGroupList.OfType<CommonDataNamedPointGroupInternal>().ToDictionary(x => x.GetID().GetGUID());

            foreach (CommonDataNamedPointGroupInternal modifiedSelection in modified.OfType<CommonDataNamedPointGroupInternal>())
            {
                CommonDataNamedPointGroupInternal loadedSelection = loadedSelectionMap[modifiedSelection.GetID().GetGUID()];

                CommonDataNamedPointGroupInternalSerializationHandle handle = new CommonDataNamedPointGroupInternalSerializationHandle(loadedSelection, modifiedSelection);
                // Dictionary.Add throws ArgumentException if this GUID is already stored in
                // _modifiedGroupHandles.
                _modifiedGroupHandles.Add(loadedSelection.GetID().GetGUID(), handle);
                // handleReset is false, so state resets are left to the source-level reset. The
                // handle's own hadChanges is not used.
                handle.ApplyChanges(out bool hadChanges, false);
            }
            
        }

        private void AddGroups(IReadOnlyCollection<CommonDataPointGroupBase> newly)
        {
            _loaded.AddPointGroups(newly);
        }

        private void DeleteGroups(IReadOnlyCollection<CommonDataPointGroupBase> del)
        {
            foreach (CommonDataPointGroupBase deletedGroup in del)
                _loaded.RemovePointGroup(deletedGroup, true);
        }

        internal static string CreateNameString((CommonDataPointGroupBase loaded, CommonDataPointGroupBase edited) conflict)
        {
            // Different names give, for example, "A (compared to B)", with the loaded name first.
            if (conflict.loaded.GroupName == conflict.edited.GroupName)
                return conflict.loaded.GroupName;

            return $"{conflict.loaded.GroupName} (compared to {conflict.edited.GroupName})";
        }

        internal static string CreateCountsString((CommonDataPointGroupBase loaded, CommonDataPointGroupBase edited) conflict)
        {
            return $"[loaded = {CreateCountString(conflict.loaded)}, edited = {CreateCountString(conflict.edited)}]";
        }

        internal static string CreateCountString(CommonDataPointGroupBase group)
        {
            return $"{group.GetOriginalPointCount()} points, {(group.IsRestricted ? "strict" : "free")}";
        }
    }
}
