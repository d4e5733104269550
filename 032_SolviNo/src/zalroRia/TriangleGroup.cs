using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using valtenia;
using valtenia.VectorGeometry;
using drareTra;
using solvino;
using caldero;
using Point = valtenia.VectorGeometry.Point;

namespace zalroRia
{
    /// <summary>
    /// Provides conversion methods between TriangleGroupQuantityTypes and QuantityTypes.
    /// </summary>
    public static class TriangleGroupQuantityTypeExtensions
    {
        /// <summary>
        /// Converts a TriangleGroupQuantityTypes value to the corresponding QuantityTypes value.
        /// </summary>
        /// <param name="groupQuantityType">The TriangleGroupQuantityTypes value to convert.</param>
        /// <returns>The corresponding QuantityTypes value.</returns>
        public static QuantityTypes ToQuantityType(this TriangleGroupQuantityTypes groupQuantityType)
        {
            switch (groupQuantityType)
            {
                case TriangleGroupQuantityTypes.Top:
                    return QuantityTypes.Top;
                case TriangleGroupQuantityTypes.Bottom:
                    return QuantityTypes.Bottom;
                case TriangleGroupQuantityTypes.SideFront:
                    return QuantityTypes.SideFront;
                case TriangleGroupQuantityTypes.SideOuter:
                    return QuantityTypes.SideOuter;
                case TriangleGroupQuantityTypes.SideInner:
                    return QuantityTypes.SideInner;
                case TriangleGroupQuantityTypes.Automatic:
                    return QuantityTypes.Undefined;
                default:
                    throw new ArgumentException("Invalid TriangleGroupQuantityTypes value");
            }
        }

        /// <summary>
        /// Converts a QuantityTypes value to the corresponding TriangleGroupQuantityTypes value.
        /// </summary>
        /// <param name="quantityType">The QuantityTypes value to convert.</param>
        /// <returns>The corresponding TriangleGroupQuantityTypes value.</returns>
        public static TriangleGroupQuantityTypes ToTriangleGroupQuantityType(this QuantityTypes quantityType, TriangleGroupQuantityTypes defaultValue=TriangleGroupQuantityTypes.None)
        {
            switch (quantityType)
            {
                case QuantityTypes.Top:
                    return TriangleGroupQuantityTypes.Top;
                case QuantityTypes.Bottom:
                    return TriangleGroupQuantityTypes.Bottom;
                case QuantityTypes.SideInner:
                    return TriangleGroupQuantityTypes.SideInner;
                case QuantityTypes.SideOuter:
                    return TriangleGroupQuantityTypes.SideOuter;
                case QuantityTypes.SideFront:
                    return TriangleGroupQuantityTypes.SideFront;
                case QuantityTypes.Undefined:
                    return TriangleGroupQuantityTypes.Automatic;
                case QuantityTypes.MidArea:
                    return defaultValue;
                case QuantityTypes.Formula:
                    return defaultValue;
                case QuantityTypes.Count:
                    return defaultValue;
                case QuantityTypes.Length:
                    return defaultValue;
                case QuantityTypes.Volume:
                    return defaultValue;
                default:
                    throw new ArgumentException("Invalid QuantityTypes value");
            }
        }
    }


      /// <summary>
    /// Represents a group of triangles with additional metadata such as name and color.
    /// </summary>
    public class TriangleGroup : SerializationInterface, IEnumerable<Triangle>
    {
         #region Serialisierung

        /// <summary>
        /// Gest or sets the count  of serialization errors.
        /// </summary>
        public static int SerializationErrorCount{ get; set; }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Declares version 4 as the current layout; when reading, SerializationVersion holds
            // the version stored in the file, so the switch below picks the matching field order.
            cb.HandleVersion(4);

            // Each case must read and write fields in exactly the same order, because the stream
            // carries no field names. Any unknown or older version number falls through to the
            // version 1 layout.
            switch (cb.SerializationVersion)
            {
                case 4:
                    #region Version 4

                    // In version 4 the quantity type comes first and is stored as its
                    // TriangleGroupQuantityTypes integer, so no QuantityTypes conversion is needed
                    // on load.
                    QuantityType = cb.AddIntEnum(QuantityType);
                    cb.AddString(ref _name);
                    cb.AddColor(ref _color);
                    Type = (GroupTypes)cb.AddEnum((int)Type);
                    // Nested version marker for the triangle block that follows. It stays at 1 in
                    // every layout, so the triangle records share one shape from version 2 on.
                    cb.HandleVersion(1);

                    // Serialize triangle data
                    if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    {
                        // On read, the value passed in is only a placeholder; the stored triangle
                        // count is returned.
                        var count = cb.AddLong(0);
                        for (var i = 0; i < count; i++)
                        {
                            var t = new Triangle();
                            // Each triangle record starts with the used flag, followed by three
                            // vertex references. A new Triangle supplies the default that is
                            // passed in while reading.
                            t.IsCurrentlyUsedTriangle = cb.AddBool(t.IsCurrentlyUsedTriangle);

                            // Vertices are stored as object references rather than coordinates, so
                            // triangles that share a Point share the same instance after loading.
                            var vertex1 =  (Point)cb.AddObjectReference(null);
                            var vertex2 = (Point)cb.AddObjectReference(null);
                            var vertex3 = (Point)cb.AddObjectReference(null);

                            // A record with any missing vertex is dropped rather than kept
                            // half-built. The loss only shows up in the static
                            // SerializationErrorCount, which is shared by all groups and never
                            // reset here.
                            if (vertex1 != null && vertex2 != null && vertex3 != null)
                            {
                                t.SetVertices(vertex1, vertex2, vertex3);
                                _listOfTriangles.Add(t);
                            }
                            else
                                SerializationErrorCount++;
                        }
                    }
                    else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    {
                        // The count of triangles with all three vertices is written before the loop,
                        // and the loop then checks each triangle's vertices before writing its record.
                        var nTri = cb.AddLong(_listOfTriangles.Count(t => t.Vertex1 != null && t.Vertex2 != null && t.Vertex3 != null));
                        foreach (var t in _listOfTriangles)
                        {
                            // Triangles with a missing vertex are not written; each one increments
                            // SerializationErrorCount instead.
                            if (t.Vertex1 != null && t.Vertex2 != null && t.Vertex3 != null)
                            {
                                cb.AddBool(t.IsCurrentlyUsedTriangle);
                                cb.AddObjectReference(t.Vertex1);
                                cb.AddObjectReference(t.Vertex2);
                                cb.AddObjectReference(t.Vertex3);
                            }
                            else
                                SerializationErrorCount++;
                        }
                    }
                    #endregion Version 4
                    break;

                case 3:
                    #region Version 3

                    cb.AddString(ref _name);
                    cb.AddColor(ref _color);
                    Type = (GroupTypes)cb.AddEnum((int)Type);
                    // Version 3 stored the quantity type last, as a QuantityTypes value, so it is
                    // mapped on load. A value such as Volume maps to None, the default of
                    // ToTriangleGroupQuantityType. When writing, 0 is the value passed in, and
                    // QuantityType is then set from whatever AddEnum returns.
                    QuantityType = ((QuantityTypes)cb.AddEnum(0)).ToTriangleGroupQuantityType();
                    cb.HandleVersion(1);

                    // Serialize triangle data
                    if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    {
                        long count = cb.AddLong(0);
                        for (int i = 0; i < count; i++)
                        {
                            var t = new Triangle();
                            t.IsCurrentlyUsedTriangle = cb.AddBool(t.IsCurrentlyUsedTriangle);

                            Point vertex1 = (Point)cb.AddObjectReference(null);
                            Point vertex2 = (Point)cb.AddObjectReference(null);
                            Point vertex3 = (Point)cb.AddObjectReference(null);

                            if (vertex1 != null && vertex2 != null && vertex3 != null)
                            {
                                t.SetVertices(vertex1, vertex2, vertex3);
                                _listOfTriangles.Add(t);
                            }
                            else
                                SerializationErrorCount++;
                        }
                    }
                    else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    {
                        cb.AddLong(_listOfTriangles.Count);
                        foreach (Triangle t in _listOfTriangles)
                        {
                            if (t.Vertex1 != null && t.Vertex2 != null && t.Vertex3 != null)
                            {
                                cb.AddBool(t.IsCurrentlyUsedTriangle);
                                cb.AddObjectReference(t.Vertex1);
                                cb.AddObjectReference(t.Vertex2);
                                cb.AddObjectReference(t.Vertex3);
                            }
                            else
                                SerializationErrorCount++;
                        }
                    }
                    #endregion Version 3
                    break;

                case 2:
                    #region Version 2
                    // Version 2 has no quantity type field, so QuantityType keeps the value set
                    // before deserialisation, which is Automatic when the group came from the
                    // default constructor.
                    cb.AddString(ref _name);
                    cb.AddColor(ref _color);
                    Type = (GroupTypes)cb.AddEnum((int)Type);
                    cb.HandleVersion(1);

                    // Serialize triangle data
                    if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    {
                        long count = cb.AddLong(0);
                        for (int i = 0; i < count; i++)
                        {
                            var t = new Triangle();
                            t.IsCurrentlyUsedTriangle = cb.AddBool(t.IsCurrentlyUsedTriangle);

                            Point vertex1 = (Point)cb.AddObjectReference(null);
                            Point vertex2 = (Point)cb.AddObjectReference(null);
                            Point vertex3 = (Point)cb.AddObjectReference(null);

                            if (vertex1 != null && vertex2 != null && vertex3 != null)
                            {
                                t.SetVertices(vertex1, vertex2, vertex3);
                                _listOfTriangles.Add(t);
                            }
                            else
                                SerializationErrorCount++;
                        }
                    }
                    else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    {
                        cb.AddLong(_listOfTriangles.Count);
                        foreach (Triangle t in _listOfTriangles)
                        {
                            if (t.Vertex1 != null && t.Vertex2 != null && t.Vertex3 != null)
                            {
                                cb.AddBool(t.IsCurrentlyUsedTriangle);
                                cb.AddObjectReference(t.Vertex1);
                                cb.AddObjectReference(t.Vertex2);
                                cb.AddObjectReference(t.Vertex3);
                            }
                            else
                                SerializationErrorCount++;
                        }
                    }
                    #endregion Version 2
                    break;

                default:
                    #region Version 1 
                    // The version 1 layout is also used for any version number not listed above.
                    cb.AddString(ref _name);
                    cb.AddColor(ref _color);
                    Type = (GroupTypes)cb.AddEnum((int)Type);
                    cb.HandleVersion(1);

                    // Serialize triangle data
                    if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                    {
                        // Version 1 records have no used flag, so loaded triangles keep the
                        // default IsCurrentlyUsedTriangle of a new Triangle.
                        long count = cb.AddLong(0);
                        for (int i = 0; i < count; i++)
                        {
                            var t = new Triangle();

                            Point vertex1 = (Point)cb.AddObjectReference(null);
                            Point vertex2 = (Point)cb.AddObjectReference(null);
                            Point vertex3 = (Point)cb.AddObjectReference(null);

                            // Unlike the later layouts, vertices here are set and the triangle is
                            // added without a null check.
                            t.SetVertices(vertex1, vertex2, vertex3);

                            _listOfTriangles.Add(t);
                        }
                    }
                    else if(cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
                    {
                        // Version 1 writes only the three vertex references per triangle, with no
                        // used flag.
                        cb.AddLong(_listOfTriangles.Count);
                        foreach (Triangle t in _listOfTriangles)
                        {
                            cb.AddObjectReference(t.Vertex1);
                            cb.AddObjectReference(t.Vertex2);
                            cb.AddObjectReference(t.Vertex3);
                        }
                    }
                    #endregion Version 1
                    break;
            }
        }
        #endregion Serialisierung

        /// <summary>
        /// Initializes a new instance of the <see cref="TriangleGroup"/> class.
        /// </summary>
        public TriangleGroup()
        {
            // The list is created once here and is readonly, so Clear and the Remove methods empty
            // it in place, and the ReadOnlyCollection returned by Triangles keeps reflecting later
            // changes.
            _listOfTriangles = new List<Triangle>();
            // New groups start as Automatic solids. TriangleGroupList.GetAutoGroupByType and
            // JoinGroups rely on Automatic to mark groups that have no fixed quantity.
            QuantityType = TriangleGroupQuantityTypes.Automatic;
            Name = string.Empty;
            Type = GroupTypes.Solid;
            Color = Color.Red;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TriangleGroup"/> class with the specified name and quantity type.
        /// </summary>
        /// <param name="newName">The name of the triangle group.</param>
        /// <param name="groupQuantityType">The quantity type of the triangle group.</param>
        public TriangleGroup(string newName, TriangleGroupQuantityTypes groupQuantityType)
            : this()
        {
            QuantityType = groupQuantityType;
            Name = newName;
        }

        private readonly List<Triangle> _listOfTriangles;
        private string _name;
        private Color _color;

        /// <summary>
        /// Gets or sets the name of the triangle group.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the color of the triangle group.
        /// </summary>
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Gets or sets the type of the triangle group.
        /// </summary>
        public GroupTypes Type { get; set; }

        /// <summary>
        /// Gets or sets the quantity type of the triangle group.
        /// </summary>
        public virtual TriangleGroupQuantityTypes QuantityType { get; set; }

        #region Serialisierung
        /// <summary>
        /// Gets or sets the triangle at the specified index.
        /// </summary>
        /// <param name="index">The index of the triangle.</param>
        /// <returns>The triangle at the specified index.</returns>
        public Triangle this[int index]
        {
            get { return _listOfTriangles[index]; }
            set { _listOfTriangles[index] = value; }
        }

        /// <summary>
        /// Gets the number of triangles in the group.
        /// </summary>
        public int Count
        {
            get { return _listOfTriangles.Count; }
        }

        /// <summary>
        /// Gets a read-only collection of triangles in the group.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<Triangle> Triangles
        {
            get { return _listOfTriangles.AsReadOnly(); }
        }


        #endregion Serialisierung


        /// <summary>
        /// Creates a new instance of <see cref="TriangleGroup"/>.
        /// </summary>
        /// <returns>A new instance of <see cref="TriangleGroup"/>.</returns>
        public virtual TriangleGroup CreateInstance()
        {
            return new TriangleGroup();
        }

        /// <summary>
        /// Assigns the properties of another <see cref="TriangleGroup"/> to this instance.
        /// </summary>
        /// <param name="other">The other <see cref="TriangleGroup"/> to assign properties from.</param>
        public virtual void Assign(TriangleGroup other)
        {
            Name = other.Name;
            Type = other.Type;
            Color = other.Color;
            QuantityType = other.QuantityType;
        }

        /// <summary>
        /// Creates a copy of this instance.
        /// </summary>
        /// <returns>A new instance that is a copy of this instance.</returns>
        public TriangleGroup Copy()
        {
            var newCopy = CreateInstance();
            newCopy.Assign(this);
            return newCopy;
        }

        /// <summary>
        /// Clears all triangles from the group.
        /// </summary>
        public void Clear()
        {
            _listOfTriangles.Clear();
        }

        /// <summary>
        /// Sorts the triangles in the list by their x and y coordinates.
        /// </summary>
        public void SortTrianglesXY()
        {
            // Sorts by the centre X coordinate, then by Y when X is exactly equal. The comparison
            // uses exact equality, with no tolerance, for double coordinates.
            _listOfTriangles.Sort(
                delegate (Triangle tri1, Triangle tri2) {
                    return tri1.Center.X != tri2.Center.X
                               ? tri1.Center.X.CompareTo(tri2.Center.X)
                               : tri1.Center.Y.CompareTo(tri2.Center.Y);
                });
        }

        /// <summary>
        /// Sets the normal vector of all triangles in the list to be pointing upwards.
        /// </summary>
        public void SetNormalVectorUpside()
        {
            foreach (Triangle t in _listOfTriangles)
            {
                t.SetNormalVectorUpside();
            }
        }

        /// <summary>
        /// Sets the normal vector of all triangles in the list to be pointing downwards.
        /// </summary>
        public void SetNormalVectorDownside()
        {
            foreach (Triangle t in _listOfTriangles)
            {
                t.SetNormalVectorDownside();
            }
        }

 
        /// <summary>
        /// Calculates the total area of all triangles in the list.
        /// </summary>
        /// <returns>The total area of all triangles in the list.</returns>
        public double GetTotalArea()
        {
            return _listOfTriangles.Sum(t => t.Area);
        }

       /// <summary>
        /// Calculates the geographical extent of valid triangles in the list.
        /// </summary>
        /// <param name="ext">The GeoExtents object to store the calculated extent.</param>
        /// <returns>True if the extent was calculated successfully, false otherwise.</returns>
        public bool CalculateValidTrianglesGeomExtents(GeometrieManager.GeoExtents ext)
        {
            if (_listOfTriangles.Count == 0)
                return false;
            foreach (Triangle t in _listOfTriangles)
            {
                bool v = ext.ExtendByCoord(t.Vertex1.X, t.Vertex1.Y);
                bool v1 = ext.ExtendByCoord(t.Vertex2.X, t.Vertex2.Y);
                ext.ExtendByCoord(t.Vertex3.X, t.Vertex3.Y);
            }
            return true;
        }

         #region Adding
        /// <summary>
        /// Adds the reference as it is; duplicates are allowed.
        /// </summary>
        public void AddTriangle(Triangle tri)
        {
            _listOfTriangles.Add(tri);
        }

        public void AddTriangles(IEnumerable<Triangle> other)
        {
            _listOfTriangles.AddRange(other);
        }

        #endregion Adding


        #region Removing

        public void RemoveTriangleAt(int index)
        {
            _listOfTriangles.RemoveAt(index);
        }

        /// <summary>
        /// Returns the number of triangles removed, as List.RemoveAll does.
        /// </summary>
        public int RemoveAll(Predicate<Triangle> predicate)
        {
            return _listOfTriangles.RemoveAll(predicate);
        }

        #endregion Removing

        public Triangle GetTriangleAt(int index) => _listOfTriangles[index];

        /// <summary>
        /// Removes the specified triangle from the collection.
        /// </summary>
        /// <param name="tri">The triangle to remove.</param>
        /// <returns>True if the triangle was removed; otherwise, false.</returns>
        public bool RemoveTriangle(Triangle tri) 
        {
            return _listOfTriangles.Remove(tri);
        }

        /// <summary>
        /// Removes unused triangles from the collection.
        /// </summary>
        public void RemoveUnusedTriangles()
        {
            // After this call, GetTotalArea and CalculateArea3D cover the same triangles.
            RemoveAll(t => !t.IsCurrentlyUsedTriangle);
        }

        /// <summary>
        /// Calculates the 2D area of all currently used triangles in the collection.
        /// </summary>
        /// <returns>The 2D area of all currently used triangles.</returns>
        public double CalculateArea2D()
        {
            return _listOfTriangles.Where(t => t.IsCurrentlyUsedTriangle).Sum(t => t.CalculateArea2D());
        }

        /// <summary>
        /// Calculates the area of 3D triangles where IsCurrentlyUsedTriangle is true.
        /// </summary>
        /// <returns>The total area of the used triangles in 3D.</returns>
        public double CalculateArea3D()
        {
            return _listOfTriangles.Where(t => t.IsCurrentlyUsedTriangle).Sum(t => t.CalculateArea3D());
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>An enumerator that iterates through the collection.</returns>
        public IEnumerator<Triangle> GetEnumerator()
        {
            // Iterates the live list, so adding or removing triangles while enumerating throws
            // InvalidOperationException.
            return _listOfTriangles.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>An enumerator that iterates through the collection.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _listOfTriangles.GetEnumerator();
        }


        /// <summary>
        /// Defines the types of groups.
        /// </summary>
        public enum GroupTypes
        {
            /// <summary>
            /// Represents an undefined group type.
            /// </summary>
            Undefined = 0,

            /// <summary>
            /// Represents a solid group type.
            /// </summary>
            Solid = 1,

            /// <summary>
            /// Represents a hole group type.
            /// </summary>
            Hole = 2,

            /// <summary>
            /// Matches every group type when copying groups (a filter, never a group's own type).
            /// </summary>
            Any = -1
        };

    }
}
