/*
 * Compares a first set of named points against a second group, using that group's current point
 * list, its LoadedPointIDs set and each point's LoadedState bytes. It sorts point IDs into
 * deleted, new, modified, stored-side and conflict buckets. Each constructor turns its inputs into
 * GUID-keyed dictionaries and runs Analyze once, which fills the result fields. After that, the
 * properties only read those fields. Reset later clears part of the results in place.
 */
using solsaBex;
using caldero;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Linq;

namespace torvaRel
{
    public class CommonDataNamedPointGroupInternalDiff : SerializationDiffProvider<CommonDataNamedPoint, Guid>, IDiffProvider<CommonDataNamedPoint, Guid>
    {
        /// <summary>
        /// Stays false when the third constructor returns early, so callers can tell a diff that
        /// never ran from one that found nothing.
        /// </summary>
        private bool _successful = false;
        /// <summary>
        /// Every result field starts as a shared empty array, so the properties never return null
        /// even when Analyze does not run; Analyze replaces them with lists.
        /// </summary>
        private IList<Guid> _deletedPointIDs = Array.Empty<Guid>();
        private IList<Guid> _newPointIDs = Array.Empty<Guid>();
        private IList<Guid> _modifiedPointIDs = Array.Empty<Guid>();
        private IList<Guid> _storedModifiedPointsIDs = Array.Empty<Guid>();
        private IList<Guid> _storedDeletedPointsIDs = Array.Empty<Guid>();
        private IList<Guid> _storedNewPointsIDs = Array.Empty<Guid>();
        private IList<Guid> _storedOnlyModifiedPointsIDs = Array.Empty<Guid>();
        private IList<Guid> _conflictModifiedPointsIDs = Array.Empty<Guid>();

        private IReadOnlyCollection<CommonDataNamedPoint> _deletedPoints = Array.Empty<CommonDataNamedPoint>();

        private IReadOnlyCollection<CommonDataNamedPoint> _newPoints = Array.Empty<CommonDataNamedPoint>();

        private IReadOnlyCollection<CommonDataNamedPoint> _modifiedPoints = Array.Empty<CommonDataNamedPoint>();

        private IReadOnlyCollection<CommonDataNamedPoint> _storedModifiedPoints = Array.Empty<CommonDataNamedPoint>();
        private IReadOnlyCollection<CommonDataNamedPoint> _storedNewPoints = Array.Empty<CommonDataNamedPoint>();
        private IReadOnlyCollection<CommonDataNamedPoint> _storedOnlyModifiedPoints = Array.Empty<CommonDataNamedPoint>();
        private IReadOnlyCollection<(CommonDataNamedPoint first, CommonDataNamedPoint second)> _conflictModifiedPoints = Array.Empty<(CommonDataNamedPoint first, CommonDataNamedPoint second)>();

        /// <summary>
        /// Uses firstPoints as given, while the second group's originalPointList is keyed by each
        /// point's GUID; ToDictionary throws if that list holds two points with the same GUID.
        /// </summary>
        public CommonDataNamedPointGroupInternalDiff(Dictionary<Guid, CommonDataNamedPoint> firstPoints, CommonDataNamedPointGroupInternal second)
        {
            var secondPoints = second.originalPointList.ToDictionary(y => y.GetID().GetGUID());
            Analyze(second, firstPoints, secondPoints);
            _successful = true;
        } 
        
        /// <summary>
        /// Keys the first sequence by GUID too, so a duplicate GUID in either input throws before
        /// any analysis.
        /// </summary>
        public CommonDataNamedPointGroupInternalDiff(IEnumerable<CommonDataNamedPoint> pfirstPoints, CommonDataNamedPointGroupInternal second)
        {
            var firstPoints = pfirstPoints.ToDictionary(x => x.GetID().GetGUID());
            var secondPoints = second.originalPointList.ToDictionary(y => y.GetID().GetGUID());
            Analyze(second, firstPoints, secondPoints);
            _successful = true;
        }

        /// <summary>
        /// When first == second holds, returns before analysis, leaving every result empty and
        /// Successful false.
        /// </summary>
        public CommonDataNamedPointGroupInternalDiff(CommonDataNamedPointGroupInternal first, CommonDataNamedPointGroupInternal second)
        {
            if (first == second) return;
            var firstPoints = first.originalPointList.ToDictionary(x => x.GetID().GetGUID());
            var secondPoints = second.originalPointList.ToDictionary(y => y.GetID().GetGUID());
            Analyze(second, firstPoints, secondPoints);
            _successful = true;
        }

        /// <summary>
        /// The private setters copy the value into a new list, but Analyze writes the backing
        /// fields directly.
        /// </summary>
        internal IEnumerable<Guid> DeletedPointIDs
        {
            get => _deletedPointIDs;
            private set => _deletedPointIDs = value.ToList();
        }

        public override IEnumerable<Guid> DeletedIDs => DeletedPointIDs;

        internal IEnumerable<Guid> NewPointIDs
        {
            get => _newPointIDs;
            private set => _newPointIDs = value.ToList();
        }

        public override IEnumerable<Guid> NewIDs => NewPointIDs;

        internal IEnumerable<Guid> ModifiedPointIDs
        {
            get => _modifiedPointIDs;
            private set => _modifiedPointIDs = value.ToList();
        }

        public override IEnumerable<Guid> ModifiedIDs => ModifiedPointIDs;

        internal IEnumerable<Guid> StoredModifiedPointsIDs
        {
            get => _storedModifiedPointsIDs;
            private set => _storedModifiedPointsIDs = value.ToList();
        }

        public override IEnumerable<Guid> StoredModifiedIDs => StoredModifiedPointsIDs;

        internal IEnumerable<Guid> StoredDeletedPointsIDs
        {
            get => _storedDeletedPointsIDs;
            private set => _storedDeletedPointsIDs = value.ToList();
        }

        public override IEnumerable<Guid> StoredDeletedIDs => StoredDeletedPointsIDs;

        internal IEnumerable<Guid> StoredNewPointsIDs
        {
            get => _storedNewPointsIDs;
            private set => _storedNewPointsIDs = value.ToList();
        }

        internal IEnumerable<Guid> StoredOnlyModifiedPointsIDs
        {
            get => _storedOnlyModifiedPointsIDs;
            private set => _storedOnlyModifiedPointsIDs = value.ToList();
        }

        public override IEnumerable<Guid> StoredNewIDs => StoredNewPointsIDs;

        internal IEnumerable<Guid> ConflictModifiedPointsIDs
        {
            get => _conflictModifiedPointsIDs;
            private set => _conflictModifiedPointsIDs = value.ToList();
        }

        public override IEnumerable<Guid> ConflictModifiedIDs => ConflictModifiedPointsIDs;

        /// <summary>
        /// Becomes true only after a constructor's Analyze call returns; the public setter lets
        /// callers change it afterwards.
        /// </summary>
        public bool Successful
        {
            get => _successful;
            set => _successful = value;
        }

        public override IReadOnlyCollection<CommonDataNamedPoint> Deleted => _deletedPoints;
        public override IReadOnlyCollection<CommonDataNamedPoint> New => _newPoints;

        public override IReadOnlyCollection<CommonDataNamedPoint> Modified => _modifiedPoints;
        public override IReadOnlyCollection<CommonDataNamedPoint> StoredModified => StoredModifiedPoints;

        public override IReadOnlyCollection<CommonDataNamedPoint> StoredNew => StoredNewPoints;
        public override IReadOnlyCollection<(CommonDataNamedPoint, CommonDataNamedPoint)> ConflictModified => ConflictModifiedPoints;

        internal IReadOnlyCollection<CommonDataNamedPoint> StoredModifiedPoints => _storedModifiedPoints;
        internal IReadOnlyCollection<CommonDataNamedPoint> StoredNewPoints => _storedNewPoints;
        internal IReadOnlyCollection<CommonDataNamedPoint> StoredOnlyModifiedPoints => _storedOnlyModifiedPoints;
        internal IReadOnlyCollection<(CommonDataNamedPoint, CommonDataNamedPoint)> ConflictModifiedPoints => _conflictModifiedPoints;

        internal IEqualityComparer<CommonDataNamedPoint> GuidComparer => ComparerGuid;

        /// <summary>
        /// Each overload passes its two point sequences to the base RetrieveModified and returns
        /// its pairs as they come, first-side point then second-side point.
        /// </summary>
        public static IEnumerable<(CommonDataNamedPoint first, CommonDataNamedPoint second)> RetrieveModifiedPoints(CommonDataNamedPointGroupInternal group1, CommonDataNamedPointGroupInternal group2)
        {
            return RetrieveModified(group1.originalPointList, group2.originalPointList);
        }


        public static IEnumerable<(CommonDataNamedPoint first, CommonDataNamedPoint second)> RetrieveModifiedPoints(IEnumerable<CommonDataNamedPoint> points1, CommonDataNamedPointGroupInternal group2)
        {
            return RetrieveModified(points1, group2.originalPointList);
        }

        public static IEnumerable<(CommonDataNamedPoint first, CommonDataNamedPoint second)> RetrieveModifiedPoints(IEnumerable<CommonDataNamedPoint> points1, IEnumerable<CommonDataNamedPoint> points2)
        {
            return RetrieveModified(points1, points2);
        }

        /// <summary>
        /// Returns the dictionary from the base RetrieveDeleted as is.
        /// </summary>
        private static Dictionary<Guid, CommonDataNamedPoint> RetrieveDeletedPoints(Dictionary<Guid, CommonDataNamedPoint> dict1, Dictionary<Guid, CommonDataNamedPoint> dict2)
        {
            var res = RetrieveDeleted(dict1, dict2);
            return res;
        }

        /// <summary>
        /// Returns the dictionary from the base RetrieveRecents as is.
        /// </summary>
        private static Dictionary<Guid, CommonDataNamedPoint> RetrieveNewPoints(Dictionary<Guid, CommonDataNamedPoint> dict1, Dictionary<Guid, CommonDataNamedPoint> dict2)
        {
            var res = RetrieveRecents(dict1, dict2);
            return res;
        }

        private void Analyze(CommonDataNamedPointGroupInternal second, Dictionary<Guid, CommonDataNamedPoint> firstPoints, Dictionary<Guid, CommonDataNamedPoint> secondPoints)
        {
            // LoadedPointIDs is the reference set for every bucket. Example: loaded {A,B,C},
            // current second list {B,C,D} and first {B,C,E} give deleted {A} and new {D}.
            var sHashSet = second.LoadedPointIDs;

            var storedPoints2IDs_NewHashsetDiff = sHashSet.Except(secondPoints.Keys);
            var storedPoints2IDs_OnlyStored = secondPoints.Keys.Except(sHashSet);
            // Only second-side points for which SerializationEqualityModified(tool) is true are
            // offered to the modified comparison, and the GUID of each returned second point is
            // kept.
            var originPoints = secondPoints.Values.Where(p => p.SerializationEqualityModified(tool));
            var res = RetrieveModifiedPoints(firstPoints.Values, originPoints).Select(g => g.second.GetID().GetGUID());

            this._deletedPointIDs = storedPoints2IDs_NewHashsetDiff.ToList();
            this._newPointIDs = storedPoints2IDs_OnlyStored.ToList();
            this._modifiedPointIDs = res.ToList();
            // Must run after _deletedPointIDs is set. Removing the deleted IDs from the loaded set
            // leaves only IDs still in secondPoints, so the indexers on the next line always find
            // their keys. In the example, {B,C,E} meets {B,C}, so B and C are tested.
            var pointsToTestexist = firstPoints.Keys.Intersect(sHashSet.Except(this._deletedPointIDs));
            // A point counts as stored-modified when the first side's freshly serialized bytes
            // differ from the bytes the second point was loaded with. The query is deferred, so
            // each later use of it repeats the serialization.
            var pointsToTest = pointsToTestexist.Where(k => BytesEqual(caldero.SerializationTool.GetBytes(firstPoints[k]), secondPoints[k].LoadedState) == false);
            // With no differing bytes, the stored-modified IDs and points keep their empty
            // defaults.
            if (pointsToTest.Any())
            {
                this._storedModifiedPointsIDs = pointsToTest.ToList();
                // Takes the instances from firstPoints, so StoredModified returns first-side
                // points.
                var storedPointsHash = this._storedModifiedPointsIDs.ToHashSet();
                // The stored-side instances are kept here, as the IDs come from the stored comparison.
                this._storedModifiedPoints = firstPoints.Values.Where(p => storedPointsHash.Contains(p.GetID().GetGUID())).ToList().AsReadOnly();
            }

            // These compare the first side with the loaded set, not with the current second list.
            // In the example, E becomes stored-new and A stored-deleted.
            var storedPoints1IDs_Hashset = firstPoints.Keys.Except(sHashSet);
            var storedPoints1IDs_OnlyStored = sHashSet.Except(firstPoints.Keys);
            this._storedDeletedPointsIDs = storedPoints1IDs_OnlyStored.ToList();
            this._storedNewPointsIDs = storedPoints1IDs_Hashset.ToList();
            var storedPointIds_NewHash = storedPoints1IDs_Hashset.ToHashSet();
            this._storedNewPoints = firstPoints.Where(kvp => storedPointIds_NewHash.Contains(kvp.Key)).Select(kvp => kvp.Value).ToList().AsReadOnly();

            
            // Reads ModifiedPointIDs, so _modifiedPointIDs must already be assigned above. An ID
            // is a conflict when it changed on the second side and its first-side bytes also
            // differ from the loaded state.
            var conflictModifiedPoints = ModifiedPointIDs.Intersect(pointsToTest);
            if (conflictModifiedPoints.Any())
            {
                var conflicts = conflictModifiedPoints.ToHashSet();
                this._conflictModifiedPointsIDs = conflictModifiedPoints.ToList();
                // Each pair holds the first-side and the second-side point for the same GUID, in
                // that order.
                this._conflictModifiedPoints = secondPoints.Where(p => conflicts.Contains(p.Key)).Select(p => (firstPoints[p.Key], p.Value)).ToList().AsReadOnly();
            }
            // Removes the conflicts, leaving the IDs whose bytes differ only against the first
            // side. When there are no conflicts, this equals the stored-modified list.
            this._storedOnlyModifiedPointsIDs = _storedModifiedPointsIDs.Except(conflictModifiedPoints).ToList();
            var storedOnlyModifiedPointsIDs_Hash = this._storedOnlyModifiedPointsIDs.ToHashSet();
            this._storedOnlyModifiedPoints = firstPoints.Where(kvp => storedOnlyModifiedPointsIDs_Hash.Contains(kvp.Key)).Select(kvp => kvp.Value).ToList().AsReadOnly();

            // Deleted IDs are absent from the second list, so they are looked up in firstPoints,
            // while new and modified IDs come from secondPoints.
            this._deletedPoints = GetOriginals(_deletedPointIDs, firstPoints);
            this._newPoints = GetOriginals(_newPointIDs, secondPoints);
            this._modifiedPoints = GetOriginals(_modifiedPointIDs, secondPoints);
        }


        /// <summary>
        /// Clears only the deleted, modified and new results; the stored and conflict results and
        /// Successful keep their values.
        /// </summary>
        internal void Reset()
        {
            _deletedPoints = Array.Empty<CommonDataNamedPoint>();
            _deletedPointIDs = Array.Empty<Guid>();

            _modifiedPoints = Array.Empty<CommonDataNamedPoint>();
            _modifiedPointIDs = Array.Empty<Guid>();

            _newPoints = Array.Empty<CommonDataNamedPoint>();
            _newPointIDs = Array.Empty<Guid>();
        }
    }
}
