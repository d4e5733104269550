/*
 * Defines an XML-serializable model in which composites hold geometries and geometries hold
 * vertices, with XmlSerializer attributes fixing element and attribute names and the derived types
 * the serializer may meet. CompositeType keeps geometries in two lists: loose CompositeElement
 * entries, and CompositeElementGroup entries that each wrap further elements. Each element pairs
 * one geometry with an optional key. Lookups run downward: GetEntities walks loose elements and
 * then grouped ones, and GetGeometries filters by key. GetLastUpdated folds vertex timestamps up
 * to the geometry and then to the composite. Each list-holding type's parameterless constructor
 * starts its lists empty, which is the path the serializer takes when reading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using fennoNor.Extensions.Generic;

namespace CalleVia
{
    /// <summary>
    /// The XmlInclude attributes register the concrete geometry subclasses, so a
    /// BaseGeometryType-typed member can be written and read back as either subclass.
    /// </summary>
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(IndexedGeometryType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(PointGeometryType))]
    [global::System.Xml.Serialization.XmlTypeAttribute("BaseGeometryType", Namespace="CalleVia")]
    [global::System.Xml.Serialization.XmlRootAttribute("GeometrySub", Namespace = "CalleVia")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1185.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Serializable]
    public abstract class BaseGeometryType : EntityType, IIdAttributes
    {
        /// <summary>
        /// Returns the latest vertex timestamp, or null when no vertex carries one; it reads
        /// Vertices only, so it needs that list to be set.
        /// </summary>
        public Nullable<DateTime> GetLastUpdated()
        {
            // Only vertices that are VertexType instances (or derive from it) are asked for a
            // timestamp, and vertices whose timestamp is null are dropped. For example, three
            // dated vertices give three values, and a Ref entry gives none.
            var dates = Vertices.OfType<VertexType>().Select(v => v.GetUpdatedDateTime()).Where(nullable => nullable.HasValue).Select(nullable => nullable.Value).ToList();
            // Max would throw on an empty sequence, so the count check turns "no dated vertices"
            // into null instead.
            return (dates.Count > 0) ? dates.Max() : (DateTime?) null;
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<BaseVertexType> _vertices;

        /// <summary>
        /// Vertices are written inside one "Vertices" wrapper element, and each item's element name
        /// follows its runtime type: Ref, NamedVertex, IdVertex or Vertex, with VertexSub for any
        /// other subtype.
        /// </summary>
        [global::System.Xml.Serialization.XmlArrayAttribute("Vertices")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("VertexSub", Namespace="CalleVia")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Ref", typeof(SharedIdVertexRefType), Namespace="CalleVia")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("NamedVertex", typeof(NamedVertexType), Namespace="CalleVia")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("IdVertex", typeof(IdVertexType), Namespace="CalleVia")]
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Vertex", typeof(VertexType), Namespace="CalleVia")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public List<BaseVertexType> Vertices
        {
            get
            {
                return this._vertices;
            }
            set
            {
                this._vertices = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("uId")]
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\{?(0x)?h?[0-9a-fA-F]{8}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{12}\}?")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string UId { get; set; }

        [global::System.Xml.Serialization.XmlAttributeAttribute("hexColor")]
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute("#(?:[0-9a-fA-F]{3,4}){1,2}")]
        public string HexColor { get; set; }

        [global::System.Xml.Serialization.XmlAttributeAttribute("category")]
        public string Category { get; set; }

        /// <summary>
        /// Sets name, category and UId but calls base(name) rather than this(), so the Vertices
        /// list is not created on this path.
        /// </summary>
        protected BaseGeometryType(string name, string category, Guid guid)
            : base(name)
        {
            this.Category = category;
            this.UId = guid.ToString();
        }

        /// <summary>
        /// Starts with an empty Vertices list so that deserialized or default-built geometries can
        /// be appended to at once.
        /// </summary>
        public BaseGeometryType()
        {
            this.Vertices = new List<BaseVertexType>();
        }
    }

    /// <summary>
    /// Holds no data of its own; the XmlInclude attributes let a BaseVertexType-typed list carry
    /// any of the four registered vertex subclasses.
    /// </summary>
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(SharedIdVertexRefType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(VertexType))]
    [global::System.Xml.Serialization.XmlTypeAttribute("BaseVertexType", Namespace="CalleVia")]
    [global::System.Xml.Serialization.XmlRootAttribute("VertexSub", Namespace = "CalleVia")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1185.0")]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(NamedVertexType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(IdVertexType))]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Serializable]
    public abstract class BaseVertexType
    {
        protected BaseVertexType()
        {
        }
    }

    /// <summary>
    /// Registers every entity subclass the serializer may meet where an EntityType is declared,
    /// including the abstract BaseGeometryType.
    /// </summary>
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(IndexedGeometryType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(CompositeType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(BaseGeometryType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(PointGeometryType))]
    [global::System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityGroupType))]
    [global::System.Xml.Serialization.XmlTypeAttribute("EntityType", Namespace="CalleVia")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1185.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Serializable]
    public abstract class EntityType : INameAttributes
    {
        [global::System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// Leaves Name null; the named overload chains here and then sets it.
        /// </summary>
        protected EntityType() : base()
        {
        }

        protected EntityType(string name) : this()
        {
            this.Name = name;
        }
    }

    [global::System.Xml.Serialization.XmlTypeAttribute("VertexArrayType", Namespace="CalleVia")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1185.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Serializable]
    public class VertexArrayType
    {
        /// <summary>
        /// Backs VertexSub; it is ignored by the serializer so only the public property is mapped.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<BaseVertexType> _vertexSub;

        /// <summary>
        /// Unlike BaseGeometryType.Vertices, these XmlElement attributes write the items directly
        /// under the parent with no wrapper element, named by runtime type.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("VertexSub")]
        [global::System.Xml.Serialization.XmlElementAttribute("IdVertex", typeof(IdVertexType), Namespace="CalleVia")]
        [global::System.Xml.Serialization.XmlElementAttribute("NamedVertex", typeof(NamedVertexType), Namespace="CalleVia")]
        [global::System.Xml.Serialization.XmlElementAttribute("Ref", typeof(SharedIdVertexRefType), Namespace="CalleVia")]
        [global::System.Xml.Serialization.XmlElementAttribute("Vertex", typeof(VertexType), Namespace="CalleVia")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public List<BaseVertexType> VertexSub
        {
            get
            {
                return this._vertexSub;
            }
            set
            {
                this._vertexSub = value;
            }
        }

        public VertexArrayType()
        {
            this.VertexSub = new List<BaseVertexType>();
        }

        /// <summary>
        /// Lets a BaseVertexType[] be assigned where a VertexArrayType is expected, copying the
        /// elements into a new list. A null array makes ToList throw ArgumentNullException.
        /// </summary>
        public static implicit operator VertexArrayType(BaseVertexType[] vertices)
        {
            return new VertexArrayType() { VertexSub = vertices.ToList() };
        }
    }

    [global::System.Xml.Serialization.XmlTypeAttribute("CompositeType", Namespace="CalleVia")]
    [global::System.Xml.Serialization.XmlRootAttribute("Composite", Namespace = "CalleVia")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1185.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Serializable]
    public class CompositeType : EntityType, IIdAttributes, ITimeStamped, IEntityContainer
    {
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<CompositeElementGroupType> _compositeElementGroup;

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<CompositeElementType> _compositeElement;

        [global::System.Xml.Serialization.XmlElementAttribute("CompositeElementGroup")]
        public List<CompositeElementGroupType> CompositeElementGroup
        {
            get
            {
                return this._compositeElementGroup;
            }
            set
            {
                this._compositeElementGroup = value;
            }
        }

        [global::System.Xml.Serialization.XmlElementAttribute("CompositeElement")]
        public List<CompositeElementType> CompositeElement
        {
            get
            {
                return this._compositeElement;
            }
            set
            {
                this._compositeElement = value;
            }
        }

        /// <summary>
        /// XmlSerializer consults a bool property named after a member plus "Specified" to decide
        /// whether to write that member, so a null or empty group list produces no
        /// CompositeElementGroup elements.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompositeElementGroupSpecified
        {
            get
            {
                return CompositeElementGroup != null && CompositeElementGroup.Count > 0;
            }
        }

        /// <summary>
        /// Same rule for CompositeElement: it is written only when the list is non-null and has at
        /// least one entry.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompositeElementSpecified
        {
            get
            {
                return CompositeElement != null && CompositeElement.Count > 0;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("uId")]
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\{?(0x)?h?[0-9a-fA-F]{8}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{12}\}?")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string UId { get; set; }

        /// <summary>
        /// Takes each loose element's geometry, asks it for its latest vertex timestamp and returns
        /// the largest, or null if none has one. Grouped elements are not included, and every loose
        /// element needs a geometry, because the call is made on each GeometrySub.
        /// </summary>
        public Nullable<DateTime> GetLastUpdated()
        {
            var dates = CompositeElement.Select(e => e.GeometrySub).Select(v => v.GetLastUpdated()).Where(nullable => nullable.HasValue).Select(nullable => nullable.Value).ToList();
            return (dates.Count > 0) ? dates.Max() : (DateTime?) null;
        }

        /// <summary>
        /// Yields geometries lazily as entities: all loose elements first in list order, then each
        /// group's elements in group order. The Specified checks make a null or empty list
        /// contribute nothing instead of failing.
        /// </summary>
        public IEnumerable<EntityType> GetEntities()
        {
            if(CompositeElementSpecified == true)
            {
                foreach(var e in CompositeElement.Select(e => e.GeometrySub))
                {
                    yield return e;
                }
            }
            if(CompositeElementGroupSpecified == true)
            {
                foreach(var e in CompositeElementGroup.SelectMany(g => g.CompositeElement.Select(e => e.GeometrySub)))
                {
                    yield return e;
                }
            }
        }

        /// <summary>
        /// Both lists start empty here, which Add and GetGeometries rely on.
        /// </summary>
        public CompositeType()
        {
            this.CompositeElementGroup = new List<CompositeElementGroupType>();
            this.CompositeElement = new List<CompositeElementType>();
        }

        /// <summary>
        /// Chains to base(name), not this(), so CompositeElementGroup stays null on this path. The
        /// Specified checks and GetEntities tolerate that null. The element array is copied into a
        /// new list.
        /// </summary>
        public CompositeType(string name, Guid guid, params CompositeElementType[] elements) : base(name)
        {
            this.CompositeElement = elements.ToList();
            this.UId = guid.ToString();
        }

        /// <summary>
        /// Same as the overload above, but with a freshly generated Guid as the UId.
        /// </summary>
        public CompositeType(string name, params CompositeElementType[] elements) : this(name, Guid.NewGuid(), elements)
        {
        }

        /// <summary>
        /// Appends to the loose list only. An omitted key stays null, and
        /// GetGeometries&lt;T&gt;(null) finds such elements again.
        /// </summary>
        public void Add(BaseGeometryType geometry, string uniqueKey = null)
        {
            CompositeElement.Add(new CompositeElementType(geometry, uniqueKey));
        }

        /// <summary>
        /// Matches keys with string ==, which is ordinal and case-sensitive. It then keeps only
        /// geometries of type T; OfType also drops null geometries. For example, two elements keyed
        /// "a" holding a point and an indexed geometry return one item for T = PointGeometryType.
        /// </summary>
        public IReadOnlyList<T> GetGeometries<T>(string uniqueKey) where T : BaseGeometryType
        {
            return CompositeElement.Where(e => e.UniqueKey == uniqueKey).Select(e => e.GeometrySub).OfType<T>().AsReadOnly();
        }
    }

    [global::System.Xml.Serialization.XmlTypeAttribute("CompositeElementGroupType", Namespace="CalleVia")]
    [global::System.Xml.Serialization.XmlRootAttribute("CompositeElementGroup", Namespace = "CalleVia")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1185.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Serializable]
    public class CompositeElementGroupType : IIdAttributes, INameAttributes
    {
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private List<CompositeElementType> _compositeElement;

        /// <summary>
        /// Backs Index; zero when not set.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private int _index;

        [global::System.Xml.Serialization.XmlElementAttribute("CompositeElement")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public List<CompositeElementType> CompositeElement
        {
            get
            {
                return this._compositeElement;
            }
            set
            {
                this._compositeElement = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("groupKey")]
        public string GroupKey { get; set; }

        /// <summary>
        /// With DefaultValue(0), XmlSerializer omits the index attribute when the value is 0, and a
        /// missing attribute reads back as 0.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("index")]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int Index
        {
            get
            {
                return this._index;
            }
            set
            {
                this._index = value;
            }
        }

        [global::System.Xml.Serialization.XmlAttributeAttribute("uId")]
        [global::System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\{?(0x)?h?[0-9a-fA-F]{8}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{12}\}?")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public string UId { get; set; }

        [global::System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// Returns every geometry whose element key equals the given key, with no type filter. An
        /// element with a null geometry contributes a null entry.
        /// </summary>
        public IReadOnlyList<BaseGeometryType> GetGeometries(string key)
        {
            return CompositeElement.Where(element => element.UniqueKey == key).Select(element => element.GeometrySub).AsReadOnly();
        }

        public CompositeElementGroupType()
        {
            this.CompositeElement = new List<CompositeElementType>();
        }

        /// <summary>
        /// The element array is copied into a new list; the Guid becomes the UId string.
        /// </summary>
        public CompositeElementGroupType(string groupKey, Guid id, string name, params CompositeElementType[] elements)
        {
            this.GroupKey = groupKey;
            this.CompositeElement = elements.ToList();
            this.UId = id.ToString();
            this.Name = name;
        }

        /// <summary>
        /// Fills in a new Guid and an empty-string name.
        /// </summary>
        public CompositeElementGroupType(string groupKey, params CompositeElementType[] elements) : this(groupKey, Guid.NewGuid(), "", elements)
        {
        }
    }

    [global::System.Xml.Serialization.XmlTypeAttribute("CompositeElementType", Namespace="CalleVia")]
    [global::System.Xml.Serialization.XmlRootAttribute("CompositeElement", Namespace = "CalleVia")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "3.0.1185.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Serializable]
    public class CompositeElementType
    {
        /// <summary>
        /// The geometry's element name follows its runtime type: PointCollection for
        /// PointGeometryType, IndexedGeometry for IndexedGeometryType, and GeometrySub otherwise.
        /// This way the reader knows which class to build.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("PointCollection", typeof(PointGeometryType), Namespace="CalleVia")]
        [global::System.Xml.Serialization.XmlElementAttribute("IndexedGeometry", typeof(IndexedGeometryType), Namespace="CalleVia")]
        [global::System.Xml.Serialization.XmlElementAttribute("GeometrySub")]
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
        public BaseGeometryType GeometrySub { get; set; }

        /// <summary>
        /// Nothing here or in the containers enforces uniqueness. Duplicate keys make the
        /// GetGeometries lookups return every matching element.
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute("uniqueKey")]
        [global::System.ComponentModel.DescriptionAttribute("Eindeutiger Schlüssel innerhalb des Elternelements")]
        public string UniqueKey { get; set; }

        public CompositeElementType(BaseGeometryType geometry, string uniqueKey)
        {
            this.UniqueKey = uniqueKey;
            this.GeometrySub = geometry;
        }

        /// <summary>
        /// Leaves both members null; the serializer fills them when reading.
        /// </summary>
        public CompositeElementType()
        {
        }
    }
}
