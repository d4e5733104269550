/*
 * Builds the tree-list rows for partial invoices and their construction areas, and links each
 * row's columns to properties by reflection. InvoiceCollectionNode creates one InvoiceNode for
 * each invoice in the NegativeModel. Each InvoiceNode creates an AreaNode for each of its areas,
 * and each AreaNode appends its own tree node together with tag and polygon child collections.
 * Button actions reach Execute, which dispatches to Add or Remove. These update the tree nodes and
 * the model objects together, and they request a 2D redraw where area color, visibility or
 * membership changes. Read-only flags come from the model objects and block edits by throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using lorlaZa;
using selneVo;
using caldero;
using fennoNor.Extensions.Generic;
using fennoNor.Reflection;

namespace lorsaTra.easyBAP.NegativeCut
{
	public partial class xctrlManageConstructionProgress : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Event handler that discards the cached draw data of every area in every invoice, then
		/// clears TGL and redraws everything, so the next drawing cannot reuse stale buffers.
		/// </summary>
		private void ack(object? s, EventArgs e)
		{
			foreach (AreaNode area in _invoices.Invoices.SelectMany(i => i.AreaList))
			{
				area.Area.RemoveDrawDataBuffer();
			}
			
			_localGraphics1.TGL.Clear();
			_localGraphics1.RedrawAll();
		}

		/// <summary>
		/// Header styling shared by the invoice rows and the invoice collection row.
		/// </summary>
		private static class Common
		{
			public static void AsHeaderAppearance(AppearanceObject appearance)
			{
				// The new Font keeps the family and size of the current font, and its style
				// becomes Bold.
				appearance.Font = new Font(appearance.Font, FontStyle.Bold);
				appearance.BackColor = Color.LightGray;
				appearance.ForeColor = Color.Black;
			}
		}

		/// <summary>
		/// A serializable set of property definitions whose values are cleared, stored under the
		/// EXTENSION suffix.
		/// </summary>
		private sealed class PropertyPreset : SerializationInterface
		{
			private readonly HashSet<PropertyBase> _properties;

			public const string EXTENSION = ".PP";

			public PropertyPreset()
			{
				_properties = new HashSet<PropertyBase>();
			}
			
			public PropertyPreset(IEnumerable<PropertyBase> properties) : this()
			{
				// Each incoming property is cloned and its value set to null before it is stored,
				// so the preset keeps definitions without the source values.
				List<PropertyBase> list = properties.Select(p => p.CloneBase()).YieldForEach(p => p.SetValue(null)).ToList();
				_properties.UnionWith(list);
			}
			
			public IReadOnlyList<PropertyBase> DefaultProperties
			{
				get
				{
					// Every read clones the stored properties again and nulls their values, so
					// callers receive new objects rather than the set's own members.
					return _properties.Select(p => p.CloneBase()).YieldForEach(p => p.SetValue(null)).AsReadOnly();
				}
			}
			
			public int Count => _properties.Count;

			public void DefineSerializationData(SerializationCallback cb)
			{
				// The property set is written or read only when the callback's version is 1.
				cb.HandleVersion(1);
				if (cb.SerializationVersion == 1)
				{
					cb.AddHashSet(_properties);
				}
			}
		}

		/// <summary>
		/// Row base class: a subclass maps each ColumnTags value to one of its property names, and
		/// the constructor resolves reflection getters and setters for those names once, so cell
		/// access is a dictionary lookup.
		/// </summary>
		private abstract class BaseUnboundRecord : IUnboundRecord
		{
			private readonly IReadOnlyDictionary<ColumnTags, Action<object, object>> _setters;
			private readonly IReadOnlyDictionary<ColumnTags, Func<object, object>> _getters;
			
			private readonly IReadOnlyDictionary<ColumnTags, string> _columnToPropertyName;
			private readonly IReadOnlyDictionary<string, ColumnTags> _propertyNameToColumn;

			protected abstract Dictionary<ColumnTags, string> GetColumnMappings();

			public BaseUnboundRecord()
			{
				// GetColumnMappings runs inside the base constructor, before the derived
				// constructor body, so overrides must build their mapping without relying on
				// derived fields.
				var mappings = GetColumnMappings();

				_columnToPropertyName = new ReadOnlyDictionary<ColumnTags, string>(mappings);

				var n2cMapping = new Dictionary<string, ColumnTags>();

				// GetType returns the runtime subclass, so the reflectors resolve that subclass's
				// properties, such as AreaNode.Color.
				var thisType = GetType();
				
				var getters = new Dictionary<ColumnTags, Func<object, object>>();
				var setters = new Dictionary<ColumnTags, Action<object, object>>();
				
				foreach (var mapping in mappings)
				{
					// If two tags map to the same property name, the later entry wins in the
					// reverse lookup.
					n2cMapping[mapping.Value] = mapping.Key;
					
					getters[mapping.Key] = ReflectionCache.Default.GetPropertyReflectorRead(thisType, mapping.Value);
					setters[mapping.Key] = ReflectionCache.Default.GetPropertyReflectorWrite(thisType, mapping.Value);
				}
				
				_getters = new ReadOnlyDictionary<ColumnTags, Func<object, object>>(getters);
				_setters = new ReadOnlyDictionary<ColumnTags, Action<object, object>>(setters);
				
				_propertyNameToColumn = new Dictionary<string, ColumnTags>(n2cMapping);
			}

			public object this[ColumnTags tag]
			{
				// The indexer throws for an unmapped tag; SupportsColumnGet tells callers whether
				// a tag is safe to read.
				get => _getters[tag](this);
				set => _setters[tag](this, value);
			}

			public virtual RepositoryItem? GetCustomRepositoryItemForEditing(ColumnTags tag)
			{
				return null;
			}

			public virtual RepositoryItem? GetCustomRepositoryItemForDisplay(ColumnTags tag)
			{
				return null;
			}

			public bool SupportsColumnGet(ColumnTags tag)
			{
				return _getters.ContainsKey(tag);
			}

			public virtual bool SupportsColumnSet(ColumnTags tag)
			{
				// A tag whose stored setter is null counts as not settable, in the same way as an
				// unmapped tag.
				return _setters.TryGetValue(tag, out var setter) && setter != null;
			}

			public object?[] GetColumnValues()
			{
				// Returns one entry per ColumnTags member in enum order, with null for members
				// that have no mapping (for example Undefined).
				return Enum.GetValues(typeof(ColumnTags)).Cast<ColumnTags>().Select(t => SupportsColumnGet(t) ? this[t] : null).ToArray();
			}

			public ColumnTags GetColumnTag(string propertyName)
			{
				// An unknown property name yields ColumnTags.Undefined instead of throwing.
				return _propertyNameToColumn.TryGetValue(propertyName, out ColumnTags propertyTag) ? propertyTag : ColumnTags.Undefined;
			}

			public string? GetPropertyName(ColumnTags tag)
			{
				return _columnToPropertyName.TryGetValue(tag, out string propertyValue) ? propertyValue : null;
			}
		}

		/// <summary>
		/// Wraps an arbitrary value as a removable tree row; the read-only, cell and button states
		/// are all computed on demand by the supplied callbacks.
		/// </summary>
		private class HierarchyValue<T> : IEditableHierarchyNode
		{
			private readonly Func<T, bool> _remove;
			private readonly Func<bool> _getReadonly;
			private readonly Func<ColumnTags, bool> _getCellDisabled;
			private readonly Func<ButtonFunctionalities, bool> _getButtonDisabled;

			public HierarchyValue(T value, Func<T, bool> remove, Func<bool> getReadonly, Func<ColumnTags, bool> getCellDisabled, Func<ButtonFunctionalities, bool> getButtonDisabled)
			{
				Value = value;
				
				_remove = remove;

				_getReadonly = getReadonly;
				_getCellDisabled = getCellDisabled;
				_getButtonDisabled = getButtonDisabled;
			}

			public T Value { get; }
			public ButtonFunctionalities Functionalities => ButtonFunctionalities.Remove;

			public bool Readonly => _getReadonly();
			
			public void Remove(TreeListNode current)
			{
				if (Readonly)
				{
					throw new InvalidOperationException("The Element is not editable.");
				}
				
				// The tree node is removed only when the remove callback reports success, so the
				// tree and the underlying collection stay in step.
				if (_remove(Value))
				{
					current.Remove();
				}
			}
			
			public void Execute(TreeListNode current, ButtonFunctionalities func) {
				if (func == ButtonFunctionalities.Remove)
				{
					Remove(current);
				}
			}
			
			public void CustomAppearance(AppearanceObject appearance) {}
			
			public bool IsCellDisabled(ColumnTags tag)
			{
				return _getCellDisabled(tag);
			}

			public bool IsButtonDisabled(ButtonFunctionalities functionality)
			{
				return _getButtonDisabled(functionality);
			}
		}

		/// <summary>
		/// Row for one PartialInvoice; it owns the AreaNode rows created for the invoice's areas.
		/// </summary>
		private class InvoiceNode : BaseUnboundRecord, IEditableHierarchyNode
		{
			private readonly List<AreaNode> _areaList;

			public InvoiceNode(TreeListNode current, PartialInvoice invoice, InvoiceCollectionNode parent)
			{
				Invoice = invoice;
				_areaList = new List<AreaNode>();

				// The row object is attached as the node's tag, with no initial cell data; cell
				// values come from the indexer.
				TreeNode = current.TreeList.AppendNode(null, current, this);
				parent.Owner.UpdateNode(TreeNode);

				// Parent must be set before the loop, because Owner reads through Parent and each
				// AreaNode needs the owner.
				Parent = parent;

				foreach (ConstructionArea area in invoice.Areas)
				{
					AreaNode areaNode = new AreaNode(this, TreeNode, Owner, area);
					_areaList.Add(areaNode);
				}

				TreeNode.Expand(false);
			}
			
			public PartialInvoice Invoice { get; }
			
			public TreeListNode TreeNode { get; }

			public InvoiceCollectionNode Parent { get; }

			public string Name
			{
				get => Invoice.Name;
				set => Invoice.Name = value;
			}
			
			/// <summary>
			/// Fixed header texts shown in the invoice row's Secondary, Tertiary and Quaternary
			/// columns; they have only getters.
			/// </summary>
			public string ColorHeader => "Color";
			public string TriangulationVisibleHeader => "TriVisible";
			public string PropertiesHeader => "Properties";

			public xctrlManageConstructionProgress Owner => Parent.Owner;

			public IReadOnlyList<AreaNode> AreaList => _areaList.AsReadOnly();

			public ButtonFunctionalities Functionalities => ButtonFunctionalities.New;

			public bool Readonly => Invoice.Readonly;

			public bool IsCellDisabled(ColumnTags tag)
			{
				return Readonly;
			}

			public bool IsButtonDisabled(ButtonFunctionalities functionality)
			{
				return Readonly;
			}
			
			/// <summary>
			/// Appends a new empty area under the given tree node, adds it to the invoice, then
			/// expands the node and focuses the new row.
			/// </summary>
			public void Add(TreeListNode current)
			{
				var node = new AreaNode(this, current, Owner);
				Invoice.Add(node.Area);

				_areaList.Add(node);
				
				current.Expand(false);
				node.Focus();
			}

			/// <summary>
			/// Shared by the tag-based Add. addToModel is false when the area already belongs to
			/// the invoice.
			/// </summary>
			private void Add(ConstructionArea area, bool addToModel, bool focus)
			{
				if (Readonly)
				{
					throw new InvalidOperationException("The Element is not editable.");
				}

				var node = new AreaNode(this, TreeNode, Owner, area);
				
				_areaList.Add(node);

				if (addToModel)
				{
					Invoice.Add(area);
				}

				if (focus)
				{
					node.Focus();
				}
			}

			/// <summary>
			/// Creates one area from the given tags; each tag is recorded as completed on today's
			/// date with the time part dropped.
			/// </summary>
			public void Add(IEnumerable<ConstructionTagNode> tagNodes)
			{
				if (Readonly)
				{
					throw new InvalidOperationException("The Element is not editable.");
				}

				ConstructionArea area = new ConstructionArea();

				DateTime date = DateTime.Now.Date;
				Owner.UpdateDateEdits();
				
				foreach (ConstructionTagNode tagNode in tagNodes)
				{
					area.AddTag(new ConstructionAreaCompletedTag(tagNode.CompletedTag.Tag, date));
				}
				
				Add(area, true, true);
			}

			/// <summary>
			/// Returns false without touching the row list when the invoice does not contain the
			/// area; AreaNode.Remove relies on this result to decide whether to delete the tree
			/// node.
			/// </summary>
			public bool Remove(AreaNode area)
			{
				if (Readonly)
				{
					throw new InvalidOperationException("The Element is not editable.");
				}

				if (!Invoice.Remove(area.Area)) return false;

				_areaList.Remove(area);
				Owner.Redraw2D();
				return true;

			}
			
			public void Execute(TreeListNode current, ButtonFunctionalities func) {
				if (func == ButtonFunctionalities.New)
				{
					Add(current);
				}
			}

			public void CustomAppearance(AppearanceObject appearance)
			{
				Common.AsHeaderAppearance(appearance);
			}

			internal void Focus()
			{
				TreeNode.TreeList.FocusedNode = TreeNode;
			}

			/// <summary>
			/// Only Main edits data (the invoice name); the other columns show the header texts.
			/// </summary>
			protected override Dictionary<ColumnTags, string> GetColumnMappings()
			{
				return new Dictionary<ColumnTags, string>
				{
					[ColumnTags.Main] = nameof(Name),
					[ColumnTags.Secondary] = nameof(ColorHeader),
					[ColumnTags.Tertiary] = nameof(TriangulationVisibleHeader),
					[ColumnTags.Quaternary] = nameof(PropertiesHeader)
				};
			}
		}
		
		/// <summary>
		/// Root row holding every invoice of the model.
		/// </summary>
		private class InvoiceCollectionNode : IEditableHierarchyNode
		{
			private readonly List<InvoiceNode> _invoices;

			public InvoiceCollectionNode(xctrlManageConstructionProgress owner, TreeListNode treeNode, NegativeModel model)
			{
				Owner = owner;
				TreeNode = treeNode;

				Model = model;

				_invoices = new List<InvoiceNode>();
				// Existing invoices are only mirrored into the tree; they are not added to the
				// model again and not focused.
				foreach (PartialInvoice invoice in model.AllInvoices)
				{
					Add(invoice, false, false);
				}
			}

			public NegativeModel Model { get; }
			
			public xctrlManageConstructionProgress Owner { get; }
			
			public TreeListNode TreeNode { get; }
			
			public ButtonFunctionalities Functionalities => ButtonFunctionalities.None;

			public IReadOnlyList<InvoiceNode> Invoices => _invoices.AsReadOnly();

			/// <summary>
			/// Always false, so the root's cells and buttons are never disabled.
			/// </summary>
			public bool Readonly => false;

			public void CustomAppearance(AppearanceObject appearance)
			{
				Common.AsHeaderAppearance(appearance);
			}

			public bool IsCellDisabled(ColumnTags tag)
			{
				return Readonly;
			}

			public bool IsButtonDisabled(ButtonFunctionalities functionality)
			{
				return Readonly;
			}
			
			public void Execute(TreeListNode current, ButtonFunctionalities func)
			{
				if (func == ButtonFunctionalities.New)
				{
					Add(current);
				}
			}

			/// <summary>
			/// Creates a new invoice, shows it under the given tree node and adds it to the model.
			/// </summary>
			private void Add(TreeListNode current)
			{
				PartialInvoice invoice = new PartialInvoice();
				InvoiceNode node = new InvoiceNode(current, invoice, this);
				
				_invoices.Add(node);
				Model.Add(invoice);
				
				current.Expand(false);
			}
			
			private void Add(PartialInvoice invoice, bool addToModel, bool focus)
			{
				InvoiceNode node = new InvoiceNode(TreeNode, invoice, this);

				_invoices.Add(node);
				if (addToModel)
				{
					Model.Add(invoice);
				}

				if (focus)
				{
					node.Focus();
				}
			}

			/// <summary>
			/// The model seals and returns an invoice, which is added to the tree only (not to the
			/// model) and focused.
			/// </summary>
			public void SealCurrentInvoice()
			{
				PartialInvoice invoice = Model.SealCurrentInvoice();
				
				Add(invoice, false, true);
			}
		}

		/// <summary>
		/// Row for one ConstructionArea, with editable name, color, triangulation visibility and
		/// properties columns, plus tag and polygon child rows.
		/// </summary>
		private class AreaNode : BaseUnboundRecord, IEditableHierarchyNode, INotifyExpanded
		{
			private readonly xctrlManageConstructionProgress _owner;

			public AreaNode(InvoiceNode parent, TreeListNode current, xctrlManageConstructionProgress owner)
			{
				Area = new ConstructionArea();

				// The area's stored expansion state is captured here and applied after the child
				// collections are built.
				var expanded = Area.Expanded;
				
				_owner = owner;
				
				Parent = parent;

				// Starts with no cell data; values are read through the column mappings.
				TreeListNode = current.TreeList.AppendNode(Array.Empty<object>(), current, this);
				var _ = _owner.UpdateNode(TreeListNode);
				
				Tags = new ConstructionTagCollection(owner, this, TreeListNode);
				Polygons = new PolygonCollectionNode(owner, TreeListNode, this);

				TreeListNode.Expanded = expanded;
			}
			
			public AreaNode(InvoiceNode parent, TreeListNode current, xctrlManageConstructionProgress owner, ConstructionArea area)
			{
				Area = area;

				var expanded = area.Expanded;
				
				_owner = owner;
				
				Parent = parent;

				// The area name is passed as the initial cell value.
				TreeListNode = current.TreeList.AppendNode(new[] {Area.Name}, current, this);
				_ = _owner.UpdateNode(TreeListNode);
				
				Tags = new ConstructionTagCollection(owner, this, TreeListNode);
				Polygons = new PolygonCollectionNode(owner, TreeListNode, this);
				
				TreeListNode.Expanded = expanded;
			}
			
			public string Name
			{
				get => Area.Name;
				set => Area.Name = value;
			}

			public Color Color
			{
				get => Area.Color;
				set
				{
					// Assigning the same color returns early, so no redundant 2D redraw is
					// triggered.
					if (Area.Color == value) return;

					Area.Color = value;
					_owner.Redraw2D();
				}
			}

			public HashSet<PropertyBase> Properties => Area.Properties;
			
			public bool TriangulationVisible
			{
				get => Area.TriangulationVisible;
				set
				{
					if (Area.TriangulationVisible == value) return;
					
					Area.TriangulationVisible = value;
					_owner.Redraw2D();
				}
			}

			public TreeListNode TreeListNode { get; }

			public ConstructionTagCollection Tags { get; }
			
			public PolygonCollectionNode Polygons { get; }

			public InvoiceNode Parent { get; }
			
			public ConstructionArea Area { get; }

			public ButtonFunctionalities Functionalities => ButtonFunctionalities.Remove;
			
			public bool Readonly => Area.Readonly;

			/// <summary>
			/// Properties has only a getter, which the base check would report as not settable;
			/// Quaternary is forced to settable so its button editor can be used.
			/// </summary>
			public override bool SupportsColumnSet(ColumnTags tag)
			{
				return tag == ColumnTags.Quaternary || base.SupportsColumnSet(tag);
			}

			public void Focus()
			{
				TreeListNode.TreeList.FocusedNode = TreeListNode;
			}

			public bool IsCellDisabled(ColumnTags tag)
			{
				return Readonly;
			}

			public bool IsButtonDisabled(ButtonFunctionalities functionality)
			{
				return Readonly;
			}
			
			public void Remove(TreeListNode current)
			{
				if (Readonly)
				{
					throw new InvalidOperationException("The Element is not editable.");
				}
				
				if (Parent.Remove(this))
				{
					current.Remove();
				}
			}

			protected override Dictionary<ColumnTags, string> GetColumnMappings()
			{
				return new Dictionary<ColumnTags, string>
				{
					[ColumnTags.Main] = nameof(Name),
					[ColumnTags.Secondary] = nameof(Color),
					[ColumnTags.Tertiary] = nameof(TriangulationVisible),
					[ColumnTags.Quaternary] = nameof(Properties)
				};
			}
			
			/// <summary>
			/// Secondary uses a color editor, Tertiary a check box and Quaternary a properties
			/// button editor; Main uses the default editor.
			/// </summary>
			public override RepositoryItem? GetCustomRepositoryItemForEditing(ColumnTags tag)
			{
				switch (tag)
				{
					case ColumnTags.Secondary:
						return _owner.repositoryItemColorEdit;
					case ColumnTags.Tertiary:
						return _owner.repositoryItemCheckEdit;
					case ColumnTags.Quaternary:
						return _owner.repositoryItemButtonEditAreaProperties;
					default:
						return null;
				}
			}

			public override RepositoryItem? GetCustomRepositoryItemForDisplay(ColumnTags tag)
			{
				// Display uses the same items as editing, so the color and check box cells render
				// as their editors.
				return GetCustomRepositoryItemForEditing(tag);
			}

			public void Execute(TreeListNode current, ButtonFunctionalities func)
			{
				if (func == ButtonFunctionalities.Remove)
				{
					Remove(current);
				}
			}
			
			public void CustomAppearance(AppearanceObject appearance)
			{
				appearance.BackColor = Color.PaleGreen;
			}

			/// <summary>
			/// Writes the expansion state back to the area, where the constructors read it to
			/// restore the node.
			/// </summary>
			public void NotifyExpanded()
			{
				Area.Expanded = true;
			}

			public void NotifyCollapsed()
			{
				Area.Expanded = false;
			}
		}
	}
}
