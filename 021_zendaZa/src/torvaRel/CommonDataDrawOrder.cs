/*
 * Holds an ordered, nested tree of draw entries that decides the sequence in which graphic layers
 * are drawn, and supports serializing it and showing it in a DevExpress virtual tree list. A draw
 * order is the root collection and also the shared owner of grouping state, so nested collections
 * look it up through GetParentDrawOrder while grouping. When a draw order is built from entries,
 * it finds groups already in the tree, then merges entries that share a group key into generated
 * groups, then renumbers the whole tree. RearrangeLayers, loading and synchronizing also end by
 * renumbering, so each Order value matches the entry's list position. A name link keeps just an
 * order's name and finds the order again through the current master project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using caldero;
using lorlaZa;
using caltaBex;

namespace torvaRel
{
    /// <summary>
    /// Base for any node that owns child draw entries; grouping, numbering and rearranging all
    /// recurse through the children's own methods.
    /// </summary>
    public abstract class CommonDataDrawEntryCollection : SerializationInterface, DevExpress.XtraTreeList.TreeList.IVirtualTreeListData, IGraphicDrawEntryCollection
    {
        public CommonDataDrawEntryCollection()
        {
            _name = string.Empty;
            _subEntries = new List<CommonDataDrawEntry>();
        }

        [System.ComponentModel.Browsable(false)]
        public virtual string Name
        {
            get
            {
                return _name;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public virtual bool AllowsSubEntries
        {
            get
            {
                return true;
            }
        }


        [System.ComponentModel.Browsable(false)]
        public IReadOnlyList<CommonDataDrawEntry> SubEntries
        {
            get
            {
                // Read-only wrapper over the live list, so later changes show through it; callers
                // change content only through the methods below.
                return _subEntries.AsReadOnly();
            }
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Field order here defines the stored format: version, name, then the child list.
            cb.HandleVersion(1);
            cb.AddString(ref _name);
            cb.AddGenericObjectList(_subEntries);
        }

        public void AddEntry(CommonDataDrawEntry entry)
        {
            _subEntries.Add(entry);
        }

        public void AddEntries(IEnumerable<CommonDataDrawEntry> entries)
        {
            _subEntries.AddRange(entries);
        }

        public void InsertEntry(CommonDataDrawEntry entry, int insertIndex)
        {
            // An index equal to Count is a valid insert at the end; negative or larger indexes
            // append instead of throwing.
            if (insertIndex < 0 || insertIndex > _subEntries.Count)
            {
                _subEntries.Add(entry);
                return;
            }
            _subEntries.Insert(insertIndex, entry);
        }

        public void MoveEntry(CommonDataDrawEntry entry, int newIndex)
        {
            // The index passed in refers to the list after removal: moving A to 2 in [A,B,C]
            // removes A giving [B,C], then inserts at 2 giving [B,C,A].
            var oldIndex = _subEntries.IndexOf(entry);
            if (oldIndex == newIndex)
            {
                return;
            }
            // The entry must already be in this list, since IndexOf gives -1 for a missing entry
            // and RemoveAt is then called with it.
            _subEntries.RemoveAt(oldIndex);
            InsertEntry(entry, newIndex);
        }

        public void RemoveEntry(CommonDataDrawEntry entry)
        {
            var result = _subEntries.Remove(entry);
        }

        public void SetEntries(List<CommonDataDrawEntry> newList)
        {
            // Stores the caller's list itself, so later changes the caller makes to that list
            // change this collection.
            _subEntries = newList;
        }

        public void Clear()
        {
            _subEntries.Clear();
        }

        /// <summary>
        /// A null child is rejected; any other child is accepted exactly when this collection
        /// allows children.
        /// </summary>
        public virtual bool IsValidChild(CommonDataDrawEntry child)
        {
            if(child == null)
            {
                return false;
            }
            return this.AllowsSubEntries;
        }

        /// <summary>
        /// Yields groups depth first in list order; a group is yielded itself and its own children
        /// are not searched further.
        /// </summary>
        protected IEnumerable<CommonDataDrawEntryGroup> GetExistingGroups()
        {
            foreach(var entry in _subEntries)
            {
                if(entry is CommonDataDrawEntryGroup)
                {
                    yield return (CommonDataDrawEntryGroup)entry;
                    continue;
                }
                foreach(var group in entry.GetExistingGroups())
                {
                    yield return group;
                }
            }
        }

        protected void GroupSubEntries()
        {
            // The base implementation returns null, so this does nothing unless a subclass
            // supplies the draw order that owns the grouping dictionaries.
            CommonDataDrawOrder parentOrder = this.GetParentDrawOrder();
            if(parentOrder == null)
            {
                return;
            }

            // Buckets by group key every entry whose connected object has a nonzero display type
            // and nonzero group key, so a newly created group receives all entries of its key at
            // this level at once.
            var createGroups = _subEntries
                .Where(e => (e.GetLayer(false)?.GetConnectedObject()?.NodeDisplayType ?? 0) != 0 && e.GetLayer(false).GetConnectedObject().DrawOrderGroupKey != 0)
                .GroupBy(e => e.GetGroupKey())
                .ToDictionary(
                    g => g.Key,
                    g => g.ToList()
                );

            //Loop over all entries, if an entry has found a group, create this group, invoke the GroupSubEntries function on this group and break the search
            List<CommonDataDrawEntry> groupedSubEntries = new List<CommonDataDrawEntry>(this._subEntries.Count);
            foreach(var entry in this._subEntries)
            {
                var layer = entry.GetLayer(false);
                var connectedObject = layer?.GetConnectedObject();

                // Set before anything else so each entry, grouped or not, points at the shared
                // draw order.
                entry.ParentOrder = parentOrder;
                EntryCompareKey entryCompareKey = entry.GetGroupKey() ;
                //Add the entry directly, if it is not in a group
                if (connectedObject == null || connectedObject.NodeDisplayType == 0 || connectedObject.DrawOrderGroupKey == 0 || parentOrder.ExistingGroups.Contains(entryCompareKey))
                {
                    groupedSubEntries.Add(entry);
                }
                else 
                {
                    //An entry with this key was already grouped, add this entry to the group
                    if (parentOrder.GeneratedGroups.ContainsKey(entryCompareKey))
                    {
                        var setToCheck = parentOrder.EntriesOfGeneratedGroups[entryCompareKey];
                        // Guards against adding the same entry twice, for example a later member
                        // that was already placed when its group was created from the bucket.
                        if (!setToCheck.Contains(entry.CompareKey))
                        {
                            parentOrder.GeneratedGroups[entryCompareKey].AddEntry(entry);
                            setToCheck.Add(entry.CompareKey);
                        }
                    }
                    //Not exists yet, create a new group and add this entry to it.
                    else
                    {
                        // The group takes the list position of the first member found; later
                        // members of the same key do not appear at this level. For [A(k1), B,
                        // C(k1)] the result is [Group k1 {A, C}, B].
                        CommonDataDrawEntryGroup newGroup = new CommonDataDrawEntryGroup(entryCompareKey.GroupType.Value, parentOrder, createGroups[entryCompareKey]);
                        // Registered on the draw order, so entries with the same key in other
                        // nested collections join this same group.
                        parentOrder.GeneratedGroups.Add(newGroup.CompareKey, newGroup);
                        parentOrder.EntriesOfGeneratedGroups.Add(newGroup.CompareKey, newGroup.SubEntries.Select(e => e.CompareKey).ToHashSet());
                        groupedSubEntries.Add(newGroup);
                    }
                }
                // Recurses for every entry, including those just moved into a group.
                entry.GroupSubEntries();
            }

            // Replaces the list only after the loop, because the loop is still enumerating the old
            // one.
            _subEntries = groupedSubEntries;
        }
        /// <summary>
        /// Renumbers each level from 0, passes parent values down and recurses, so the whole tree
        /// is consistent after grouping, loading or rearranging.
        /// </summary>
        internal void UpdateSubEntryValues()
        {
            int counter = 0;
            foreach(var e in _subEntries)
            {
                e.Order = counter;
                this.TransferAdditionalEntryValues(e);
                e.UpdateSubEntryValues();
                ++counter;
            }
        }
        /// <summary>
        /// Renumbers only this level, without recursing or setting parent references.
        /// </summary>
        public void UpdateSubEntryOrders()
        {
             for(int i = 0; i < _subEntries.Count; ++i)
            {
                _subEntries[i].Order = i;
            }
        }


        public  void UpdateOrder()
        {
            // Sorts by the entries' own comparison, then recurses so each level ends up sorted.
            _subEntries.Sort();
            foreach(var entry in _subEntries)
            {
                entry.UpdateOrder();
            }
        }

        protected virtual void TransferAdditionalEntryValues(CommonDataDrawEntry entry)
        {
            entry.ParentOrder = this.GetParentDrawOrder();
        }

        protected virtual CommonDataDrawOrder GetParentDrawOrder()
        {
            return null;
        }

        public virtual List<IGraphicDataSourceLayer> GetDrawOrderLayers()
        {
            return new List<IGraphicDataSourceLayer>();
        }

        
        /// <summary>
        /// Collects depth first, so an entry's rearrangeable descendants come before the entry
        /// itself; entries with no layer stay but their descendants are still searched.
        /// </summary>
        protected IEnumerable<CommonDataDrawEntry> RemoveRearrangableEntries()
        {
            List<CommonDataDrawEntry> rearrangableLayers = new List<CommonDataDrawEntry>();
            foreach(var entry in _subEntries)
            {
                rearrangableLayers.AddRange(entry.RemoveRearrangableEntries());
                var layer = entry.GetLayer(false);
                if (layer == null)
                {
                    continue;
                }
                switch(layer.RearrangePriority)
                {
                    case DrawOrderPriorities.NotRearrangable:
                        continue;
                    default:
                        rearrangableLayers.Add(entry);
                        break;
                }
            }
            // Removes from this level only; nested ones were already removed from their own
            // collections by the recursive call.
            rearrangableLayers.ForEach(e => _subEntries.Remove(e));
            return rearrangableLayers;
        }

        void DevExpress.XtraTreeList.TreeList.IVirtualTreeListData.VirtualTreeGetChildNodes(DevExpress.XtraTreeList.VirtualTreeGetChildNodesInfo info)
        {
            // Hands over the live child list, so the tree shows the current entries without
            // copying them.
            info.Children = this._subEntries;
        }

        void DevExpress.XtraTreeList.TreeList.IVirtualTreeListData.VirtualTreeGetCellValue(DevExpress.XtraTreeList.VirtualTreeGetCellValueInfo info)
        {
            // Reads a public property whose name equals the column's field name; a column without
            // such a property fails here.
            info.CellData = GetType().GetProperty(info.Column.FieldName).GetValue(this);
        }

        void DevExpress.XtraTreeList.TreeList.IVirtualTreeListData.VirtualTreeSetCellValue(DevExpress.XtraTreeList.VirtualTreeSetCellValueInfo info)
        {
            GetType().GetProperty(info.Column.FieldName).SetValue(this, info.NewCellData);
        }

        public virtual bool Equals(IGraphicDrawEntryCollection other)
        {
            if(other == null)
            {
                return false;
            }
            // Only collections of exactly the same runtime type can be equal, not a base and a
            // derived instance.
            if(other.GetType() != this.GetType())
            {
                return false;
            }
            var otherCollection = (CommonDataDrawEntryCollection)other;
            if(!object.Equals(this.Name, otherCollection.Name))
            {
                return false;
            }
            // Compares the children in order with their own Equals, so the same entries in another
            // order are unequal.
            if(!this.SubEntries.SequenceEqual(otherCollection.SubEntries))
            {
                return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            if(!(obj is IGraphicDrawEntryCollection))
            {
                return base.Equals(obj);
            }
            return this.Equals((IGraphicDrawEntryCollection)obj);
        }

        public override int GetHashCode()
        {
            // Hashes only the name, which stays consistent with Equals because equal collections
            // have equal names.
            return this.Name.GetHashCode();
        }

        public override string ToString()
        {
            return _name;
        }

        protected string _name;

        protected List<CommonDataDrawEntry> _subEntries;
    }

    /// <summary>
    /// Saves the draw order name to connect a data base to the original draw order via query.
    /// </summary>
    public class CommonDataDrawOrderNameLink : SerializationInterface 
    {
        /// <summary>
        /// Parameterless constructor used when loading; the order is then resolved by name only.
        /// </summary>
        public CommonDataDrawOrderNameLink() { }
        public CommonDataDrawOrderNameLink(CommonDataDrawOrder drawOrder)
        {
            this.SetLink(drawOrder);
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // Only the name is stored; the direct reference is lost on reload, so GetOriginal
            // falls back to a lookup.
            cb.AddString(ref _keyName);
        }

        public void SetLink(CommonDataDrawOrder drawOrder)
        {
            // A null order stores an empty name and a null link.
            _keyName = (drawOrder?.Name) ?? string.Empty;
            _linkToDrawOrder = drawOrder;
        }

        public CommonDataDrawOrder GetOriginal()
        {
            if (_linkToDrawOrder != null)
            {
                return _linkToDrawOrder;
            }

            // Looks up the order by its stored name in the current master project's draw order
            // source.
            return projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.GetDrawOrderByName(_keyName);
        }

        private string _keyName;
        private CommonDataDrawOrder _linkToDrawOrder;

    }

    public class CommonDataDrawOrder : CommonDataDrawEntryCollection, IComparable<CommonDataDrawOrder>
    {
        public CommonDataDrawOrder()
        {
            // Every constructor runs this first so the grouping sets and dictionaries exist before
            // any grouping.
            this.InitializeGroups();
        }
        public CommonDataDrawOrder(string name) : this()
        {
            _name = name;
        }

        public CommonDataDrawOrder(string name, IEnumerable<CommonDataDrawEntry> drawEntries) : this(name)
        {
            this.SetEntries(drawEntries.ToList());
            // Run again because the first call saw an empty list; it now collects the groups
            // already present in the given entries.
            this.InitializeGroups();
            // Grouping must come after the group sets are ready and before numbering, because it
            // changes the list positions that Order is taken from.
            this.GroupSubEntries();
            this.UpdateSubEntryValues();
        }


        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("Name")]
        public override string Name {
            get
            {
                return _name;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public HashSet<EntryCompareKey> ExistingGroups { get; private set; }
        [System.ComponentModel.Browsable(false)]
        public Dictionary<EntryCompareKey, CommonDataDrawEntryGroup> GeneratedGroups { get; private set; }
        [System.ComponentModel.Browsable(false)]
        public Dictionary<EntryCompareKey, HashSet<EntryCompareKey>> EntriesOfGeneratedGroups { get; private set; }

        [System.ComponentModel.Browsable(false)]
        public bool IsDefaultOrder
        {
            get
            {
                // Recognized only by this exact, case-sensitive name.
                return _name.Equals("@DefaultOrder");
            }
        }
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
            // After loading, Order values and parent references are rebuilt from the loaded list
            // positions.
            if (cb.IsReadMode())
            {
                this.UpdateSubEntryValues();
            }
        }
        public int CompareTo(CommonDataDrawOrder compareDrawOrder)
        {
            // Orders draw orders by name using the string's culture-sensitive comparison.
            return _name.CompareTo(compareDrawOrder._name);
        }
        

        protected override CommonDataDrawOrder GetParentDrawOrder()
        {
            return this;
        }


        protected void InitializeGroups()
        {
            // Throws if any existing group has the empty key, since that key cannot be told apart
            // from a missing one.
            ExistingGroups = GetExistingGroups().Select(g => g.CompareKey).ToHashSet();
            if(ExistingGroups.Contains(EntryCompareKey.Empty))
            {
                throw new InvalidOperationException("Zeichenanordnung enthält leeren Schlüssel in Gruppensatz!");
            }
            GeneratedGroups = new Dictionary<EntryCompareKey, CommonDataDrawEntryGroup>();

            EntriesOfGeneratedGroups = new Dictionary<EntryCompareKey, HashSet<EntryCompareKey>>();
        }
        public void UpdateByComparingWithOriginal()
        {
            // Synchronizes against the project's default order, then renumbers because
            // synchronizing can change the entries.
            var projectDrawOrder = projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.GetDefaultDrawOrder();
            DrawOrderSynchronizer.Synchronize(this, projectDrawOrder);
            UpdateSubEntryValues();
        }
        
        public override List<IGraphicDataSourceLayer> GetDrawOrderLayers()
        {
            var layers = new List<IGraphicDataSourceLayer>();
            // Walks entries last to first, so the last entry's layers come first in the result.
            foreach (var entry in this.SubEntries.Reverse())
            {
                var layer = entry.GetLayer(false);
                switch (layer)
                {
                    case graphicDataSourceModule graphMod:
                        // Adds a copy of the module rather than the shared one, then gives that
                        // copy the buffered objects found among its own entry's layers.
                        var copy = graphMod.CreateCopy();
                        layers.Add(copy);
                        copy.ListOfBufferedObjects = entry.GetDrawOrderLayers().OfType<displayBufferedObject>().ToList();
                        
                        break;
                    case displayBufferedObject bufferedObj:
                        layers.Add(bufferedObj);
                        break;
                    default:
                        // Any other layer, including none, is replaced by the entry's own
                        // flattened layers.
                        layers.AddRange(entry.GetDrawOrderLayers());
                        break;
                }
            }
            return layers;
        }

        public void RearrangeLayers()
        {
            var rearrangedEntries = this.RemoveRearrangableEntries();
            // Moves rearrangeable entries to the front, sorted by priority; OrderBy is stable, so
            // equal priorities keep their collected order, and the remaining entries follow in
            // their old order.
            this._subEntries = rearrangedEntries.OrderBy(e => e.GetLayer(false).RearrangePriority).Concat(this._subEntries).ToList();
            this.UpdateSubEntryValues();
        }

        public CommonDataDrawOrder CreateCopy()
        {
            // Copies are made lazily and created when the constructor calls ToList, and that
            // constructor then regroups and renumbers them.
            var entries = this._subEntries.Select(e => e.CreateCopy());
            return new CommonDataDrawOrder(_name, entries);
            
        }

        public override bool Equals(lorlaZa.IGraphicDrawEntryCollection other)
        {
            return base.Equals(other);
        }
    }

}
