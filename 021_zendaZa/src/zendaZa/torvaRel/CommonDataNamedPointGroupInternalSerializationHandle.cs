/*
 * Merges a stored point group with an edited copy in both directions when saving. A diff built at
 * construction lists the deletions, modifications and additions of the edited group to apply to
 * the loaded one, plus stored-side deletions, modifications and additions to carry back into the
 * edited one. Modifications that clash are kept as conflicts and only reported through
 * GetConflictLogLines. ApplyChanges runs the base merge first, then these steps, and by default
 * resets the diff and both groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using valtenia;

using valtenia.VectorGeometry;

using zendaZa;

using torvaRel;

using solvino;

namespace zendaZa.torvaRel
{
    public class CommonDataNamedPointGroupInternalSerializationHandle : CommonDataPointGroupBaseSerializationHandle
    {
        protected readonly CommonDataNamedPointGroupInternal _loaded;

        protected readonly CommonDataNamedPointGroupInternal _edited;
        protected readonly CommonDataNamedPointGroupInternalDiff _diff;
        protected IReadOnlyCollection<(CommonDataNamedPoint old, CommonDataNamedPoint @new)> _conflicts;
        public CommonDataNamedPointGroupInternalSerializationHandle(CommonDataNamedPointGroupInternal loaded, CommonDataNamedPointGroupInternal edited) : base(loaded, edited)
        {
            _loaded = loaded ?? throw new ArgumentNullException(nameof(loaded));
            _edited = edited ?? throw new ArgumentNullException(nameof(edited));
            _diff = new CommonDataNamedPointGroupInternalDiff(_loaded, _edited);
            // Empty until ApplyChanges runs, so conflict logging before then yields only the base
            // lines.
            _conflicts = [];
        }


        public override void ApplyChanges(out bool hadChanges, bool handleReset = true)
        {

            // Passing handleReset false keeps the base from resetting state before this class has
            // applied its own diff; the reset is done once at the end.
            base.ApplyChanges(out hadChanges, handleReset: false);

            // Order on the loaded list is delete, replace, then append, so new points end up after
            // the retained ones.
            DeletePoints(_diff.Deleted);
            ModifyPoints(_diff.Modified);
            AddPoints(_diff.New);

            Edited_DeletePoints(_diff.StoredDeletedIDs);
            Edited_UpdatePoints(_diff.StoredOnlyModifiedPoints);
            Edited_AddPoints(_diff.StoredNew);

            // Combines the base result with the loaded-side counts and the stored deletions and
            // additions.
            hadChanges = hadChanges
                || _diff.Deleted.Count != 0
                || _diff.New.Count != 0
                || _diff.Modified.Count != 0
                || _diff.StoredDeletedIDs.Any()
                || _diff.StoredNew.Count != 0;

            // Conflicting modifications are only recorded for the log; neither list is changed for
            // them here.
            SaveConflicts(_diff.ConflictModified);

            if (handleReset)
            {
                ResetDiff();
                ResetState(_loaded);
                ResetState(_edited);
            }
        }

        private void Edited_AddPoints(IReadOnlyCollection<CommonDataNamedPoint> storedNew)
        {
            if (!storedNew.Any())
            {
                return;
            }

            _edited.originalPointList.AddRange(storedNew);
        }

        private void Edited_UpdatePoints(IReadOnlyCollection<CommonDataNamedPoint> storedOnlyModifiedPoints)
        {
            if (!storedOnlyModifiedPoints.Any())
            {
                return;
            }

            // Set keyed by the diff's GUID comparer; TryGetValue hands back the instance actually
            // stored in the edited list, which IndexOf then locates by position.
            var updatePointCandidatesSet = _edited.originalPointList
                .ToHashSet(_diff.GuidComparer);

            foreach (var p in storedOnlyModifiedPoints)
            {
                if (!updatePointCandidatesSet.TryGetValue(p, out var found))
                {
                    continue;
                }

                int found_idx = _edited.originalPointList.IndexOf(found);
                if (found_idx < 0)
                {
                    // Reached only when IndexOf, using default equality, cannot find the instance
                    // the set returned; the point is then left unchanged and a warning is logged.
                    GARVOTOR_errorList._Instance.addWarning(
                            $"Die zu modifizierenden Punkte konnten aufgrund Listenfehler nicht gefunden werden P: mit den Daten: '{found.Name}' {found.X:0.0#},{found.Y:0.0#},{found.Z:0.0#}");
                }
                else
                {
                    // In-place replacement keeps the list order.
                    _edited.originalPointList[found_idx] = p;
                }
            }            
        }

        private void Edited_DeletePoints(IEnumerable<Guid> storedDeletedIds)
        {
            _edited.Delete(storedDeletedIds);
        }

        private void SaveConflicts(IReadOnlyCollection<(CommonDataNamedPoint old, CommonDataNamedPoint @new)> conflictModified)
        {
    

            _conflicts = conflictModified;            
        }

        internal override IEnumerable<string> GetConflictLogLines()
        {
            foreach (var l in base.GetConflictLogLines())
            {
                yield return l;
            }

            if (!_conflicts.Any())
            {
                yield break;
            }

            foreach (var conflict in _conflicts)
            {
                // The same name on both sides gives the short warning; differing names add a
                // request to rename.
                yield return conflict switch
                {
                    { old.Name: var name } when name == conflict.@new.Name =>
                    $"P: {name} WARNUNG modifizierter Punkt wird ignoriert, da der vorhandene nicht vom System gepflegt werden kann.",

                    _ =>
                      $"P: {conflict.old.Name} - {conflict.@new.Name} WARNUNG modifizierter Punkt wird ignoriert, da der vorhandene nicht vom System gepflegt wird. Bitte den Namen ändern."
                };
                // Second line per conflict: the kept point, then the discarded one.
                yield return $"  vorhanden ({PointToString(conflict.old)}) --> verworfen ({PointToString(conflict.@new)})";
            }
        }

        /// <summary>
        /// Coordinates are rounded to three decimals, e.g. an X of 12.34567 prints as 12.346,
        /// followed by the point code.
        /// </summary>
        static string PointToString(CommonDataNamedPoint point)
            =>
            $"[{Math.Round(point.X, 3)}, {Math.Round(point.Y, 3)}, {Math.Round(point.Z, 3)}, {point.Code}]";

        public override void ResetState(CommonDataPointGroupBase group)
        {
            base.ResetState(group);
        }
        private void ResetDiff()
        {
            _diff.Reset();
        }

        private void ModifyPoints(IReadOnlyCollection<CommonDataNamedPoint> updatePoints)
        {
            // ToDictionary throws if two update points share a GUID; loaded points without a
            // matching GUID stay untouched.
            var updatePointCandidatesById = updatePoints.ToDictionary(p => p.GetID().GetGUID());

            for (int deletePointIdx = 0; deletePointIdx < _loaded.originalPointList.Count; deletePointIdx++)
            {
                var toUpdate = _loaded.originalPointList[deletePointIdx];
                if (updatePointCandidatesById.TryGetValue(toUpdate.GetID().GetGUID(), out var found))
                {
                    _loaded.originalPointList[deletePointIdx] = found;
                }
            }
        }
        private void AddPoints(IReadOnlyCollection<CommonDataNamedPoint> newlyPoints)
        {
            // Appended as given, without checking for GUIDs already present.
            _loaded.originalPointList.AddRange(newlyPoints);
        }

        private void DeletePoints(IReadOnlyCollection<CommonDataNamedPoint> deleteCandidates)
        {
          
            foreach (var deletePoint in deleteCandidates)
            {
                // List.Remove drops the first equal entry by default equality; a candidate not in
                // the list is ignored.
                _loaded.originalPointList.Remove(deletePoint);
            }
        }



    }
}
