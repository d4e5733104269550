/*
 * Models a component type: a named, categorised record that stores only the IDs of its material,
 * construction material and attribute container and resolves them through global lookups on every
 * get. Its properties come from three sources: attribute presets held in a set keyed by property
 * type and name, the construction material's properties, and two generated string properties.
 * Lookups search these sources in that order. Setting AttributContainer refills the presets, and
 * EnsurePropertyIntegrity realigns them with the container after loading. DefineSerializationData
 * reads or writes the fields by format version, then registers the instance for GUID reference
 * resolution.
 */
using fennoNor;
using System;
using System.Collections.Generic;
using System.Linq;
using ObreDex;
using solsaBex;
using fennoNor.Extensions.Generic;
using selneVo;
using telsaLor;
using caldero;

namespace solvino.zalroRia
{
	/// <summary>
	/// Instances sort by Name through CompareTo.
	/// </summary>
	public class garvotor_ComponentType : SerializationInterface, InterfaceReferenceGUID, IComparable<garvotor_ComponentType>
	{
		private readonly GUIDReferenceID _typeID = new();
		private readonly GenericGuidLink<ComponentQtoRule> _qtoRuleLink = new();
		/// <summary>
		/// The comparer treats properties with the same type and name as equal, so the set holds at
		/// most one preset per pair. Add on a match keeps the stored instance and its value.
		/// </summary>
		private readonly HashSet<PropertyBase> _attributePresetProperties = new( fennoNor.garvotor_customComparer.PropertyTypeAndNameEquality.Instance );
		/// <summary>
		/// Created on first read of CostEstimationCont, so it may stay null until then.
		/// </summary>
		private CostEstimationContainer _costEstimationContainer = null;
		/// <summary>
		/// Guid.Empty in these ID fields means nothing is referenced.
		/// </summary>
		private Guid _materialId = Guid.Empty;
		private Guid _constructionMaterialId = Guid.Empty;
		private Guid _attributeId = Guid.Empty;


		public garvotor_ComponentType()
		{
			Name = "";
			DisplayLevel2D = 0;
			Category = ComponentTypeCategories.Unbekannt;
			Gewerk = garvotor_interface_oberbauten3D_Definition.GewerkTyp.Kein;
			IsTransparentOnDemolition = true;
			IsDemolition = true;
		}


		public IReadOnlyList<PropertyBase> AttributePresetProperties => _attributePresetProperties.AsReadOnly();
		/// <summary>
		/// Rebuilt on every access from the currently resolved construction material. It is empty
		/// when none resolves.
		/// </summary>
		public IReadOnlyList<PropertyBase> ConstructionMaterialProperties => ConstructionMaterial != null ? ConstructionMaterial.GetAllProperties().Select( t => t.PropBase ).AsReadOnly() : Enumerable.Empty<PropertyBase>().AsReadOnly();
		public string Name { get; set; }
		public string Description { get; set; }
		public int DisplayLevel2D { get; set; }
		public ComponentTypeCategories Category { get; set; }
		public garvotor_interface_oberbauten3D_Definition.GewerkTyp Gewerk { get; set; }
		public bool IsTransparentOnDemolition { get; set; }
		public bool IsDemolition { get; set; }

		public ComponentQtoRule QTORule
		{
			get => _qtoRuleLink.Object;
			set => _qtoRuleLink.Object = value;
		}

		/// <summary>
		/// Serializer only!
		/// </summary>
		public Guid QtoRuleGuid => _qtoRuleLink.Guid;

		public GARVOTORMaterial Material
		{
			// Looked up by ID on each get, so the result follows the current content of
			// StyleManagement.
			get => StyleManagement._Instance.GetMaterialByID( _materialId );
			// Assigning null is ignored, so the previous ID stays.
			set { if( value != null ) { _materialId = value.GetID().GetGUID(); } }
		}

		public CostEstimationContainer CostEstimationCont
		{
			get
			{
				// After the container is set to null, the next read creates a fresh empty one.
				if( _costEstimationContainer == null ) { _costEstimationContainer = new CostEstimationContainer(); }
				return _costEstimationContainer;
			}
			set => _costEstimationContainer = value;
		}

		public ConstructionMaterialBase ConstructionMaterial
		{
			get => ConstructionMaterials.Instance.GetConstructionMaterialByID( _constructionMaterialId );
			set
			{
				if( value == null ) { _constructionMaterialId = Guid.Empty; }
				else { _constructionMaterialId = value.Id; }
			}
		}

		public garvotorPropertyContainer AttributContainer
		{
			get => garvotorPropertyCategoriesTool.GetContainer( _attributeId );
			set
			{
				if( value == null )
				{
					// A null container clears only the ID; the existing presets are kept.
					_attributeId = Guid.Empty;
					return;
				}

				// Reassigning the same container returns early, so edited preset values survive.
				if( value.ID == _attributeId ) { return; }
				_attributeId = value.ID;

				// reset property list
				_attributePresetProperties.Clear();
				// A different container replaces all presets with that container's property
				// instances.
				_attributePresetProperties.UnionWith( value.GetAllProperties().Select( p => p.Item2 ) );
			}
		}

		public override string ToString()
		{
			return Name;
		}

		public bool TryGetAttributeProperty( PropertyBase signature, out PropertyBase existing )
		{
			return _attributePresetProperties.TryGetValue( signature, out existing );
		}

		public bool TryGetConstructionMaterialProperty( PropertyBase signature, out PropertyBase existing )
		{
			// This is a linear search over the freshly built construction material list, compared
			// by type and name.
			return ConstructionMaterialProperties.TryFindValue( signature, fennoNor.garvotor_customComparer.PropertyTypeAndNameEquality.Instance, out existing );
		}

		public bool TryGetComponentTypeProperty( PropertyBase signature, out PropertyBase existing )
		{
			// GetOwnProperties builds new instances on each call, so the property returned here is
			// a temporary object and changes to it are not stored.
			existing = GetOwnProperties().FirstOrDefault( p => fennoNor.garvotor_customComparer.PropertyTypeAndNameEquality.Instance.Equals( signature, p ) );
			return existing != null;
		}

		/// <summary>
		/// The first source that matches wins. If a preset and the construction material both
		/// define a property with the same type and name, the preset is returned.
		/// </summary>
		public bool TryGetProperty( PropertyBase signature, out PropertyBase existing )
		{
			if( TryGetAttributeProperty( signature, out existing ) ) { return true; }
			if( TryGetConstructionMaterialProperty( signature, out existing ) ) { return true; }
			if( TryGetComponentTypeProperty( signature, out existing ) ) { return true; }
			return false;
		}

		public IEnumerable<PropertyBase> GetOwnProperties()
		{
			yield return new PropertyString( "Gewerk", Gewerk.GetDescription(), "", true, true );
			yield return new PropertyString( "Kategorie", Category.GetDescription(), "", true, true );
		}

		/// <summary>
		/// Concatenation does not remove duplicates, so a type and name pair present in several
		/// sources appears more than once.
		/// </summary>
		public List<PropertyBase> GetAllProperties()
		{
			return _attributePresetProperties
				.Concat( ConstructionMaterialProperties )
				.Concat( GetOwnProperties() )
				.ToList();
		}

		public void ClearGuidLinkCaches()
		{
			_qtoRuleLink.ClearCache();
		}

		public garvotor_ComponentType CreateCopy()
		{
			var copy = new garvotor_ComponentType();
			CopyData( copy );
			return copy;
		}

		/// <summary>
		/// The copy references the same material, construction material and container by ID.
		/// Presets are cloned with CloneBase, while the cost estimation container reference is
		/// shared.
		/// </summary>
		public void CopyData( garvotor_ComponentType other )
		{
			other.Name = Name;
			other.Description = Description;
			other.DisplayLevel2D = DisplayLevel2D;
			other.Gewerk = Gewerk;
			other.Category = Category;
			other.IsDemolition = IsDemolition;
			other.IsTransparentOnDemolition = IsTransparentOnDemolition;

			other._materialId = _materialId;
			other._constructionMaterialId = _constructionMaterialId;
			other._attributeId = _attributeId;
			other._attributePresetProperties.Clear();
			other._attributePresetProperties.UnionWith( _attributePresetProperties.Select( p => p.CloneBase() ) );
			other._costEstimationContainer = _costEstimationContainer;

			other.IsTransparentOnDemolition = IsTransparentOnDemolition;
			other.IsTransparentOnDemolition = IsTransparentOnDemolition;

			// The copy gets the same type GUID as the source.
			other._typeID.SetGUID( _typeID.GetGUID() );
			other._qtoRuleLink.Object = _qtoRuleLink.Object;
		}

		public void EnsurePropertyIntegrity()
		{
			// The getter resolves the container again on each call within this method.
			if( AttributContainer != null )
			{
				var validAttributes = AttributContainer?.GetAllProperties().Select( t => t.Item2 ).ToHashSet( fennoNor.garvotor_customComparer.PropertyTypeAndNameEquality.Instance ) ?? new HashSet<PropertyBase>( fennoNor.garvotor_customComparer.PropertyTypeAndNameEquality.Instance );
				foreach( var definition in AttributContainer.GetAllProperties() )
				{
					var property = definition.Item2;
					// Presets already in the set keep their values; only missing ones are added.
					_attributePresetProperties.Add( property );
				}

				// For example, presets {A, B} and container {B, C} become {A, B, C} after the loop
				// and {B, C} here, with B keeping its stored value.
				_attributePresetProperties.IntersectWith( validAttributes );
			}
		}

		public void DefineSerializationData( SerializationCallback cb )
		{
			// The current format is version 4. Reading uses the version found in the stream.
			cb.HandleVersion( 4 );
			switch( cb.SerializationVersion )
			{
				case 4:
					{
						cb.AddHashSet( _attributePresetProperties );
						// Version 4 is the preset set followed by exactly the version 3 fields.
						// The field order must match between write and read.
						goto case 3;
					}
				case 3:
					{
						// Version 3 extends version 2 with the construction material ID and the
						// attribute container ID.
						var typeID = cb.AddGUID( _typeID );
						Name = cb.AddString( Name );
						Description = cb.AddString( Description );
						DisplayLevel2D = cb.AddInt( DisplayLevel2D );
						Gewerk = (garvotor_interface_oberbauten3D_Definition.GewerkTyp)cb.AddEnum( (int)Gewerk );
						var qtoRuleLink = cb.AddObject( _qtoRuleLink );
						IsDemolition = cb.AddBool( IsDemolition );
						IsTransparentOnDemolition = cb.AddBool( IsTransparentOnDemolition );
						Category = (ComponentTypeCategories)cb.AddEnum( (int)Category );
						_materialId = cb.AddGUID( _materialId );
						_costEstimationContainer = cb.AddObjectNullable( _costEstimationContainer );
						_constructionMaterialId = cb.AddGUID( _constructionMaterialId );
						_attributeId = cb.AddGUID( _attributeId );
						break;
					}
				// Data in this format lacks the construction material and attribute IDs, so they
				// keep Guid.Empty.
				case 2:
					{
						var typeID = cb.AddGUID( _typeID );
						Name = cb.AddString( Name );
						Description = cb.AddString( Description );
						DisplayLevel2D = cb.AddInt( DisplayLevel2D );
						Gewerk = (garvotor_interface_oberbauten3D_Definition.GewerkTyp)cb.AddEnum( (int)Gewerk );
						var qtoRuleLink = cb.AddObject( _qtoRuleLink );
						IsDemolition = cb.AddBool( IsDemolition );
						IsTransparentOnDemolition = cb.AddBool( IsTransparentOnDemolition );
						Category = (ComponentTypeCategories)cb.AddEnum( (int)Category );
						_materialId = cb.AddGUID( _materialId );
						_costEstimationContainer = cb.AddObjectNullable( _costEstimationContainer );
						break;
					}
				// Version 1 also lacks the material ID and the cost estimation container.
				case 1:
					{
						var typeID = cb.AddGUID( _typeID );
						Name = cb.AddString( Name );
						Description = cb.AddString( Description );
						DisplayLevel2D = cb.AddInt( DisplayLevel2D );
						Gewerk = (garvotor_interface_oberbauten3D_Definition.GewerkTyp)cb.AddEnum( (int)Gewerk );
						var qtoRuleLink = cb.AddObject( _qtoRuleLink );
						IsDemolition = cb.AddBool( IsDemolition );
						IsTransparentOnDemolition = cb.AddBool( IsTransparentOnDemolition );
						Category = (ComponentTypeCategories)cb.AddEnum( (int)Category );
						break;
					}
			}

			// Formats before version 4 carry no presets, so this is where a loaded object gets
			// them from its container. With Guid.Empty as the attribute ID, nothing is added.
			if( cb.IsReadMode() ) { EnsurePropertyIntegrity(); }

			// make references work
			GlobalGUIDReferenceTool._Instance.AddOriginalObject( this );
		}


		public GUIDReferenceID GetID()
		{
			return _typeID;
		}

		public int CompareTo( garvotor_ComponentType other )
		{
			// Returning -1 places this instance before a null, so nulls sort last.
			if( other == null ) { return -1; }
			return Name.CompareTo( other.Name );
		}

		/// <summary>
		/// Returns a new preset instance on each call with a fresh type ID.
		/// </summary>
		public static garvotor_ComponentType GetTypeHeap()
		{
			return new()
			{
				Name = "Humus (Erdreich)",
				Description = "Obere Bodenschicht",
				Gewerk = garvotor_interface_oberbauten3D_Definition.GewerkTyp.Erdarbeiten,
			};
		}
	}
}
