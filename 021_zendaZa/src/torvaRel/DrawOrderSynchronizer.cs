/*
 * Makes a target draw-order tree follow a source tree, matching entries across both trees by
 * CompareKey. Synchronize first indexes every source entry. It then walks the target, drops each
 * target entry (with its subtree) whose key the source lacks, and indexes the rest in the shared
 * static _targetByKey. SynchronizeCollection merges each target collection's sub-entries with the
 * matching source collection and recurses into source entries that have children and a matching
 * target entry. Merging keeps the target's own order and places source-only entries next to their
 * nearest neighbour that the target collection already holds.
 */
using fennoNor;
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections.Generic;
using System.Linq;

namespace torvaRel
{






#pragma warning disable CS1591 // Kein XML-Kommentar für öffentlich sichtbaren Typ oder Element vorhanden

    public static class DrawOrderSynchronizer
    {

        /// <summary>
        /// Flat index of the pruned target tree, set once per Synchronize call and read by every
        /// merge helper; entries inserted by merging are not added to it.
        /// </summary>
        static Dictionary<EntryCompareKey, CommonDataDrawEntry> _targetByKey;

        public static void Synchronize(this CommonDataDrawOrder targetOrder, CommonDataDrawOrder sourceOrder)
        {
            if (sourceOrder == null)
            {
                throw new ArgumentNullException(nameof(sourceOrder));
            }

            #region Build entry compare-index for building the index of the target object.

            // Index of every source entry at any depth; if a key repeats, the first entry met in
            // depth-first order is kept.
            var sourceByKey = sourceOrder.BuildEntryIndex();
            // Passing the source index as the whitelist prunes the target in place while indexing
            // it, so this must run before any merging reads _targetByKey.
            _targetByKey = targetOrder.BuildEntryIndex(sourceByKey);

            #endregion Build entry compare-index for building the index of the target object.

            #region Synchronize collections recursively. Make a recursive call at the end of the method.
            targetOrder.SynchronizeCollection(sourceOrder);
            #endregion Synchronize collections recursively. Make a recursive call at the end of the method.
        }

        /// <summary>
        /// Walks the tree depth first from root's sub-entries; the root itself is not indexed. With
        /// a whitelist, entries whose key is absent are skipped together with their subtrees and
        /// removed from their parent collection.
        /// </summary>
        static Dictionary<EntryCompareKey, CommonDataDrawEntry> BuildEntryIndex(this CommonDataDrawEntryCollection root, Dictionary<EntryCompareKey, CommonDataDrawEntry> whitelist = null)
        {
            Dictionary<EntryCompareKey, CommonDataDrawEntry> result = new Dictionary<EntryCompareKey, CommonDataDrawEntry>();
            CollectChildIDs(root);
            return result;

            void CollectChildIDs(CommonDataDrawEntryCollection collection)
            {
                // Create source list for deleting not whitelisted entries.
                List<CommonDataDrawEntry> entriesOfCollection = whitelist != null ? new List<CommonDataDrawEntry>(collection.SubEntries.Count) : null;
                foreach (CommonDataDrawEntry entry in collection.SubEntries)
                {
                    if (whitelist != null && !whitelist.ContainsKey(entry.CompareKey))
                    {
                        continue;
                    }

                    if (whitelist != null)
                    {
                        entriesOfCollection.Add(entry);
                    }

                    // TryAdd keeps the first entry for a repeated key instead of throwing.
                    result.TryAdd(entry.CompareKey, entry);

                    CollectChildIDs(entry);
                }
                if (whitelist != null)
                {
                    // Only written back when a whitelist is given, so indexing without one leaves
                    // the tree untouched.
                    collection.SetEntries(entriesOfCollection);
                }
            }
        }

        static void SynchronizeCollection(this CommonDataDrawEntryCollection targetCollection, CommonDataDrawEntryCollection sourceCollection)
        {
            // Step 1: Merge entries of you and source.
            List<CommonDataDrawEntry> mergedList = targetCollection.MergeSubEntries(sourceCollection);

            // Step 2: Set new entries-List including sorting what is needed.
            targetCollection.SetEntries(mergedList);

            // Step 3: Recursive call of child entries for synchronization of the child-objects.
            foreach (CommonDataDrawEntry sourceEntry in sourceCollection.SubEntries)
            {
                // Leaf source entries have no children to merge.
                if (sourceEntry.SubEntries.Count == 0)
                {
                    continue;
                }
                // The lookup uses the tree-wide index, so the matching target entry may sit under
                // a different parent than it does in the source.
                if (_targetByKey.TryGetValue(sourceEntry.CompareKey, out CommonDataDrawEntry targetEntry))
                {
                    targetEntry.SynchronizeCollection(sourceEntry);
                }
            }
        }

        /// <summary>
        /// Returns the target collection's new order: its own entries keep their relative order,
        /// and source entries unknown to the whole target tree are spliced in. Example: source [A,
        /// X, B, Y, Z], target [B, A], with X, Y and Z unknown. This yields the blocks [X] after A
        /// and [Y, Z] after B, giving [B, Y, Z, A, X].
        /// </summary>
        static List<CommonDataDrawEntry> MergeSubEntries(this CommonDataDrawEntryCollection targetCollection, CommonDataDrawEntryCollection mergingCollection)
        {
            // Keys held directly by this target collection, unlike _targetByKey, which spans the
            // whole tree.
            var setOfTargetEntryKeys = targetCollection.SubEntries.Select(e => e.CompareKey).ToHashSet();

            // When every source key is already known somewhere in the target tree there is nothing
            // to insert, so a copy of the current list is returned.
            if (!mergingCollection.SubEntries.Any(e => !_targetByKey.ContainsKey(e.CompareKey)))
            {
                return new List<CommonDataDrawEntry>(targetCollection.SubEntries);
            }

            CommonDataDrawEntry[] pointerToNextExistingEntries = mergingCollection.BuildNextExisting(setOfTargetEntryKeys);
            List<InsertionBlock> insertionBlocks = mergingCollection.BuildInsertionBlocks(setOfTargetEntryKeys, pointerToNextExistingEntries);
            List<CommonDataDrawEntry> mergedList = targetCollection.BuildMergedList(insertionBlocks);

            return mergedList;
        }

        // For each index i, nextExisting[i] is the first existing entry with index > i in sourceList.
        static CommonDataDrawEntry[] BuildNextExisting(this CommonDataDrawEntryCollection collection, HashSet<EntryCompareKey> whitelist)
        {
            // Scans backwards so each slot receives the nearest later entry that this target
            // collection holds, or null if none follows. For source [A, X, B] with A and B held,
            // the result is [B, B, null].
            var result = new CommonDataDrawEntry[collection.SubEntries.Count];
            CommonDataDrawEntry next = null;
            for (int i = collection.SubEntries.Count - 1; i >= 0; i--)
            {
                result[i] = next;
                CommonDataDrawEntry entry = collection.SubEntries[i];
                if (whitelist.Contains(entry.CompareKey))
                {
                    next = entry;
                }
            }
            return result;
        }

        enum InsertionModes
        {
            None,
            Before,
            After
        }

        /// <summary>
        /// A run of consecutive source-only entries that share one anchor, meaning the held entry
        /// they will be placed next to.
        /// </summary>
        sealed class InsertionBlock
        {
            public InsertionBlock(CommonDataDrawEntry previousExisting, CommonDataDrawEntry nextExisting)
            {
                Entries = new List<CommonDataDrawEntry>();
                PreviousExisting = previousExisting;
                NextExisting = nextExisting;
            }

            public CommonDataDrawEntry PreviousExisting { get; }
            public CommonDataDrawEntry NextExisting { get; }

            public EntryCompareKey? AnchorKey
            {
                get
                {
                    // Anchor: prefer the previous existing; fall back to the next
                    // existing if this is a head insertion. May still be null if
                    // there is no existing entry on either side — see InsertionMode.
                    var anchorEntry = (PreviousExisting != null)
                        ? PreviousExisting
                        : NextExisting;
                    return anchorEntry?.CompareKey;
                }
            }

            public List<CommonDataDrawEntry> Entries { get; }

            /// <summary>
            /// After applies whenever a held entry precedes the run. Before applies only to a run
            /// at the head, anchored on the next held entry. None means the source collection has
            /// no held entry at all.
            /// </summary>
            public InsertionModes InsertionMode
            {
                get
                {
                    if (PreviousExisting != null)
                    {
                        return InsertionModes.After;
                    }
                    return NextExisting != null
                        ? InsertionModes.Before
                        : InsertionModes.None;
                }
            }
        }

        /// <summary>
        /// Splits the source entries into runs of unknown entries, each anchored to its nearest
        /// held neighbour, preferring the one before it.
        /// </summary>
        static List<InsertionBlock> BuildInsertionBlocks(this CommonDataDrawEntryCollection collection, HashSet<EntryCompareKey> whitelist, CommonDataDrawEntry[] nextExisting)
        {
            var result = new List<InsertionBlock>();
            CommonDataDrawEntry previousExisting = null;
            InsertionBlock active = null;

            for (int i = 0; i < collection.SubEntries.Count; i++)
            {
                var sourceEntry = collection.SubEntries[i];

                // Entries known elsewhere in the tree are neither inserted here nor used as
                // anchors, and they do not break the current run.
                if (_targetByKey.ContainsKey(sourceEntry.CompareKey))
                {
                    if (whitelist.Contains(sourceEntry.CompareKey))
                    {
                        // A held entry becomes the new preceding anchor and closes the current
                        // run, so the next unknown entry starts a new block after it.
                        previousExisting = sourceEntry;
                        active = null;
                    }
                    continue;
                }

                // sourceEntry is NOT in targetLookup here.
                var anchorKey =
                    previousExisting != null ? (EntryCompareKey?)previousExisting.CompareKey :
                    nextExisting[i] != null ? (EntryCompareKey?)nextExisting[i].CompareKey :
                    null;

                // Start a new block only if there is none yet, or one with a different target.
                if (active == null || active.AnchorKey != anchorKey)
                {
                    // The block records both neighbours so its mode and anchor can be derived
                    // later in BuildMergedList.
                    active = new InsertionBlock(previousExisting, nextExisting[i]);
                    result.Add(active);
                }

                active.Entries.Add(sourceEntry);
            }

            return result;
        }

        /// <summary>
        /// Copies the target's entries in order, putting each Before group just ahead of its anchor
        /// and each After group right after it. Blocks sharing a mode and anchor are concatenated
        /// in block order.
        /// </summary>
        static List<CommonDataDrawEntry> BuildMergedList(this CommonDataDrawEntryCollection collection, IReadOnlyList<InsertionBlock> insertionBlocks)
        {
            int count = collection.SubEntries.Count;
            var result = new List<CommonDataDrawEntry>(count + insertionBlocks.Sum(b => b.Entries.Count));

            // A nested lookup from insertion mode to anchor key to the combined entries. Null
            // anchors occur only for None blocks and get a fresh Guid key so they can serve as
            // dictionary keys.
            var insertionsByMode = insertionBlocks
                .GroupBy(b => b.InsertionMode)
                .ToDictionary(
                    g => g.Key,
                    g => g
                            .GroupBy(b => b.AnchorKey ?? new EntryCompareKey(Guid.NewGuid()))
                            .ToDictionary(
                                groupByID => groupByID.Key,
                                groupByID => groupByID.SelectMany(b => b.Entries).ToList()));

            foreach (CommonDataDrawEntry entry in collection.SubEntries)
            {
                // Orphans that should come right before this existing entry.
                if (insertionsByMode.TryGetValue(InsertionModes.Before, out var insertionsBeforeEntry))
                {
                    if (insertionsBeforeEntry.TryGetValue(entry.CompareKey, out var entries))
                    {
                        result.AddRange(entries);
                    }
                }

                result.Add(entry);

                // Orphans that should come right after this existing entry.
                if (insertionsByMode.TryGetValue(InsertionModes.After, out var insertionsAfterEntry))
                {
                    if (insertionsAfterEntry.TryGetValue(entry.CompareKey, out var entries))
                    {
                        result.AddRange(entries);
                    }
                }
            }

            // Leftover orphans in InsertionModes.None (no existing target above or below).
            // Appended at the end, in original source order.
            if (insertionsByMode.TryGetValue(InsertionModes.None, out var fallback))
            {
                // None blocks have no anchor in the target, so they go after all held entries.
                result.AddRange(fallback.SelectMany(d => d.Value));
            }

            return result;
        }
    }
}
