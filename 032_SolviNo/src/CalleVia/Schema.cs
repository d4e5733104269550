namespace CalleVia
{
	using System;
	using System.Xml.Serialization;
	using System.Diagnostics;
	using System.Linq;
	using System.Collections.Generic;
	using System.Xml;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	[Serializable()]
	[GeneratedCode("XmlSchemaClassGenerator", "3.0.1185.0")]
	[DesignerCategoryAttribute("code")]
	[DebuggerStepThroughAttribute()]
	[XmlTypeAttribute("EntityGroupType", Namespace="CalleVia")]
	public class EntityGroupType : EntityType, IEntityContainer
	{
		[XmlIgnoreAttribute()]
		private List<BaseGeometryType> _geometrySub;
		[XmlIgnoreAttribute()]
		private List<CompositeType> _composite;
		[XmlIgnoreAttribute()]
		private List<EntityGroupType> _group;

		public EntityGroupType()
		{
			_geometrySub = new List<BaseGeometryType>();
			_composite = new List<CompositeType>();
			_group = new List<EntityGroupType>();
		}

		public EntityGroupType(string name)
			: this()
		{
			Name = name;
		}

		[XmlElement("IndexedGeometry", Type=typeof(IndexedGeometryType), Namespace="CalleVia")]
		[XmlElement("GeometrySub")]
		[XmlElement("PointCollection", Type=typeof(PointGeometryType), Namespace="CalleVia")]
		public List<BaseGeometryType> GeometrySub
		{
			get
			{
				return _geometrySub;
			}
			set
			{
				_geometrySub = value;
			}
		}

		[XmlIgnore()]
		public bool GeometrySubSpecified
		{
			get
			{
				return (this.GeometrySub != null && this.GeometrySub.Count != 0);
			}
		}

		[XmlElement("Composite")]
		public List<CompositeType> Composite
		{
			get
			{
				return _composite;
			}
			set
			{
				_composite = value;
			}
		}

		[XmlIgnore()]
		public bool CompositeSpecified
		{
			get
			{
				return (this.Composite != null && this.Composite.Count != 0);
			}
		}

		[XmlElement("Group")]
		public List<EntityGroupType> Group
		{
			get
			{
				return _group;
			}
			set
			{
				_group = value;
			}
		}

		[XmlIgnore()]
		public bool GroupSpecified
		{
			get
			{
				return (this.Group != null && this.Group.Count != 0);
			}
		}

		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\{?(0x)?h?[0-9a-fA-F]{8}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{12}\}?")]
		[XmlAttribute("uId")]
		public string UId { get; set; }

		public IEnumerable<EntityType> GetEntities()
		{
			if (GeometrySubSpecified)
			{
				foreach (var geometry in GeometrySub)
				{
					yield return geometry;
				}
			}

			if (CompositeSpecified)
			{
				foreach (var composite in Composite)
				{
					yield return composite;
					foreach (var entity in composite.GetEntities())
					{
						yield return entity;
					}
				}
			}

			if (GroupSpecified)
			{
				foreach (var group in Group)
				{
					yield return group;
					foreach (var entity in group.GetEntities())
					{
						yield return entity;
					}
				}
			}
		}
	}

	[Serializable()]
	[GeneratedCode("XmlSchemaClassGenerator", "3.0.1185.0")]
	[DesignerCategoryAttribute("code")]
	[DebuggerStepThroughAttribute()]
	[XmlTypeAttribute("MetaDataType", Namespace="CalleVia")]
	public class MetaDataType
	{
		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[XmlElement("Created")]
		public string Created { get; set; }

		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[XmlElement("AuthoringApplication")]
		public string AuthoringApplication { get; set; }

		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[XmlElement("CoordinateSystem")]
		public CoordinateSystem CoordinateSystem { get; set; }
	}

	[Serializable()]
	[XmlTypeAttribute("CoordinateSystem", Namespace="CalleVia")]
	[GeneratedCode("XmlSchemaClassGenerator", "3.0.1185.0")]
	[DesignerCategoryAttribute("code")]
	[DebuggerStepThroughAttribute()]
	public class CoordinateSystem
	{
		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[XmlElement("EpsgCode")]
		public EpsgEnum EpsgCode { get; set; }

		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[XmlElement("Description")]
		public string Description { get; set; }
	}

	[Serializable()]
	[GeneratedCode("XmlSchemaClassGenerator", "3.0.1185.0")]
	[XmlTypeAttribute("VertexType", Namespace="CalleVia")]
	[XmlIncludeAttribute(typeof(NamedVertexType))]
	[XmlIncludeAttribute(typeof(IdVertexType))]
	[XmlRootAttribute("Vertex", Namespace="CalleVia")]
	[DesignerCategoryAttribute("code")]
	[DebuggerStepThroughAttribute()]
	public class VertexType : BaseVertexType
	{
		[XmlIgnoreAttribute()]
		private double _z;

		public VertexType()
		{
		}

		public VertexType(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public VertexType(solsaBex.InterfacePointBase point)
		{
			if (point == null)
			{
				throw new System.ArgumentNullException(nameof(point));
			}

			X = point.X;
			Y = point.Y;
			Z = point.Z;
		}

		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[XmlAttributeAttribute("x")]
		public double X { get; set; }

		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[XmlAttributeAttribute("y")]
		public double Y { get; set; }

		[System.ComponentModel.DefaultValueAttribute(0.0D)]
		[XmlAttributeAttribute("z")]
		public double Z
		{
			get
			{
				return _z;
			}
			set
			{
				_z = value;
			}
		}

		[XmlAttributeAttribute("created")]
		public string Created { get; set; }

		[XmlAttributeAttribute("updated")]
		public string Updated { get; set; }

		public DateTime? GetUpdatedDateTime()
		{
			if (DateTime.TryParse(Updated, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind, out DateTime time))
			{
				return time;
			}
			else
			{
				return null;
			}
		}

		public DateTime? GetCreatedDateTime()
		{
			if (DateTime.TryParse(Created, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind, out DateTime time))
			{
				return time;
			}
			else
			{
				return null;
			}
		}
	}

	[Serializable()]
	[GeneratedCode("XmlSchemaClassGenerator", "3.0.1185.0")]
	[DebuggerStepThroughAttribute()]
	[XmlRootAttribute("IdVertex", Namespace="CalleVia")]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute("IdVertexType", Namespace="CalleVia")]
	public class IdVertexType : VertexType, IIdAttributes, INameAttributes, IEquatable<IdVertexType>
	{
		public IdVertexType()
		{
		}

		public IdVertexType(double x, double y, double z, Guid guid)
			: base(x, y, z)
		{
			UId = guid.ToString();
		}

		public IdVertexType(double x, double y, double z)
			: this(x, y, z, Guid.NewGuid())
		{
		}

		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\{?(0x)?h?[0-9a-fA-F]{8}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{12}\}?")]
		[XmlAttributeAttribute("uId")]
		public string UId { get; set; }

		[XmlAttributeAttribute("name")]
		public string Name { get; set; }

		public Guid GetGuid()
		{
			if (Guid.TryParse(UId.Trim('{', '}'), out Guid result))
			{
				return result;
			}
			throw new System.InvalidCastException();
		}

		public bool Equals(IdVertexType other)
			=> (X, Y, Z, UId).Equals((other.X, other.Y, other.Z, other.UId));
	}

	[Serializable()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCode("XmlSchemaClassGenerator", "3.0.1185.0")]
	[DebuggerStepThroughAttribute()]
	[XmlTypeAttribute("NamedVertexType", Namespace="CalleVia")]
	[XmlRootAttribute("NamedVertex", Namespace="CalleVia")]
	public class NamedVertexType : VertexType, INameAttributes
	{
		public NamedVertexType()
		{
		}

		[XmlAttributeAttribute("name")]
		public string Name { get; set; }
	}

	[Serializable()]
	[DesignerCategoryAttribute("code")]
	[XmlRootAttribute("Ref", Namespace="CalleVia")]
	[DebuggerStepThroughAttribute()]
	[XmlTypeAttribute("SharedIdVertexRefType", Namespace="CalleVia")]
	[GeneratedCode("XmlSchemaClassGenerator", "3.0.1185.0")]
	public class SharedIdVertexRefType : BaseVertexType
	{
		public SharedIdVertexRefType()
		{
		}

		public SharedIdVertexRefType(Guid refGuid)
			: this()
		{
			SharedId = refGuid.ToString();
		}

		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[System.ComponentModel.DataAnnotations.RegularExpressionAttribute(@"\{?(0x)?h?[0-9a-fA-F]{8}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{4}-(0x)?h?[0-9a-fA-F]{12}\}?")]
		[XmlAttributeAttribute("sharedId")]
		public string SharedId { get; set; }
	}

	[Serializable()]
	[GeneratedCode("XmlSchemaClassGenerator", "3.0.1185.0")]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute("PointGeometryType", Namespace="CalleVia")]
	[DebuggerStepThroughAttribute()]
	[XmlRootAttribute("PointCollection", Namespace="CalleVia")]
	[XmlIncludeAttribute(typeof(IndexedGeometryType))]
	public class PointGeometryType : BaseGeometryType, ITimeStamped
	{
		public PointGeometryType()
		{
		}

		public PointGeometryType(string name, string category, Guid guid)
			: base(name, category, guid)
		{
		}

		public PointGeometryType(string name, string category)
			: this(name, category, Guid.NewGuid())
		{
		}
	}

	[Serializable()]
	[DesignerCategoryAttribute("code")]
	[GeneratedCode("XmlSchemaClassGenerator", "3.0.1185.0")]
	[DebuggerStepThroughAttribute()]
	[XmlTypeAttribute("IndexArrayType", Namespace="CalleVia")]
	public class IndexArrayType
	{
		[XmlIgnoreAttribute()]
		private List<int> _value;

		public IndexArrayType()
		{
			_value = new List<int>();
		}

		public IndexArrayType(params int[] indices)
		{
			Value = indices.ToList();
		}

		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[XmlAttributeAttribute("value")]
		public List<int> Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}

		public static implicit operator IndexArrayType(int[] indices)
			=> new IndexArrayType(indices);
	}

	[Serializable()]
	[DebuggerStepThroughAttribute()]
	[GeneratedCode("XmlSchemaClassGenerator", "3.0.1185.0")]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute("IndexedGeometryType", Namespace="CalleVia")]
	[XmlRootAttribute("IndexedGeometry", Namespace="CalleVia")]
	public class IndexedGeometryType : PointGeometryType
	{
		public IndexedGeometryType()
		{
		}

		public IndexedGeometryType(string name, string category, Guid guid)
			: base(name, category, guid)
		{
		}

		public IndexedGeometryType(string name, string category)
			: this(name, category, Guid.NewGuid())
		{
		}

		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[XmlElement("Indices")]
		public IndexArrayType Indices { get; set; }

		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[XmlAttributeAttribute("type")]
		public IndexedGeometriesEnum Type { get; set; }
	}

	[Serializable()]
	[GeneratedCode("XmlSchemaClassGenerator", "3.0.1185.0")]
	[DesignerCategoryAttribute("code")]
	[DebuggerStepThroughAttribute()]
	[XmlTypeAttribute("GeometryArrayType", Namespace="CalleVia")]
	public class GeometryArrayType
	{
		[XmlIgnoreAttribute()]
		private List<BaseGeometryType> _geometrySub;

		public GeometryArrayType()
		{
			_geometrySub = new List<BaseGeometryType>();
		}

		[System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[XmlElement("GeometrySub")]
		[XmlElement("IndexedGeometry", Type=typeof(IndexedGeometryType), Namespace="CalleVia")]
		[XmlElement("PointCollection", Type=typeof(PointGeometryType), Namespace="CalleVia")]
		public List<BaseGeometryType> GeometrySub
		{
			get
			{
				return _geometrySub;
			}
			set
			{
				_geometrySub = value;
			}
		}
	}
}
