/*
 * Base for nodes in a tree of named groups. Each node owns a set of child groups, keeps a link to
 * its parent, and is hashed and compared by a GUID. AddChild and RemoveChild keep the parent and
 * child links in step, move a group between parents and refuse cycles. SetParent sets only the
 * upward link. GetOrAddDescendant walks a path of names and creates the missing groups, while
 * CalculateItemCounts recurses down the tree and caches the counts that the count properties
 * report. Subclasses decide which edits are permitted.
 */
using telsaLor;
using caldero;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zalroRia {
    public abstract class VolumeObjectItemGroupBase : InterfaceReferenceGUID, IVolumeObjectItemGroup, IEquatable<VolumeObjectItemGroupBase> {
        #region variables
        #region serialization
        protected string _name;
        /// <summary>
        /// This is a set, so a group that is equal by GUID is held only once and child order is not
        /// kept; Children copies it into a new read-only list on every access.
        /// </summary>
        protected HashSet<IVolumeObjectItemGroup> _children;
        protected IVolumeObjectItemGroup _parent;
        protected bool _isFix;
        protected GUIDReferenceID _internalReference;
        protected bool _enabled;
        protected bool _expanded;
        #endregion serialization
        /// <summary>
        /// These hold the results of the last CalculateItemCounts call; ItemCount and DeepItemCount
        /// report them unchanged, and they stay 0 until the first count.
        /// </summary>
        protected int _lastItemCount;
        protected int _lastDeepItemCount;
        #endregion variables

        #region abstract
        public abstract bool AllowAddItems { get; }
        public abstract bool AllowRemoveItems { get; }
        public abstract bool AllowAddChildren { get; }
        public abstract bool AllowRemoveChildren { get; }
        public abstract bool AllowMove { get; }
        public abstract int IconIndexHint { get; }

        public abstract bool CheckAcceptChild(IVolumeObjectItemGroup proposed);

        #endregion abstract

        #region constructors
        public VolumeObjectItemGroupBase() {
            _internalReference = new GUIDReferenceID();
            _children = new HashSet<IVolumeObjectItemGroup>();
            _enabled = true;
            _expanded = true;
        }
        public VolumeObjectItemGroupBase(string name, bool isFix = false) : this() {
            _name = name ?? throw new ArgumentNullException(nameof(name));
            _isFix = isFix;
        }

        #endregion constructors

        #region interface logic

        #region IVolumeObjectItemGroup

        // name
        public string Name { get => _name; set => _name = value ?? throw new ArgumentNullException(nameof(Name)); }

        // for the TreeView 
        public bool Enabled { get => _enabled; set => _enabled = value; }
        public bool Expanded { get => _expanded; set => _expanded = value; }

        // relationships
        public IReadOnlyList<IVolumeObjectItemGroup> Children => _children.ToList().AsReadOnly();
        public IVolumeObjectItemGroup Parent => _parent;

        public bool IsFix { get => _isFix; }

        // hashing and referencing
        public Guid Guid { get => _internalReference.GetGUID(); }  //IN USE for hash

        // counts
        public int DeepItemCount => _lastDeepItemCount;

        public int ItemCount => _lastItemCount;

        /// <summary>
        /// Yields the parent, then its parent, up to the topmost group, excluding this group
        /// itself; a group with no parent yields nothing.
        /// </summary>
        public IEnumerable<IVolumeObjectItemGroup> GetAncestors() {
            IVolumeObjectItemGroup current = this;
            while (current.Parent != null) {
                current = current.Parent;
                yield return current;
            }
        }

        /// <summary>
        /// Walks depth-first in pre-order, so each child comes before its own descendants; the
        /// order among siblings follows the hash set.
        /// </summary>
        public IEnumerable<IVolumeObjectItemGroup> GetDescendants() {
            foreach (IVolumeObjectItemGroup child in _children) {
                yield return child;
                foreach (IVolumeObjectItemGroup descendant in child.GetDescendants()) {
                    yield return descendant;
                }
            }
        }

        // This method traverses a sequence of names, building the directory if necessary.
        public IVolumeObjectItemGroup GetOrAddDescendant(IEnumerable<string> nameSequence, VolumeObjectDirectoryStorage directories) {
            if (nameSequence == null) { throw new ArgumentNullException(nameof(nameSequence)); }

            // The path is copied into a queue so it can be consumed one name at a time; an empty
            // path returns null rather than this group.
            Queue<string> left = new Queue<string>(nameSequence);
            if (left.Count == 0) {
                return null;
            }

            return DescendTraversal(this, left);


            // returns the last in path
            IVolumeObjectItemGroup DescendTraversal(IVolumeObjectItemGroup current, Queue<string> left) {
                string nextName = left.Peek();
                // Only the first child with a matching name is used, since nothing here keeps
                // sibling names unique.
                IVolumeObjectItemGroup child = current.Children.FirstOrDefault(c => c.Name == nextName);

                if (child != null) { // sub-group exists
                    if (left.Count == 1) { // we are here
                        return child;
                    }
                }

                // The missing name has only been peeked, not dequeued, so AddTraversal creates it
                // first. Example: for path A/B/C with only A present, the walk descends into A,
                // finds no B, creates B under A and C under B, and returns C.
                if (child == null) { // build sequence from here on
                    return AddTraversal(current, left);
                }

                // continue descend
                left.Dequeue();
                return DescendTraversal(child, left);
            }

            // returns the last added
            IVolumeObjectItemGroup AddTraversal(IVolumeObjectItemGroup current, Queue<string> left) {
                if (left.Count == 0) { // we are done
                    return current;
                }

                if (AllowAddChildren == false) {
                    throw new InvalidOperationException("Cannot build a directory from a non-directory type.");
                }

                string newName = left.Dequeue();
                VolumeObjectItemGroup added = directories.GetNewNode(current, newName);
                return AddTraversal(added, left);
            }
        }

        public bool AddChild(IVolumeObjectItemGroup group) {
            if (group == null) { throw new ArgumentNullException(nameof(group)); }

            if (Equals(group) || GetAncestors().ToList().Contains(group)) { return false; } // check group is not this one or somewhere up the tree

            // The old parent drops the group before the add, so on a failed add below it is left
            // detached from the old parent.
            if (group.Parent != null) {
                // change of ownership requested, remove from current
                group.Parent.RemoveChild(group);
            }

            // Equality is by GUID, so this fails when a different object with the same GUID is
            // already a child; a group that was already a child of this one was removed just above
            // and is added again here.
            if (_children.Add(group) == false) {
                return false;
            }

            group.SetParent(this);
            return true;
        }
        /// <summary>
        /// Throws on a group that is not a child; the removed group loses its parent link.
        /// </summary>
        public bool RemoveChild(IVolumeObjectItemGroup group) {
            if (group == null) { throw new ArgumentNullException(nameof(group)); }
            if (_children.Contains(group) == false) { throw new ArgumentException(nameof(group)); }

            bool removed = _children.Remove(group);
            // Only groups derived from this base get their parent link cleared; other
            // implementations keep their old parent reference.
            if (removed && group is VolumeObjectItemGroupBase removedGroup) { removedGroup._parent = null; }
            return removed;
        }

        /// <summary>
        /// Sets the upward link only and leaves the parent's child set untouched, so callers
        /// outside AddChild must keep both sides consistent; null is rejected, and detaching goes
        /// through RemoveChild.
        /// </summary>
        public void SetParent(IVolumeObjectItemGroup parent) {
            _parent = parent ?? throw new ArgumentNullException(nameof(parent));
        }

        #endregion IVolumeObjectItemGroup

        #region overrides
        public override string ToString() {
            return Name ?? "";
        }

        public GUIDReferenceID GetID() {
            return _internalReference;
        }

        /// <summary>
        /// Hash and equality both come from the GUID, which is what lets the child set detect
        /// duplicates.
        /// </summary>
        public override int GetHashCode() {
            return _internalReference.GetGUID().GetHashCode();
        }
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            if (obj is VolumeObjectItemGroupBase compare) {
                return Equals(compare);
            }
            return false;
        }

        public bool Equals(VolumeObjectItemGroupBase other) {
            if (other == null) {
                return false;
            }
            if (ReferenceEquals(this, other)) {
                return true;
            }
            return Guid.Equals(other.Guid);
        }
        public bool Equals(IVolumeObjectItemGroup other) {
            // Goes through the object overload, so only instances of this base can compare equal;
            // other implementations of the interface always compare unequal.
            return Equals((object)other);
        }

        /// <summary>
        /// Counts in post-order: children first, then this group's own count is looked up in the
        /// map by GUID, with a missing key counting as 0. Example: if the map gives this group 2
        /// and two children return 3 and 4, DeepItemCount becomes 9, ItemCount becomes 2, and 9 is
        /// returned.
        /// </summary>
        public virtual int CalculateItemCounts(Dictionary<Guid, int> groupCountMap) {
            int children = 0;
            if (_children.Count > 0) {
                children = _children.Sum(c => c.CalculateItemCounts(groupCountMap));
            }
            // groups that aren't directories
            int localCount;
            if (groupCountMap.TryGetValue(Guid, out localCount)) {
                children += localCount;
            } else {
                localCount = 0;
            }
            _lastDeepItemCount = children;
            _lastItemCount = localCount;
            return children;
        }

        public VolumeObjectItemGroupRoot GetRoot() {
            // The last ancestor is the topmost group. If that group, or this group when it has no
            // parent, is not a root type, the method throws.
            IVolumeObjectItemGroup result = (Parent != null) ? GetAncestors().Last() : this;
            if (result is VolumeObjectItemGroupRoot test) {
                return test;
            }
            throw new InvalidCastException($"Unexpected item \"{result}\" in stack of item [{this}].");
        }

        public int CompareTo(IVolumeObjectItemGroup other) {
            // Orders by name only, with a culture-sensitive comparison, so two different groups
            // with equal names compare as 0 even though Equals is false.
            return string.Compare(Name, other.Name);
        }
        #endregion overrides

        #endregion interface logic

    }
}
