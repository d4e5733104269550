using System;
using System.Collections.Generic;
using System.Linq;

namespace elleRix.Geometry
{
    /// <summary>
    /// Geometric container, representing an IfcProdcytDefinitionShape data structure, or a renderable OdGiDrawable.
    /// Provides read only access to its triangulation data and is supplied with metadata.
    /// </summary>
    public class ElleRixVolumeObject : IEquatable<ElleRixVolumeObject>
    {
        /// <summary>
        /// Constructor of the volume.
        /// </summary>
        /// <param name="name">Name of the volume.</param>
        /// <param name="stepId">Step id of the exporter</param>
        /// <param name="ifcElementType">Original IFC type as string representation</param>
        /// <param name="originalIdString">Original id</param>
        /// <param name="guid">Original guid, if found</param>
        /// <param name="decomposes">List of parents up to but not including the spatial structure of the element</param>
        internal ElleRixVolumeObject(string name, ulong stepId, string ifcElementType, string originalIdString, Guid guid, List<UInt64> decomposes)
        {
            _name = name;
            _ifcElementType = ifcElementType;
            _stepID = stepId;
            _originalIDString = originalIdString;
            // An empty guid is replaced by a fresh one, so every volume has a non-empty identity;
            // two volumes built with an empty guid never compare equal.
            if (guid != Guid.Empty)
            {
                _guid = guid;
            }
            else
            {
                var genGuid = Guid.NewGuid();
                _guid = genGuid;
            }
            // A null list becomes an empty set; duplicate parent ids are dropped and their order
            // is lost.
            if (decomposes == null)
                _decomposes = new HashSet<ulong>();
            else
                _decomposes = new HashSet<ulong>(decomposes);
            _triangles = new Dictionary<ElleRixMaterial, List<ElleRixTriangle>>();
            _properties = new List<IElleRixProperty>();
        }

        /// <summary>
        /// Internal function to add property to the container.
        /// </summary>
        /// <param name="property">The piece to add</param>
        internal void AddProperty(IElleRixProperty property)
        {
            _properties.Add(property);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Internal function to add triangles to the container. The container stores the triangles by color,
        /// in a dictionary which is not thread-safe. Adding on more than a single thread is not safe.
        /// </summary>
        /// <param name="triangle">The new triangle to add</param>
        /// <param name="mat">The color fo the triangle to add</param>
        internal void AddTriangle(ElleRixTriangle triangle, ElleRixMaterial mat)
        {
            List<ElleRixTriangle> list = null;
            // Groups triangles per material; the first triangle of a new material creates its
            // list. Grouping relies on the material's own equality and hashing as a dictionary
            // key.
            if (_triangles.TryGetValue(mat, out list))
            {
                list.Add(triangle);
            }
            else
            {
                // Not safe for concurrent callers, as the dictionary is unguarded.
                list = new List<ElleRixTriangle>();
                list.Add(triangle);
                _triangles.Add(mat, list);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Internal function to copy the triangulation of another volume object into this one.
        /// </summary>
        /// <param name="other">What to clone from</param>
        /// <exception cref="ArgumentNullException">If the other object is null</exception>
        internal void CloneTriangulation(ElleRixVolumeObject other)
        {
            // The triangle instances are shared with the source, not copied; merges into existing
            // material lists, so cloning twice doubles the triangles.
            if (other == null) 
                throw new ArgumentNullException(nameof(other)); 
              
            // Iterates on color -> color array lists 
            foreach (var kvp in other._triangles) 
            { 
                // Iterates on triangles 
                foreach (var triangle in kvp.Value) 
                { 
                    this.AddTriangle(triangle, kvp.Key); 
                } 
            } 
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Overrides Object.Equals.
        /// </summary>
        /// <param name="obj">The other object</param>
        /// <returns>True if the other volume has the same guid</returns>
        public override bool Equals(object obj)
        {
            var other = obj as ElleRixVolumeObject;
            if (other == null)
                return false;
            return Equals(other);
        }

        /// <summary>
        /// Overrides IEquatable.Equals.Requires the guids of the objects to be the same.
        /// </summary>
        /// <param name="other">The other object</param>
        /// <returns>True if the other has the same guid as this. The one that was taken or creted if none was available.</returns>
        public virtual bool Equals(ElleRixVolumeObject other)
        {
            if (other == null)
                return false;
           
            // Identity is the guid only; name, geometry and properties are ignored, so volumes
            // with equal guids are equal however different their content.
            bool b = this._guid == other._guid;
            GC.KeepAlive(this);
            return b;
        }

        /// <summary>
        /// Overrides Object.GetHashCode.
        /// </summary>
        /// <returns>A hash code value for this instance.</returns>
        public override int GetHashCode()
        {
            // Hashes the guid alone to stay consistent with Equals.
            var hash = _guid.GetHashCode();
            GC.KeepAlive(this);
            return hash;
        }

        /// <summary>
        /// Overrides Object.ToString
        /// </summary>
        /// <returns>A string that represents the name of this instance.</returns>
        public override string ToString()
        {
            return _name;
        }


        /// <summary>
        /// The name if this volume's drawableobject. Might be empty.
        /// </summary>
        public string Name => _name;
        
        /// <summary>
        /// Read only sorted triangulation container. Keys are the different colors applied to triangles.
        /// If empty, then the parent OdGiDrawable didn't render itself.
        /// </summary>
        public IReadOnlyDictionary<ElleRixMaterial, List<ElleRixTriangle>> TrianglesByColor => _triangles;

        /// <summary>
        /// The guid of this volume.
        /// </summary>
        public Guid Guid => _guid;

        /// <summary>
        /// The orig ifc element type, as string representation. Typically in uppercase. Might be empty.
        /// </summary>
        public string IfcElementType => _ifcElementType;

        /// <summary>
        /// Read only list of the properties provided by the given parent OdGiDrawable.
        /// If property reading is bypassed or the parent wasn't an IFC element, then the list is empty.
        /// If the parent doesn't have a property set, then the list will have a single tag element, with its name being the original IFC type.
        /// </summary>
        public IReadOnlyList<IElleRixProperty> Properties
        {
            get
            {
                // A read-only wrapper over the live list; properties added later appear in a
                // wrapper already handed out.
                var list = _properties.AsReadOnly();
                GC.KeepAlive(this);
                return list;
            }
        }

        /// <summary>
        /// The step id. The ordering from exporter is used instead of the original ones from the file. Nat Ids.
        /// </summary>
        public ulong StepId => _stepID;

        /// <summary>
        /// The list of parents up to but not including the spatial structure of this element.
        /// If not available, the list is empty.
        /// </summary>
        public IReadOnlyList<ulong> Decomposes
        {
            get
            {
                // Copies the set into a new list on every call; order follows set enumeration and
                // is not guaranteed.
                var list = new List<ulong>(_decomposes).AsReadOnly();
                GC.KeepAlive(this);
                return list;
            }
        }

        /// <summary>
        /// The original id of this element.
        /// </summary>
        public string OriginalId => _originalIDString;

        /// <summary>
        /// Keyed by material; the mutable lists are exposed through TrianglesByColor, so callers
        /// can still change their contents.
        /// </summary>
        protected Dictionary<ElleRixMaterial, List<ElleRixTriangle>> _triangles;                                  // sorted by color
        protected List<IElleRixProperty> _properties;
        protected HashSet<ulong> _decomposes;
        protected string _name;
        protected string _ifcElementType;
        protected ulong _stepID;
        protected Guid _guid;
        protected string _originalIDString;
    }
}
