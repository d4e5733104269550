using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using ObreDex;
using solsaBex;
using solvino;
using solvino.zalroRia;
using lorlaZa;
using selneVo;
using telsaLor;
using caldero;
using galnono;
using Point = valtenia.VectorGeometry.Point;

namespace zalroRia;

/// <summary>
/// Provides a wrapper class holding volume or triangle group objects with adapted drawing behaviour.
/// </summary>
public sealed class VolumeObject3DStorageItem : INotifyPropertyChanged, InterfaceReferenceGUID, SerializationInterface, IEquatable<VolumeObject3DStorageItem>, IComparable<VolumeObject3DStorageItem>, garvotor_interface_drawable, garvotor_interface_bufferedDrawable, garvotor_interface_transformable, IGraphicDataSourceConnectedObject, ISingleVolumeObjectStorageItemProvider
{
	private Action<VolumeObject3DStorageItem, bool> _visibilityChanged;

	private PropertyChangedEventHandler _propertyChanged;
	
	private VolumeObject3D _volumeObject;

	private Dictionary<DependencyType, Guid> _dependencies;

	private HashSet<PropertyMetaInformation> _metaProperties;

	private GenericGuidLink<IVolumeObjectItemGroup> _group = new GenericGuidLink<IVolumeObjectItemGroup>();

	private DrawDataBuffer _localDrawDataBuffer;
	
	/// <summary>
	/// Creates a new container for a generic <see cref="VolumeObject3D"/> object.
	/// </summary>
	public VolumeObject3DStorageItem()
	{
		_volumeObject = null;
		_dependencies = new Dictionary<DependencyType, Guid>();
		_metaProperties = new HashSet<PropertyMetaInformation>(fennoNor.garvotor_customComparer.PropertyTypeAndNameEquality.Instance);
		_group = new GenericGuidLink<IVolumeObjectItemGroup>(null, true);
		InitializeNewDrawBuffer();
	}

	/// <summary>
	/// Initializes a new container with a given <see cref="VolumeObject3D"/> and optional visibility value.
	/// </summary>
	/// <param name="volumeObject">The volume object to contain.</param>
	/// <param name="isVisible">Optionally the initial visibility state.</param>
	public VolumeObject3DStorageItem(VolumeObject3D volumeObject, bool isVisible = false)
		: this()
	{

		if (volumeObject == null)
		{
			throw new ArgumentNullException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(22344));
		}
		this._volumeObject = volumeObject;
		IsVisible = isVisible;
	}

	/// <summary>
	/// Initializes a new container with a given <see cref="VolumeObject3D"/> and optional visibility value.
	/// </summary>
	/// <param name="volumeobject">The volume object to contain.</param>
	/// <param name="dependency">The identifier of some component that provides or usess the volume object.</param>
	/// <param name="isVisible">Optionally the initial visibility state.</param>
	public VolumeObject3DStorageItem(VolumeObject3D volumeobject, Guid dependency, DependencyType type, bool isVisible = false)
		: this(volumeobject, isVisible)
	{
		// This throws if the type is already present, though in a fresh instance the dictionary is
		// always empty.
		_dependencies.Add(type, dependency);
	}

	/// <summary>
	/// This event is fired when the <see cref="ParentVisibility"/> property values changes.
	/// </summary>
	/// <remarks>
	/// The visibility of the parent is only changed once when the associated visibility component is changed.
	/// It is not triggered for each element individually.
	/// </remarks>
	public event Action<VolumeObject3DStorageItem, bool> VisibilityChanged
	{
		add
		{
			// A lock-free subscription uses a compare-and-swap loop. The loop retries whenever
			// another thread changed the delegate between the read and the exchange, so no
			// concurrent add or remove is lost.
			Action<VolumeObject3DStorageItem, bool> observed = _visibilityChanged;
			Action<VolumeObject3DStorageItem, bool> expected;
			do
			{
				expected = observed;
				var updated = (Action<VolumeObject3DStorageItem, bool>)Delegate.Combine(expected, value);
				observed = Interlocked.CompareExchange(ref _visibilityChanged, updated, expected);
			}
			while (observed != expected);
		}
		remove
		{
			Action<VolumeObject3DStorageItem, bool> observed = _visibilityChanged;
			Action<VolumeObject3DStorageItem, bool> expected;
			do
			{
				expected = observed;
				var updated = (Action<VolumeObject3DStorageItem, bool>)Delegate.Remove(expected, value);
				observed = Interlocked.CompareExchange(ref _visibilityChanged, updated, expected);
			}
			while (observed != expected);
		}
	}
	
	public event PropertyChangedEventHandler PropertyChanged
	{
		// This uses the same compare-and-swap pattern as VisibilityChanged, to keep subscription
		// thread-safe without a lock.
		add
		{
			PropertyChangedEventHandler observed = _propertyChanged;
			PropertyChangedEventHandler expected;
			do
			{
				expected = observed;
				PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Combine(expected, value);
				observed = Interlocked.CompareExchange(ref _propertyChanged, updated, expected);
			}
			while (observed != expected);
		}
		remove
		{
			PropertyChangedEventHandler observed = _propertyChanged;
			PropertyChangedEventHandler expected;
			do
			{
				expected = observed;
				PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Remove(expected, value);
				observed = Interlocked.CompareExchange(ref _propertyChanged, updated, expected);
			}
			while (observed != expected);
		}
	}

	/// <summary>
	/// Gets the draw order priority of this item (normal).
	/// </summary>
	public DrawOrderPriorities RearrangePriority { get; }

	/// <summary>
	/// Gets the volume object contained in this structure.
	/// </summary>
	public VolumeObject3D VolumeObject3D
	{
		get
		{
			return _volumeObject;
		}
	}

	/// <summary>
	/// Gets the geometry data container associated with the contained <see cref="VolumeObject3D"/> instance.
	/// </summary>
	public TriangulationContainer Triangulation
	{
		get
		{
			return _volumeObject._Container;
		}
	}
	
	/// <summary>
	/// Gets if this object has any dependencies as from creation or import.
	/// </summary>
	public bool HasDependencies
	{
		get
		{
			return _dependencies.Count > 0;
		}
	}

	/// <summary>
	/// Gets a list of dependencies of this object as from creation or import.
	/// </summary>
	public IReadOnlyDictionary<DependencyType, Guid> Dependencies
	{
		get
		{
			return _dependencies;
		}
	}

	/// <summary>
	/// Gets or sets if this object should be displayed.
	/// </summary>
	public bool IsVisible
	{
		get
		{
			return _localDrawDataBuffer.GetOwnVisibilityFlag();
		}
		set
		{
			if (_localDrawDataBuffer.GetOwnVisibilityFlag() != value)
			{
				_localDrawDataBuffer.SetVisibility(value);
				NotifyPropertyChanged();
			}
		}
	}
	
	/// <summary>
	/// Gets or sets a value depending on other parent data sources.
	/// Only control when the local instance is visible (<see cref="IsVisible"/>) an then you need to
	/// check the visibility of all elements in the hierarchy.
	/// </summary>
	public bool ParentVisibility
	{
		get
		{
			return _localDrawDataBuffer.GetIsMainVisible();
		}
		set
		{
			if (_localDrawDataBuffer.GetIsMainVisible() != value)
			{
				_localDrawDataBuffer.SetMainVisibility(value);
				NotifyPropertyChanged();
				// The event passes the own visibility flag, not the new parent value, and fires
				// only when the parent flag actually changes.
				_visibilityChanged?.Invoke(this, IsVisible);
			}
		}
	}
	
	/// <summary>
	/// Gets if the visibility if both parent and local flags are true (read only).
	/// </summary>
	public bool EffectiveVisibility
	{
		get
		{
			// Both flags must be true. If the item is hidden locally, the parent flag is not even
			// consulted.
			if (IsVisible)
			{
				return ParentVisibility;
			}
			return false;
		}
	}

	/// <summary>
	/// Gets or sets the drawing priority. Lower priorities values are drawn AFTER higher priority values.
	/// </summary>
	public int DrawingPriority
	{
		get
		{
			return _localDrawDataBuffer.DrawingPriority;
		}
		set
		{
			if (value != _localDrawDataBuffer.DrawingPriority)
			{
				_localDrawDataBuffer.DrawingPriority = value;
				_localDrawDataBuffer.RedrawNextTime2D = true;
				// A priority change requires a redraw of this item and a resort of all buffered
				// objects in the module. Otherwise, the drawing order stays stale.
				global::lorlaZa.graphicDataSource.StandardDataSourceModule.SetBufferedObjectsDrawingPriorityChanged();
				NotifyPropertyChanged();
			}
		}
	}
	
	/// <summary>
	/// Gets or sets the group that this object belongs to.
	/// </summary>
	public IVolumeObjectItemGroup Group
	{
		get
		{
			return _group.Object;
		}
		set
		{
			// A non-null group equal to the current one is ignored. Assigning null always goes
			// through, even if the group is already empty.
			if (value != null && value.Equals(_group.Object))
			{
				return;
			}
			_group.Object = value;
		}
	}

	/// <summary>
	/// Gets or sets the freetag values to be kept with this volume object.
	/// </summary>
	public IReadOnlyList<string> FreeTagValues
	{
		get
		{
			return this.VolumeObject3D.FreeTagValues;
		}
		set
		{
			this.VolumeObject3D.FreeTagValues = value;
		}
	}

	/// <summary>
	/// Gets or sets an id of an object that was imported by some import data function
	/// so that it can be identified even when modifiying the object.
	/// </summary>
	public string ImportedId { get; set; }
	
	public DrawOrderNodeDisplayTypes NodeDisplayType
	{
		get
		{
			return DrawOrderNodeDisplayTypes.Both;
		}
	}

	/// <summary>
	/// Gets the draw order group of this object.
	/// </summary>
	public DrawOrderGroupTypes DrawOrderGroupKey
	{
		get
		{
			return DrawOrderGroupTypes.Volumenkoerper;
		}
	}

	/// <summary>
	/// Gets or sets the object name.
	/// </summary>
	public string Name
	{
		get
		{
			return _volumeObject._Name;
		}
		set
		{
			if (_volumeObject._Name != value)
			{
				// Null is stored as an empty string. Note that assigning null to an empty name
				// still raises the change notification, because null differs from the empty
				// string.
				_volumeObject._Name = value ?? string.Empty;
				NotifyPropertyChanged();
			}
		}
	}

	/// <summary>
	/// Gets or sets if this volume object shall be visualized in 2D.
	/// </summary>
	public bool Draw2D
	{
		get
		{
			return _volumeObject.FlagCalculateView2D;
		}
		set
		{
			if (_volumeObject.FlagCalculateView2D != value)
			{
				// The cached 2D view is dropped before the flag changes, so the next 2D draw
				// recomputes it with the new setting.
				_volumeObject.ObjectView2D = null;
				_localDrawDataBuffer.RedrawNextTime2D = true;
				_volumeObject.FlagCalculateView2D = value;
				NotifyPropertyChanged();
			}
		}
	}

	/// <summary>
	/// Gets the type of the volume object: open, closed, undefined, ...
	/// </summary>
	public volumeType VolumeType
	{
		get
		{
			return _volumeObject.myType;
		}
	}
	
	/// <summary>
	/// Gets the generic color of this object.
	/// </summary>
	public Color Color
	{
		get
		{
			return _volumeObject._Color;
		}
	}

	/// <summary>
	/// Gets or sets the material to use when drawing in 3D or Raytracing.
	/// </summary>
	public GARVOTORMaterial Material
	{
		get
		{
			return _volumeObject._Material;
		}
		set
		{
			if (_volumeObject._Material == value)
			{
				return;
			}
			// This redraw covers both views, because the material affects 3D and ray-traced output
			// as well as colours.
			_localDrawDataBuffer.Redraw();
			_volumeObject._Material = value;
			NotifyPropertyChanged();
		}
	}
	
	/// <summary>
	/// Gets or sets the filling state when drawing a 2D contour line view.
	/// </summary>
	public bool FillSurface2D
	{
		get
		{
			return _volumeObject.fillSurface2D;
		}
		set
		{
			if (_volumeObject.fillSurface2D != value)
			{
				_volumeObject.fillSurface2D = value;
				_localDrawDataBuffer.RedrawNextTime2D = true;
				// Filling changes the 2D geometry, so the cached 2D view is discarded, not just
				// redrawn.
				_volumeObject.ObjectView2D = null;
				NotifyPropertyChanged();
			}
		}
	}

	public GARVOTORStyle Style2D
	{
		get
		{
			return _volumeObject.Style;
		}
		set
		{
			if (_volumeObject.Style != value)
			{
				_volumeObject.Style = value;
				_localDrawDataBuffer.RedrawNextTime2D = true;
				NotifyPropertyChanged();
			}
		}
	}

	public garvotor_ComponentType ComponentType
	{
		get
		{
			return _volumeObject.ComponentType;
		}
		set
		{
			if (_volumeObject.ComponentType == value)
			{
				return;
			}
			_volumeObject.ComponentType = value;
			NotifyPropertyChanged();
		}
	}

	public Color OverrideColor
	{
		get
		{
			return _volumeObject._OverrideColor;
		}
		set
		{
			if (!(_volumeObject._OverrideColor == value))
			{
				_volumeObject._OverrideColor = value;
				_localDrawDataBuffer.Redraw();
				NotifyPropertyChanged();
			}
		}
	}

	public Color MaterialColor
	{
		get
		{
			return _volumeObject._Material._Farbe;
		}
	}

	/// <summary>
	/// Gets the volume of the volume object as sum over all tetrahedrons that define this volume.
	/// May be immediatelly calculated or take some time in case of complicated geometries over many tetrahedrons.
	/// </summary>
	public double Volume
	{
		get
		{
			return _volumeObject.CalculateVolumeIfNecessary();
		}
	}
	
	public bool IsClosed
	{
		get
		{
			return _volumeObject.volumeState == VolumeObject3D.closeStatus.closed;
		}
	}

	/// <summary>
	/// Gets a list of dynamic properties that are attached to the volume.
	/// </summary>
	public HashSet<PropertyBase> Properties
	{
		get
		{
			return _volumeObject.Properties.Get().ListOfProperties;
		}
	}

	/// <summary>
	/// Gets a list of dynamic properties that are attached to the volume dynamically.
	/// </summary>
	public HashSet<PropertyMetaInformation> MetaProperties
	{
		get
		{
			return _metaProperties;
		}
	}
	
	public IEnumerable<PropertyBase> AllProperties
	{
		get
		{
			// Meta properties come first, then those of the component type (or none if it is
			// null), then the attached ones. Duplicates across the three sets are not removed.
			return _metaProperties.Concat(
				ComponentType?.GetAllProperties() ?? new List<PropertyBase>()).Concat(
				Properties);
		}
	}

	/// <summary>
	/// Gets the instance's unique guid identification number.
	/// </summary>
	public Guid Guid
	{
		get
		{
			return _volumeObject.InternalReferenceID.GetGUID();
		}
	}
	
	/// <summary>
	/// Gets the number of properties of this instance.
	/// </summary>
	public int PropertyCount
	{
		get
		{
			return this.Properties.Count;
		}
	}
	
	/// <summary>
	/// Gets the total number of triangles that the volume is constructed of.
	/// </summary>
	public int TriangleCount
	{
		get
		{
			return this._volumeObject._Container.Groups.Groups.Sum((TriangleGroup g) => g.Count);
		}
	}

	/// <summary>
	/// Gets the number of points in this volume.
	/// </summary>
	public int PointCount
	{
		get
		{
			return this._volumeObject._Container.PointList.Count;
		}
	}

	/// <summary>
	/// Gets all points that build up this volume object.
	/// </summary>
	public IEnumerable<Point> Points => _volumeObject._Container.PointList.Cast<Point>();

	/// <summary>
	/// Gets if this object was deleted from the system.
	/// This may only be checked for addressing forward into a <see cref="Deleted"/> object but not to test if an object was deleted.
	/// In this case, one shall use the bool result of <see cref="Delete"/>.
	/// </summary>
	public bool Deleted
	{
		get
		{
			return _volumeObject == null;
		}
	}

	/// <summary>
	/// Gets the transparency value associated with the volume object.
	/// </summary>
	public int Transparency
	{
		get
		{
			return _volumeObject._Material._Transparenz;
		}
	}
	
	/// <summary>
	/// Gets the 3D length of the length representation of an extended triangulation, or null if there is none.
	/// </summary>
	public double? Length
	{
		get
		{
			TriangulationContainerExtended triangulationContainerExtended = Triangulation as TriangulationContainerExtended;
			if (triangulationContainerExtended == null)
			{
				return null;
			}
			if (triangulationContainerExtended.LengthRepresentation == null)
			{
				return null;
			}
			return triangulationContainerExtended.LengthRepresentation.GetLength3D();
		}
	}
	
	/// <summary>
	/// initializes a new DrawDataBuffer object replacing the old one if existent.
	/// </summary>
	public void InitializeNewDrawBuffer()
	{
		// If there is no previous buffer, both visibility flags start as true and the priority as
		// 0. An existing buffer's priority and flags are carried over, so reinitializing never
		// changes what the user sees.
		int priority = 0;
		bool flag = true;
		bool flag2 = true;
		if (_localDrawDataBuffer != null)
		{
			priority = _localDrawDataBuffer.DrawingPriority;
			flag = _localDrawDataBuffer.GetOwnVisibilityFlag();
			flag2 = _localDrawDataBuffer.GetIsMainVisible();
			// The old buffer is removed before the replacement is created, so only one buffer per
			// item is ever attached to the graphic module.
			_localDrawDataBuffer.Remove();
		}
		_localDrawDataBuffer = new DrawDataBuffer
		{
			CurrentObjectNode = null,
			DrawingPriority = priority
		};
		_localDrawDataBuffer.OwnGL2D.ModuleGraphic = lorlaZa.graphicDataSource.StandardDataSourceModule;
		_localDrawDataBuffer.OwnGL3D.ModuleGraphic = lorlaZa.graphicDataSource.StandardDataSourceModule;
		// The parent flag is restored before the own flag, matching the order in which they were
		// read.
		_localDrawDataBuffer.SetMainVisibility(flag2);
		_localDrawDataBuffer.SetVisibility(flag);
		// Redrawing is requested, but the buffer is marked as not yet permitted by project
		// management, so the actual draw waits until the project allows it.
		_localDrawDataBuffer.RedrawAllowedByProjectManagement = false;
		_localDrawDataBuffer.Redraw();
	}

	/// <summary>
	/// Fires the <see cref="PropertyChanged"/> event, if any event handlers are attached.
	/// </summary>
	/// <param name="propertyName">The name of the property for which to fire the event.</param>
	private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
	{
		// Handlers are marshalled to the main form's thread, since bound controls may listen. The
		// property name is captured at call time via CallerMemberName.
		global::fennoNor.garvotor_common.Threading.TryInvokeOnMainForm(
			() => _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)));
	}

	/// <summary>
	/// Adds the given property to the volume's edged properties.
	/// </summary>
	/// <param name="prop">The property to add to this instance.</param>
	/// <returns>A logical value if a property of exactly this type and value has not already existed,
	/// i.e. the property was actually added.</returns>
	public bool AddProperty(PropertyBase prop)
	{
		if (prop == null) {
			throw new ArgumentNullException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21985));
		}
		// Meta properties live in their own set, and this guard keeps them from being mixed into
		// the attached properties.
		if (prop is PropertyMetaInformation) {
			throw new ArgumentException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21994));
		}
		// The containment check makes the return value reflect whether the property is new. The
		// change notification is raised only when something was added.
		if (this.Properties.Contains(prop))
		{
			return false;
		}
		var b  = this.Properties.Add(prop);
		NotifyPropertyChanged();
		return true;
	}

	/// <summary>
	/// Removes the given property or all correspoonding query results to a predicate to this volume's edged properties.
	/// </summary>
	/// <param name="predicate">The property predicate or restriction to match and remove.</param>
	/// <returns>The number of properties that have actually been removed.</returns>
	public int RemoveProperty(Predicate<PropertyBase> predicate)
	{
		// Unlike AddProperty, removal raises no change notification.
		return this.Properties.RemoveWhere(predicate);
	}

	/// <summary>
	/// Removes the given property to this volume's edged properties.
	/// </summary>
	/// <param name="prop">The property to remove.</param>
	/// <returns>A logical value if the property has beend actually removed.</returns>
	public bool RemoveProperty(PropertyBase prop)
	{
		return this.Properties.Remove(prop);
	}

	/// <summary>
	/// Attempts to get a property by a given example value.
	/// The property returned must not have the same instance reference than the example value.
	/// </summary>
	/// <param name="propExample">An example or substitution used for matching.</param>
	/// <param name="result">The target property to match.</param>
	/// <returns>A logical value indicating if a match has been found.</returns>
	/// <exception cref="ArgumentNullException">The example may not be null</exception>
	public bool TryGetProperty(PropertyBase propExample, out PropertyBase result)
	{
		result = null;
		if (propExample == null) {
			throw new ArgumentNullException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(22104));
		}
		// Meta property lookups go to the meta set, whose comparer matches by type and name. All
		// other properties are looked up in the attached set using its own equality.
		var b = propExample as PropertyMetaInformation;
		if (b != null)
		{
			if (this.MetaProperties.TryGetValue(b, out var result2))
			{
				result = result2;
				return true;
			}
			return false;
		}
		return this.Properties.TryGetValue(propExample, out result);
	}
	
	/// <summary>
	/// Adds the given property to the volume's meta properties.
	/// </summary>
	/// <param name="prop">The property to add to this instance.</param>
	/// <returns>A logical value if a property of exactly this type and value has not already existed,
	/// i.e. the property was actually added.</returns>
	public bool AddMetaProperty(PropertyMetaInformation prop)
	{
		if (prop == null) {
			throw new ArgumentNullException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21985));
		}
		// This uses the type-and-name comparer, so a second meta property of the same type and
		// name is rejected even if its value differs.
		return this._metaProperties.Add(prop);
	}

	/// <summary>
	/// Removes the given property to this volume's meta properties.
	/// </summary>
	/// <param name="prop">The property to remove.</param>
	/// <returns>A logical value if the property has beend actually removed.</returns>
	public bool RemoveMetaProperty(PropertyMetaInformation prop)
	{
		if (prop == null) {
			throw new ArgumentNullException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(21985));
		}
		return this._metaProperties.Remove(prop);
	}
	
	/// <summary>
	/// Deletes this object from the application and invalidates this instance by setting <see cref="VolumeObject3D"/> to null.
	/// </summary>
	/// <returns>A logical value indicating whether deleting was possible.</returns>
	public bool Delete()
	{
		if (_volumeObject == null)
		{
			return false;
		}
		// The item is invalidated only after the global reference tool accepts the deletion. If
		// the tool refuses, the item stays fully usable and false is returned.
		if (GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(Guid))
		{
			_localDrawDataBuffer.Remove();
			_volumeObject = null;
			return true;
		}
		return false;
	}

	public VolumeObject3DStorageItem Clone()
	{
		// The clone gets a new volume object and therefore a new identity, copying the display
		// settings. The override colour, dependencies, meta properties, group, drawing priority
		// and imported id are not copied.
		VolumeObject3DStorageItem volumeObject3DStorageItem = new(new VolumeObject3D
		{
			_Material = VolumeObject3D._Material,
			ComponentType = VolumeObject3D.ComponentType,
			fillSurface2D = VolumeObject3D.fillSurface2D,
			Style = VolumeObject3D.Style,
			_Name = VolumeObject3D._Name,
			FlagCalculateView2D = VolumeObject3D.FlagCalculateView2D
		})
		{
			IsVisible = IsVisible
		};
		volumeObject3DStorageItem.Triangulation.CopyData(Triangulation);
		// For extended containers, the copied container is wrapped as extended, and the length
		// representation is deep-copied only if it has points.
		if (VolumeObject3D._Container is TriangulationContainerExtended triangulationContainerExtended)
		{
			TriangulationContainerExtended triangulationContainerExtended2 = TriangulationContainerExtended.FromContainer(volumeObject3DStorageItem.VolumeObject3D._Container);
			if (triangulationContainerExtended.LengthRepresentation != null && triangulationContainerExtended.LengthRepresentation.PL.Count > 0)
			{
				triangulationContainerExtended2.SetLengthRepresentation(triangulationContainerExtended.LengthRepresentation.CreateCopy().PL);
			}
			volumeObject3DStorageItem.VolumeObject3D._Container = triangulationContainerExtended2;
		}
		// Attached properties are cloned individually, so edits on the copy do not affect the
		// original's properties.
		volumeObject3DStorageItem.Properties.UnionWith(Properties.Select((PropertyBase p) => p.CloneBase()));
		// This forces the volume to be computed once, so the clone reports a ready value.
		double d = volumeObject3DStorageItem.VolumeObject3D.CalculateVolumeIfNecessary();
		return volumeObject3DStorageItem;
	}
	
	/// <summary>
	/// Registers this objet locally in the guid referente tool to identify it by an object reference over a guid.
	/// </summary>
	/// <remarks>
	/// The internal volume object must not be deleted when calling this function.
	/// </remarks>
	/// <exception cref="InvalidOperationException">The volume object must exist.</exception>
	public void RegisterInternal()
	{
		if (_volumeObject == null)
		{
			throw new InvalidOperationException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(22127));
		}
		GlobalGUIDReferenceTool._Instance.AddOriginalObject(Guid, _volumeObject);
	}

	/// <summary>
	/// Deregisters this object from the guid referente tool.
	/// </summary>
	/// <exception cref="InvalidOperationException">The volume object must exist.</exception>
	public void DeregisterInternal()
	{
		if (_volumeObject == null)
		{
			throw new InvalidOperationException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(22127));
		}
		bool b = GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(Guid);
	}
	
	/// <summary>
	/// Provides an optional way to define dependencies between a volume object a more or less
	/// defined component or object source such as a project file or a component definition.
	/// </summary>
	/// <param name="type">The type of the dependency.</param>
	/// <param name="guid">The guid identification number of this dependency as a generic object.</param>
	/// <returns>A logical value indicating if this dependency did not already exist.</returns>
	public bool AddDependency(DependencyType type, Guid guid)
	{
		// Each dependency type can hold only one guid. A second add for the same type keeps the
		// first guid and returns false.
		if (_dependencies.ContainsKey(type))
		{
			return false;
		}
		_dependencies.Add(type, guid);
		return true;
	}
	
	/// <summary>
	/// Gets this object because it is already a storage item.
	/// </summary>
	/// <returns>This instance.</returns>
	public VolumeObject3DStorageItem GetStorageItem()
	{
		return this;
	}
	
	public void TransformProject(transformationDefinitionBase transformation)
	{
		((garvotor_interface_transformable)this.VolumeObject3D).TransformProject(transformation);
		this.GetDrawDataBuffer().Redraw();
	}

	/// <summary>
	/// Transforms the volume object by a given transformation approach.
	/// </summary>
	/// <param name="transformation">The transformation method to apply.</param>
	public void Transform(transformationDefinitionBase transformation)
	{
		if (transformation == null) {
			throw new ArgumentNullException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(22196));
		}
		_volumeObject.Transform(transformation);
		this.GetDrawDataBuffer().Redraw();
	}
	
	/// <summary>
	/// Gets the object reference identifier of the underlying underlying volume object.
	/// </summary>
	/// <returns>An uniqe object reference identifier.</returns>
	public GUIDReferenceID GetID()
	{
		return _volumeObject.InternalReferenceID;
	}

	/// <summary>
	/// Defines serialization objects in order to enable this type,
	/// e.g. important when serializing to xml, json, etc.
	/// </summary>
	/// <param name="cb">The callback container in which to construct the data information.</param>
	public void DefineSerializationData(SerializationCallback cb)
	{
		// Serialization is versioned: the current writer emits version 5, and the switch falls
		// through so that each newer version adds its fields in front of those of the next older
		// one. Version 5 stores the imported id and then continues with the version 4 layout.
		cb.HandleVersion(5);
		switch (cb.SerializationVersion)
		{
		case 5:
		{
			this.ImportedId = cb.AddString(this.ImportedId);
			goto case 4;
		}
		// Version 4 stores the group link, the volume object, the own visibility flag and the
		// drawing priority, in that order. The read and write branches must touch the fields in
		// the same sequence, or a stream becomes unreadable.
		case 4:
			{
				var groupLink = 
					cb.AddObjectNullable(_group);
				_volumeObject = cb.AddObjectNullable(_volumeObject);
				var visibleState = false;
				var drawOrder = 0;
				// In read mode, the locals are filled from the stream and then pushed into the
				// draw buffer. In write mode, they are first loaded from the buffer and then
				// written. The parent visibility flag is never persisted.
				if (cb.IsReadMode()) {
					cb.AddBool(ref visibleState);
					cb.AddInt(ref drawOrder);
					
					_localDrawDataBuffer.SetVisibility(visibleState);
					_localDrawDataBuffer.DrawingPriority = drawOrder;
				} else {
					visibleState = _localDrawDataBuffer.GetOwnVisibilityFlag();
					drawOrder = _localDrawDataBuffer.DrawingPriority;
					cb.AddBool(ref visibleState);
					cb.AddInt(ref drawOrder);	
				}
				break;
			}
		// Version 3 has the same layout as version 4 but without the drawing priority. Reading a
		// version 3 stream therefore leaves the priority at whatever the current buffer holds.
		case 3:
		{
			var groupLink = 
				cb.AddObjectNullable(_group);
			_volumeObject = cb.AddObjectNullable(_volumeObject);
			var visibleState = false;
			if (cb.IsReadMode()) {
				cb.AddBool(ref visibleState);
				_localDrawDataBuffer.SetVisibility(visibleState);
			} else {
				visibleState = _localDrawDataBuffer.GetOwnVisibilityFlag();
				cb.AddBool(ref visibleState);
			}
			break;
		}
		// Version 2 has no group link, so on reading, the group keeps the link set up by the
		// constructor.
		case 2:
			_volumeObject = cb.AddObjectNullable(_volumeObject);
			var visibleState2 = false;
			if (cb.IsReadMode()) {
				cb.AddBool(ref visibleState2);
				_localDrawDataBuffer.SetVisibility(visibleState2);
			} else {
				visibleState2 = _localDrawDataBuffer.GetOwnVisibilityFlag();
				cb.AddBool(ref visibleState2);
			}
			break;
		// Version 1 always replaces the contained object with a fresh instance before the callback
		// fills it. The object was non-nullable in that format.
		case 1:
			_volumeObject = new VolumeObject3D();
			var o =
				cb.AddObject(_volumeObject);
			var visibleState1 = false;
			if (cb.IsReadMode())
			{
				cb.AddBool(ref visibleState1);
				_localDrawDataBuffer.SetVisibility(visibleState1);
			}
			else
			{
				visibleState1 = _localDrawDataBuffer.GetOwnVisibilityFlag();
				cb.AddBool(ref visibleState1);
			}
			break;
		}
	}
	
	/// <inheritdoc/>
	public int CompareTo(VolumeObject3DStorageItem other)
	{
		// Ordering is by name only, so items with equal names compare as 0 even when their guids
		// differ.
		return this.Name.CompareTo(other.Name);
	}

	/// <inheritdoc/>
	public bool Equals(VolumeObject3DStorageItem other)
	{
		// Comparing a deleted item always throws, rather than returning false. This also applies
		// to the Equals(object) override and to GetHashCode, which dereferences the wrapped
		// object.
		if (this.Deleted || other.Deleted)
		{
			throw new InvalidOperationException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(22225));
		}
		// Equality requires both the reference guid and the name to match. Two items wrapping the
		// same registered object therefore differ while their names differ, and an item's hash
		// changes if its name is renamed while it sits in a hashed collection.
		Guid gUID = this._volumeObject.InternalReferenceID.GetGUID();
		Guid gUID2 = other._volumeObject.InternalReferenceID.GetGUID();
		if (gUID.Equals(gUID2))
		{
			return this.Name.Equals(other.Name);
		}
		return false;
	}

	/// <inheritdoc/>
	public override string ToString()
	{
		return string.Format(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(22288), (object)this._volumeObject);
	}

	public override bool Equals(object obj)
	{
		// This delegates to the typed Equals with the argument as the receiver, so the deleted
		// check runs for both sides. A null or foreign object yields false.
		return (obj as VolumeObject3DStorageItem)?.Equals(this) ?? false;
	}
	
	public override int GetHashCode()
	{
		// The hash combines the same two values that Equals checks, keeping the hash consistent
		// with equality.
		return (_volumeObject.InternalReferenceID.GetGUID(), Name).GetHashCode();
	}

	/// <inheritdoc/>
	public bool drawObject(localDisplayList graphiclist)
	{
		return _volumeObject.drawObject(graphiclist);
	}

	/// <inheritdoc/>
	public DrawDataBuffer GetDrawDataBuffer()
	{
		return _localDrawDataBuffer;
	}

	/// <summary>
	/// Forces recalculating all data for given volume. Typically used if only the internal data has changed identically.
	/// </summary>
	public void Invalidate()
	{
		_localDrawDataBuffer.Redraw();
		// The closed state is reset to undefined before the forced recalculation, so the state is
		// derived anew from the current geometry.
		VolumeObject3D.volumeState = VolumeObject3D.closeStatus.undefined;
		double num = VolumeObject3D.CalculateAndSetVolume(true);
	}

	/// <summary>
	/// Gets the implicitely contained quantity to calculation rule, i.e. determining the base quantity and an associated qto rule description.
	/// </summary>
	public ComponentQtoRule GetQtoRule()
	{
		return this.ComponentType?.QTORule;
	}

	/// <summary>
	/// Gets an arbitrary, optional title for user display purposes.
	/// </summary>
	public string GetTitle()
	{
		return A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(22329);
	}

	/// <summary>
	/// Provides a caption for display purposes.
	/// </summary>
	public string GetCaption()
	{
		return this._volumeObject.ToString();
	}

	/// <summary>
	/// Gets the data node root, i.e. the volume data in the project.
	/// </summary>
	public solsaBex.isl_interface_commonData_ObjectNode GetLayerRootNode()
	{
		return solsaBex.InterfaceProjectManagement.Instance.GetVolumeNode();
	}
	
	#region subclasses

	public enum DependencyType
	{
		None,
		Persistent,
		DefaultContainer,
		IndirectContainer,
		VolumeDefintionCompound,
		/// <summary>
		/// Other is pinned to the largest int value, so the values in between stay free for further
		/// types.
		/// </summary>
		Other = int.MaxValue
	}

	public abstract class PropertyMetaInformation : PropertyBase
	{
		public override string TypeDisplayName => A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(92648);
		public abstract System.Type ValueType { get; }
		public abstract bool UserVisible { get; }
		public abstract System.Collections.IComparer ObjectComparer { get; protected set; }
		public PropertyMetaInformation(string name, string comment, bool isFix = false) : base(name, comment, true, isFix) {}
		public abstract PropertyMetaInformation CloneMeta();
		/// <inheritdoc/>
		public sealed override void DefineSerializationData(SerializationCallback cb) {}
	}
	
	public class PropertyMetaInformation<T> : PropertyMetaInformation, 
		IComparable<PropertyMetaInformation<T>>,
		IEquatable<PropertyMetaInformation<T>>
	{
		protected PropertyMetaInformation(string name, string comment, bool isFix = false) : base(name, comment, isFix) {}
		
		public PropertyMetaInformation(string name, T value, bool userVisible = true, bool isFix = false, string comment = "") : base(name, comment, isFix)
		{
			if (name == null)
			{
				throw new ArgumentNullException(nameof(name));
			}
			this.Name = name;
			this.Value = value;
			this.UserVisible = userVisible;
		}
		
		public PropertyMetaInformation(string name, T value, IComparer<T> genericComparer, System.Collections.IComparer comparer, bool userVisible = true, 
			bool isFix = false, string comment = "") : this(name, value, userVisible, isFix, comment) 
		{
			this.GenericComparer = genericComparer ?? throw new ArgumentNullException(nameof(genericComparer));
			this.ObjectComparer = comparer ?? throw new ArgumentNullException(nameof(comparer));
		}

		public override System.Type ValueType => typeof(T);
		
		public override bool UserVisible { get; }
		public override System.Collections.IComparer ObjectComparer { get; protected set; }
		public virtual IComparer<T> GenericComparer { get; protected set; }

		public virtual T Value { get; protected set; }

		public void SetComparison<TComparer>(TComparer comparer) where TComparer : System.Collections.IComparer, IComparer<T>
		{
			if (comparer == null)
			{
				throw new ArgumentNullException(nameof(comparer));
			}
			GenericComparer = comparer;
			ObjectComparer = comparer;
		}

		public override object GetValue() => Value;
		
		public override void SetValue(object obj)
		{
			// Fixed properties silently ignore writes. A value of the wrong type throws, but only
			// when the property is not fixed.
			if (this.IsFix)
				return;
			if (obj is T value)
			{
				Value = value;
				return;
			}
			throw new ArgumentException(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(68912));
		}
		public override PropertyMetaInformation CloneMeta() 
		{
			// Passing the comparers requires both to be non-null, yet only one needs to be set to
			// reach that branch. A half-configured property cannot be cloned this way.
			return(GenericComparer != null || ObjectComparer != null ?
				new PropertyMetaInformation<T>(Name, Value, GenericComparer, ObjectComparer, UserVisible, this.IsFix, this.Comment) :
				new PropertyMetaInformation<T>(Name, Value, UserVisible, this.IsFix, this.Comment));
		}

		public virtual int CompareTo(PropertyMetaInformation<T> other)
		{
			// The custom comparer is used only if both sides share an equal comparer. Otherwise,
			// the comparison falls back to the value's own IComparable, or throws.
			if (GenericComparer != null && GenericComparer.Equals(other.GenericComparer))
			{
				return this.GenericComparer.Compare(this.Value, other.Value);
			}
			if (this.Value is IComparable<T> baseComparison)
			{
				return baseComparison.CompareTo(other.Value);
			}
			throw new InvalidOperationException(this.ValueType.Name + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(92684) + typeof(IComparable<T>).Name + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(92725) + typeof(IComparer<T>).Name + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(92786));
		}

		public virtual bool Equals(PropertyMetaInformation<T> other)
		{
			if (other is null)
			{
				return false;
			}
			if (ReferenceEquals(other,this))
			{
				return true;
			}
			if (other.Name != this.Name)
			{
				return false;
			}
			// Equality ignores the value and matches by name and runtime type. The hash includes
			// the value, so equal instances with different values hash differently.
			return this.GetType() == other.GetType();
		}

		public override bool Equals(object obj)
		{
			return obj is PropertyMetaInformation<T> other && this.Equals(other);
		}
		
		public override int GetHashCode()
		{
			return (this.GetType(), this.Name, this.Value).GetHashCode();
		}
		
		public override string ToString()
		{
			return this.Value.ToString();
		}
		
		public override PropertyBase CloneBase() {
			return CloneMeta();
		}
	}

	public class PropertyMetaInformationBinding<TSource, TProperty> : PropertyMetaInformation<TProperty>,
		IEquatable<PropertyMetaInformationBinding<TSource, TProperty>> where TSource : class
	{
		protected readonly Func<TSource, TProperty> _get;
		protected readonly Action<TSource, TProperty> _set;
		protected readonly TSource _source;

		public PropertyMetaInformationBinding(string name, TSource source, Func<TSource, TProperty> get,
			Action<TSource, TProperty> set = null, bool userVisible = true, bool isFix = false, string comment = "") : base(name, comment, false)
		{
			_source = source ?? throw new ArgumentNullException(nameof(source));
			_get = get ?? throw new ArgumentNullException(nameof(get));
			_set = set;
			UserVisible = userVisible;
		}
		
		public PropertyMetaInformationBinding(string name, TSource source, IComparer<TProperty> genericComparer, System.Collections.IComparer comparer, 
			Func<TSource, TProperty> get, 
			Action<TSource,TProperty> set = null, bool userVisible = true, bool readOnly = false, string comment = "")
			: this(name, source, get, set, userVisible, readOnly, comment)
		{
			this.GenericComparer = genericComparer ?? throw new ArgumentNullException(nameof(genericComparer));
			this.ObjectComparer = comparer ?? throw new ArgumentNullException(nameof(comparer));
		}

		public override bool UserVisible { get; }
		public override TProperty Value 
		{ 
			get
			{
				// The value is always read live from the source through the getter, and never
				// cached.
				return _get(_source);
			} 
			protected set
			{
				SetValue(value);
			}
		}
		
		public override bool IsFix
		{
			get
			{
				// A binding counts as fixed exactly when no setter was supplied, regardless of the
				// isFix argument.
				return _set == null;
			}
		}

		public override object GetValue()
		{
			return _get(_source);
		}

		public override void SetValue(object obj)
		{
			if (_set != null && !this.IsFix && obj is TProperty value)
			{
				_set(_source, value);
			}
		}
		
		public override PropertyMetaInformation CloneMeta()
		{
			return new PropertyMetaInformationBinding<TSource, TProperty>(Name, _source, _get, _set, UserVisible, this.IsFix, this.Comment);
		}

		public bool Equals(PropertyMetaInformationBinding<TSource, TProperty> other)
		{
			if (other is null)
			{
				return false;
			}
			if (ReferenceEquals(other,this))
			{
				return true;
			}
			// Equality requires the same name, the same delegate instances and the same source
			// reference.
			return (Name, this._get, this._set, this._source) ==
			       (other.Name, other._get, other._set, other._source);
		}
		
		public override bool Equals(object obj)
		{
			return obj is PropertyMetaInformationBinding<TSource, TProperty> other && this.Equals(other);
		}
		
		/// <summary>
		/// This routes typed comparison through the binding-specific equality, so a plain meta
		/// property never equals a binding.
		/// </summary>
		public override bool Equals(PropertyMetaInformation<TProperty> other) => this.Equals((object) other);

		public override int GetHashCode()
		{
			return (Name, this._get, this._set, this._source).GetHashCode();
		}

		public override selneVo.PropertyBase CloneBase() {
			return CloneMeta();
		}
	}
	
	#endregion
}
