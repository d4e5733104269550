using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using valtenia.VectorGeometry;
using fennoNor.Extensions.Generic;
using caldero;

namespace zalroRia
{
    /// <summary>
    /// Represents a list of triangle groups.
    /// </summary>
    public class TriangleGroupList : SerializationInterface, IEnumerable<TriangleGroup>
    {
      #region Serialisierung

        /// <summary>
        /// The whole list is stored in one versioned block. Each group then writes its own
        /// versioned data through DefineSerializationData.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddGenericObjectList(_groupList);
        }

        #endregion Serialisierung

        private readonly List<TriangleGroup> _groupList = new List<TriangleGroup>();

        /// <summary>
        /// Gets a read-only collection of the triangle groups.
        /// </summary>
        public ReadOnlyCollection<TriangleGroup> Groups
        {
            get { return _groupList.AsReadOnly(); }
        }

        /// <summary>
        /// Gets the complete number of triangles counting all tringle groups
        /// </summary>
        public int CompleteTriangleCount
        {
            // Counts every triangle, used or not. Example: groups holding 3 and 5 triangles give
            // 8.
            get { return _groupList.Sum(g => g.Count); }
        }

        /// <summary>
        /// Gets the complete number of currently used tringles counting all tringle groups
        /// </summary>
        public int UsedTriangleCount
        {
            // Only triangles whose IsCurrentlyUsedTriangle is set are counted.
            get { return _groupList.Sum(g => g.Triangles.Where(t => t.IsCurrentlyUsedTriangle).Count()); }
        }

        /// <summary>
        /// Sorts the triangles in each group by their x and y coordinates.
        /// </summary>
        public void SortTrianglesXY()
        {
            foreach (TriangleGroup g in _groupList)
                g.SortTrianglesXY();
        }

        /// <summary>
        /// Clears the triangle group list.
        /// </summary>
        public void Clear()
        {
            _groupList.Clear();
        }

        /// <summary>
        /// Joins all triangle groups into one group.
        /// </summary>
        public void JoinGroups()
        {
            // With zero groups or one group there is nothing to merge.
            if (_groupList.Count < 2)
                return;
            // All triangles end up in the first group, which keeps its name, color and Type. The
            // other group objects are dropped from the list but still hold their triangles.
            TriangleGroup first = _groupList.First();
            foreach (TriangleGroup g in _groupList.Skip(1))
                _groupList[0].AddTriangles(g.Triangles);
            _groupList.Clear();
            // The merged group can now mix quantity kinds, so it is marked Automatic.
            first.QuantityType = TriangleGroupQuantityTypes.Automatic;
            _groupList.Add(first);
        }

        /// <summary>
        /// Creates a new triangle group and adds it to the list.
        /// </summary>
        /// <returns>The newly created triangle group.</returns>
        public TriangleGroup CreateNewGroup()
        {
            var newGroup = CreateNewTriangleGroup();
            _groupList.Add(newGroup);
            return newGroup;
        }

        /// <summary>
        /// Adds a triangle group to the list.
        /// </summary>
        /// <param name="group">The triangle group to add.</param>
        public void AddTriangleGroup(TriangleGroup group)
        {
            _groupList.Add(group);
        }


        /// <summary>
        /// Gets the standard solid group. 
        /// </summary>
        /// <returns>The standard solid group.</returns>
        public TriangleGroup GetStandardSolidgroup()
        {
            // Returns the first Automatic solid group, or creates and adds one if none exists.
            return GetAutoGroupByType(TriangleGroup.GroupTypes.Solid);
        }

        /// <summary>
        /// Gets or creates a triangle group by quantity type.
        /// </summary>
        /// <param name="type">The quantity type.</param>
        /// <returns>The triangle group with the specified quantity type.</returns>
        public TriangleGroup GetOrCreateGroupByQuantityType(TriangleGroupQuantityTypes type)
        {
            // Returns the first match only. Several groups can share a quantity type when they
            // were added through AddTriangleGroup or loaded from a file.
            TriangleGroup group = Groups.FirstOrDefault(g => g.QuantityType == type);
            if (group != null)
                return group;
            // A created group keeps the default Type, which is Solid.
            group = CreateNewTriangleGroup();
            group.QuantityType = type;
            _groupList.Add(group);
            return group;
        }

        /// <summary>
        /// Gets or creates a triangle group by type.
        /// </summary>
        /// <param name="type">The type of the group.</param>
        /// <returns>The triangle group with the specified type.</returns>
        public TriangleGroup GetAutoGroupByType(TriangleGroup.GroupTypes type)
        {
            // Only Automatic groups qualify, so groups that have a fixed quantity type are never
            // returned here, even when their Type matches.
            TriangleGroup group = _groupList.FirstOrDefault(g => g.QuantityType == TriangleGroupQuantityTypes.Automatic
                                                                 && g.Type == type);
            if (group != null)
                return group;
            group = CreateNewTriangleGroup();
            group.Type = type;
            _groupList.Add(group);
            return group;
        }

        /// <summary>
        /// Enumerates all triangles in all triangle groups.
        /// </summary>
        /// <returns>An enumerable collection of all triangles.</returns>
        public IEnumerable<Triangle> EnumerateAllTriangles()
        {
            // This is deferred: the result reflects the groups and triangles at the time it is
            // enumerated.
            return _groupList.SelectMany(g => g);
        }

        /// <summary>
        /// Gets the complete list of triangles in all triangle groups.
        /// </summary>
        /// <returns>A read-only collection of all triangles.</returns>
        public ReadOnlyCollection<Triangle> GetCompleteTriangleList()
        {
            // Takes a snapshot, so later changes to the groups do not show in it.
            return EnumerateAllTriangles().AsReadOnly();
        }

        /// <summary>
        /// Gets the list of all used triangles in all triangle groups.
        /// </summary>
        /// <returns>A read-only collection of all used triangles.</returns>
        public ReadOnlyCollection<Triangle> GetUsedTriangleList()
        {
            return EnumerateAllTriangles().Where(t => t.IsCurrentlyUsedTriangle).AsReadOnly();
        }

        /// <summary>
        /// Removes empty groups from the list.
        /// </summary>
        public void RemoveEmptyGroups()
        {
            int removed = _groupList.RemoveAll(g => g.Count == 0);
        }

        /// <summary>
        /// Removes triangle groups based on a predicate.
        /// </summary>
        /// <param name="predicate">The condition to match.</param>
        public void RemoveAll(Predicate<TriangleGroup> predicate)
        {
            int removed = _groupList.RemoveAll(predicate);
        }


        /// <summary>
        /// Tries every group, so a triangle held by more than one group is removed from each.
        /// Within a group only the first match is removed.
        /// </summary>
        public void RemoveTriangle(Triangle tri) 
        {
            foreach (var group in _groupList)
            {
                bool TriRemoved = group.RemoveTriangle(tri);
            }
        }

        /// <summary>
        /// Removes unused triangles from all triangle groups.
        /// </summary>
        public void RemoveUnusedTriangles()
        {
            foreach (TriangleGroup g in _groupList)
                g.RemoveUnusedTriangles();
        }

        /// <summary>
        /// Gets the number of triangles with a fixed quantity type. (AKA the triangles in quantity groups)
        /// </summary>
        /// <returns>The number of triangles with a fixed quantity type.</returns>
        public int GetFixedQtyTriangleCount()
        {
            // Groups marked Automatic are left out of this count; all other quantity types count,
            // including None.
            return _groupList.Where(g => g.QuantityType != TriangleGroupQuantityTypes.Automatic).Sum(g => g.Count);
        }

        /// <summary>
        /// Creates a new triangle group instance.
        /// </summary>
        /// <returns>A new triangle group instance.</returns>
        public virtual TriangleGroup CreateNewTriangleGroup()
        {
            return new TriangleGroup();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>An enumerator that iterates through the collection.</returns>
        public IEnumerator<TriangleGroup> GetEnumerator()
        {
            return _groupList.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>An enumerator that iterates through the collection.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _groupList.GetEnumerator();
        }
    }
}
