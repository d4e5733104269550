/*
 * Hosts a DevExpress grid that lists volume object storage items, with their properties shown as
 * columns and editable in place. The constructor fills lookup tables that pick an editor by
 * property, by value type or per cell, and that supply sort comparers, tooltips and display
 * formats; designer setup then runs, and the free-tag popup editor is built last. After the
 * storage is wired up, its ItemAdded events flow into AddIfFilterValid, which appends the item to
 * the current list and the set of all items and turns each of its properties into a column.
 * ItemRemoving events go to OnItemRemoved. Combo box editors for styles, materials, component
 * types and groups follow the add and remove events of their sources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using lorsaTra.Basis.Filter.UI.PopUps;
using solvino;
using selneVo;
using ObreDex;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_customComparer;
using zalroRia;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.Behaviors.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace lorsaTra.Basis.Filter.UI;

public partial class xctrlVolumeObject3DFilterGrid : XtraUserControl
{
    // Field names of the grid's columns; columns of the mesh statistics are hidden by the virtual filter.
    public const string nameGUIDColumn = nameof(VolumeObject3DStorageItem.Guid);
    public const string nameNumEdgeColorsOnFaces = "NumEdgeColorsOnFaces";
    public const string nameNumEdgeColorsOnRegions = "NumEdgeColorsOnRegions";
    public const string nameNumFaceColors = "NumFaceColors";
    public const string nameNumFaces = "NumFaces";
    public const string nameNumPoints = "NumPoints";
    public const string nameNumRegions = "NumRegions";
    public const string nameNumUVLinesOnFaces = "NumUVLinesOnFaces";
    public const string nameNumUVLinesOnRegions = "NumUVLinesOnRegions";
    public const string nameUVLineColorsOnFaces = "UVLineColorsOnFaces";
    public const string nameUVLineColorsOnRegions = "UVLineColorsOnRegions";

    /// <summary>
    /// Backing delegate for the BatchStart event below; its add and remove accessors read and write
    /// this field.
    /// </summary>
    private EventHandler<EventArgs> EvComponentsLoaded;

    private EventHandler<BatchEndEventArgs> EvBatchEnd;

    private EventHandler<EventArgs> EvBatchSelection;

    /// <summary>
    /// Items currently shown by the grid; CurrentItems returns a copy of it.
    /// </summary>
    private IList<VolumeObject3DStorageItem> _dataSource;

    /// <summary>
    /// Every item ever added; being a set, adding the same instance again leaves it unchanged.
    /// </summary>
    private HashSet<VolumeObject3DStorageItem> _allItems;

    private IGeneralVolumeObjectStorage _storage;

    /// <summary>
    /// Exposed as FloodFillBlacklist; the constructor seeds it with "isVisible".
    /// </summary>
    private HashSet<string> _unificationBlacklist;

    private bool _disableVisualUpdates;

    /// <summary>
    /// Built with PropertyTypeAndNameEquality.Instance as key comparer, so two distinct
    /// PropertyBase instances can map to the same entry when that comparer treats them as equal.
    /// </summary>
    private Dictionary<PropertyBase, string> _colNameMap;

    private Dictionary<string, int> _nameOccurance;

    private Dictionary<Type, IComparer> _customSortComparer;

    private Dictionary<Type, string> _colToolTips;

    /// <summary>
    /// Maps a field name to a .NET format string; "F2" renders 3.14159 as "3.14".
    /// </summary>
    private Dictionary<string, string> _customDisplayFormat;

    /// <summary>
    /// Editor chosen for one specific property, filled at run time.
    /// </summary>
    private Dictionary<PropertyBase, RepositoryItem> _customInPlaceEditorsByProperty;

    /// <summary>
    /// Editor chosen by the value type of a column; see the constructor for why it is assigned
    /// twice.
    /// </summary>
    private Dictionary<Type, RepositoryItem> _customInPlaceEditorsByType;

    /// <summary>
    /// Editor computed per cell by a callback, for fields whose allowed values depend on the row.
    /// </summary>
    private Dictionary<string, Func<GridCell, RepositoryItem>> _customInPlaceEditorsByCell;

    private HashSet<PropertyBase> _registeredProperties;

    private HashSet<string> _visualChangingFields;

    private HashSet<string> _nonCriticalProperties;

    private IContainer components = null;

    private GridColumn colName;

    private GridColumn colVolumeType;

    private GridColumn colDraw2D;

    private GridColumn colVolume;

    private GridColumn colColor;

    private GridColumn colIsClosed;

    private RepositoryItemColorEdit repositoryItemColorEdit;

    private GridColumn colTriangleCount;

    private GridControl volumeObjectGridControl;

    private GridColumn colPropertyCount;

    private GridColumn colIsVisible;

    private RepositoryItemCheckEdit repositoryItemCheckEdit;

    private RepositoryItemTextEdit repositoryItemTextEditDouble;

    private RepositoryItemTextEdit repositoryItemTextEditInteger;

    private RepositoryItemTextEdit repositoryItemTextEditString;

    private GridColumn colGuid;

    private GridColumn colMaterial;

    private RepositoryItemComboBox repositoryItemComboBoxMaterials;

    private GridColumn gridColumnTransparency;

    private GridColumn gridColumnFill2D;

    private GridColumn gridColumnStyle2D;

    private RepositoryItemComboBox repositoryItemComboBoxStyle2DSurfaceOnly;

    private GridColumn gridColumnComponentType;

    private RepositoryItemComboBox repositoryItemComboBoxComponentType;

    private RepositoryItemComboBox repositoryItemComboBoxStyle2DSurfaceAndPoint;

    private GridColumn gridColumnOverrideColor;

    private RepositoryItemColorEdit repositoryItemColorEditNullable;

    private GridColumn gridColumnMaterialColor;

    private GridColumn gridColumnPointCount;

    private GridColumn gridColumnGroup;

    private RepositoryItemComboBox repositoryItemComboBoxGroup;

    private BehaviorManager behaviorManager;

    private DisabledCellEvents disabledCellEvents;

    private GridColumn gridColumnDrawingPriority;

    private RepositoryItemSpinEdit repositoryItemSpinEditInteger;

    private GridView volumeObjectGridView;

    private GridColumn gridColumnFreeTags;

    private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditFreeTags;

    private SvgImageCollection svgImageCollection;

    private GridColumn gridColumnLength;

    [Category("GARVOTOR")]
    [Browsable(true)]
    public event EventHandler<EventArgs> BatchStart
    {
        // Lock-free subscribe: the new delegate list is combined from a snapshot, and
        // CompareExchange stores it only if the field still holds that snapshot. Otherwise the
        // loop retries with the newer value, so a concurrent subscription is not lost.
        add
        {
            EventHandler<EventArgs> eventHandler = EvComponentsLoaded;
            EventHandler<EventArgs> eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<EventArgs> value2 = (EventHandler<EventArgs>)Delegate.Combine(eventHandler2, value);
                eventHandler = System.Threading.Interlocked.CompareExchange(ref EvComponentsLoaded, value2, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }
        // Same compare-and-retry loop as add, using Delegate.Remove; removing a handler that was
        // never added leaves the list unchanged.
        remove
        {
            EventHandler<EventArgs> eventHandler = EvComponentsLoaded;
            EventHandler<EventArgs> eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<EventArgs> value2 = (EventHandler<EventArgs>)Delegate.Remove(eventHandler2, value);
                eventHandler = System.Threading.Interlocked.CompareExchange(ref EvComponentsLoaded, value2, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }
    }

    [Category("GARVOTOR")]
    [Browsable(true)]
    public event EventHandler<BatchEndEventArgs> BatchEnd
    {
        // Uses the same CompareExchange retry loop as BatchStart, here on EvBatchEnd.
        add
        {
            EventHandler<BatchEndEventArgs> eventHandler = EvBatchEnd;
            EventHandler<BatchEndEventArgs> eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<BatchEndEventArgs> value2 = (EventHandler<BatchEndEventArgs>)Delegate.Combine(eventHandler2, value);
                eventHandler = System.Threading.Interlocked.CompareExchange(ref EvBatchEnd, value2, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }
        remove
        {
            EventHandler<BatchEndEventArgs> eventHandler = EvBatchEnd;
            EventHandler<BatchEndEventArgs> eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<BatchEndEventArgs> value2 = (EventHandler<BatchEndEventArgs>)Delegate.Remove(eventHandler2, value);
                eventHandler = System.Threading.Interlocked.CompareExchange(ref EvBatchEnd, value2, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }
    }

    [Category("GARVOTOR")]
    [Browsable(true)]
    public event EventHandler<EventArgs> AfterBatchSelection
    {
        // Uses the same CompareExchange retry loop as BatchStart, here on EvBatchSelection.
        add
        {
            EventHandler<EventArgs> eventHandler = EvBatchSelection;
            EventHandler<EventArgs> eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<EventArgs> value2 = (EventHandler<EventArgs>)Delegate.Combine(eventHandler2, value);
                eventHandler = System.Threading.Interlocked.CompareExchange(ref EvBatchSelection, value2, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }
        remove
        {
            EventHandler<EventArgs> eventHandler = EvBatchSelection;
            EventHandler<EventArgs> eventHandler2;
            do
            {
                eventHandler2 = eventHandler;
                EventHandler<EventArgs> value2 = (EventHandler<EventArgs>)Delegate.Remove(eventHandler2, value);
                eventHandler = System.Threading.Interlocked.CompareExchange(ref EvBatchSelection, value2, eventHandler2);
            }
            while (eventHandler != eventHandler2);
        }
    }

    /// <summary>
    /// Gives reference to underlying grid, in case you need to hook into events.
    /// </summary>
    public GridView VolumeGridView => volumeObjectGridView;

    /// <summary>
    /// Gives reference to underlying grid control, in case you need to hook into events.
    /// </summary>
    public GridControl VolumeGridControl => volumeObjectGridControl;

    /// <summary>
    /// Returns true, if the control is currently selecting a batch of selection.
    /// </summary>
    public bool InBatchSelection { get; private set; }

    /// <summary>
    /// These are plain field-like events with their own backing fields, separate from BatchStart,
    /// BatchEnd and AfterBatchSelection above; subscribing to one does not subscribe to the other.
    /// </summary>
    public event EventHandler BatchBeginning;
    public event EventHandler<BatchEndEventArgs> BatchEnding;
    public event EventHandler BatchSelectionEnded;

    /// <summary>
    /// The underlying generic storage of filtered items
    /// </summary>
    public IGeneralVolumeObjectStorage Storage => _storage;

    /// <summary>
    /// This is additionaly used to sort certain properties that cannot be intuitively compared using reflection.
    ///  This could be HTML objects, Colors or other custom types.
    /// This is refferred by the type to a custom comparer.
    /// </summary>
    public Dictionary<Type, IComparer> CustomSortComparer => _customSortComparer;

    /// <summary>
    /// Tooltip for reach registered type. Cna be used to display some column explanation tooltips
    /// </summary>
    public Dictionary<Type, string> ColumnTypeHints => _colToolTips;

    /// <summary>
    /// List of columns, that could change the visual representation of objects.
    /// </summary>
    public HashSet<string> VisualChangingFields => _visualChangingFields;

    /// <summary>
    /// List of current items after filter was applied.
    /// </summary>
    public IReadOnlyList<VolumeObject3DStorageItem> CurrentItems => _dataSource.ToList().AsReadOnly();

    /// <summary>
    /// List of all items that have been added to the internal storage
    /// </summary>
    public IReadOnlyList<VolumeObject3DStorageItem> AllItems => _allItems.ToList().AsReadOnly();

    /// <summary>
    /// All registered properties in the current sheet.
    /// </summary>
    public IReadOnlyCollection<PropertyBase> RegisteredProperties => _registeredProperties.ToList().AsReadOnly();

    /// <summary>
    /// Baclisted properties are not applied during the flood file process
    /// </summary>
    public HashSet<string> FloodFillBlacklist => _unificationBlacklist;

    /// <summary>
    /// If true, the control will apply changes made by the user if e.g. filter/batch edit or items are added/removed
    /// </summary>
    public bool UserControlledEnableVisualUpdates { get; set; }

    public bool EnableUnifactionContextMenu { get; set; }

    public bool EnableQuickFilterViaCellValueContextMenu { get; set; }

    /// <summary>
    /// Reads _disableVisualUpdates directly, so it is true while visual updates are switched off.
    /// </summary>
    public bool InBatch => _disableVisualUpdates;

    /// <summary>
    /// Maps a field name to a predicate over the row object; the constructor registers "material",
    /// which is disabled when the item has no material.
    /// </summary>
    public Dictionary<string, Func<object, bool>> CellDisabledFunctions { get; private set; }

    public HashSet<string> InterconnectedFieldNames { get; private set; }

    /// <summary>
    /// The maps and sets are filled before InitializeComponent; the editors listed by type are set
    /// again afterwards so they hold the designer-created repository items.
    /// InitializeCustomRepoItems must follow InitializeComponent because it uses designer-created
    /// controls.
    /// </summary>
    public xctrlVolumeObject3DFilterGrid()
    {
        // Uses a custom equality comparer so column lookup goes by the comparer's rule rather than
        // by object reference.
        _colNameMap = new Dictionary<PropertyBase, string>(PropertyTypeAndNameEquality.Instance);
        _disableVisualUpdates = false;
        UserControlledEnableVisualUpdates = true;
        EnableUnifactionContextMenu = true;
        EnableQuickFilterViaCellValueContextMenu = true;
        // Comparers for types that lack a useful default ordering in the grid. Colors order by
        // their signed ARGB int: Blue (0xFF0000FF, -16776961) comes before Red (0xFFFF0000,
        // -65536). Guids order by their string text, not by Guid.CompareTo.
        _customSortComparer = new Dictionary<Type, IComparer>
        {
            {
                typeof(Color),
                Comparer<Color>.Create((Color a, Color b) => a.ToArgb().CompareTo(b.ToArgb()))
            },
            {
                typeof(Guid),
                Comparer<Guid>.Create((Guid a, Guid b) => a.ToString().CompareTo(b.ToString()))
            }
        };
        _unificationBlacklist = new HashSet<string> { "isVisible" };
        _colToolTips = new Dictionary<Type, string>
        {
            {
                typeof(string),
                "The following icons can be used to edit string properties:"
            },
            {
                typeof(int),
                "Integer properties are editable and can be tagged as 'Color', 'Layer' or 'GroupingNode'."
            },
            {
                typeof(double),
                "Double properties are editable and can be tagged as 'Heigth' or 'Station'."
            },
            {
                typeof(Color),
                "Colors are editable using the color wheel."
            },
            {
                typeof(bool),
                "Boolean properties are editable."
            },
            {
                typeof(volumeType),
                "If changing the visual representation of a volumeobject is available it is editable."
            }
        };
        // Field names whose edits alter how an object is drawn, exposed through
        // VisualChangingFields.
        _visualChangingFields = new HashSet<string> { "isVisible", "draw2D", "color", "overrideColor2d", "style2d", "fill2d" };
        _customInPlaceEditorsByProperty = new Dictionary<PropertyBase, RepositoryItem>();
        // At this point the designer fields are still null, since InitializeComponent has not run,
        // so these entries hold null until reassigned below.
        _customInPlaceEditorsByType = new Dictionary<Type, RepositoryItem>
        {
            {
                typeof(Color),
                repositoryItemColorEdit
            },
            {
                typeof(bool),
                repositoryItemCheckEdit
            },
            {
                typeof(double),
                repositoryItemTextEditDouble
            },
            {
                typeof(int),
                repositoryItemTextEditInteger
            },
            {
                typeof(string),
                repositoryItemTextEditString
            }
        };
        // Only "style2d" gets a per-cell editor, chosen by GetConstrained2DStyleRepositoryByCell
        // for the row in question.
        _customInPlaceEditorsByCell = new Dictionary<string, Func<GridCell, RepositoryItem>>
        {
            {
                "style2d",
                GetConstrained2DStyleRepositoryByCell
            }
        };
        _customDisplayFormat = new Dictionary<string, string>
        {
            { "drawingPriority" , "F2" },
            { "height" , "F2" }
        };
        _nonCriticalProperties = new HashSet<string>
        {
            "isVisible"
        };
        // The lambda casts with as and reads Material, so it relies on being given a
        // VolumeObject3DStorageItem.
        CellDisabledFunctions = new Dictionary<string, Func<object, bool>> { { "material", (object target) => (target as VolumeObject3DStorageItem).Material == null } };
        InterconnectedFieldNames = new HashSet<string> { "material" };
        InitializeComponent();
        // Replaces the null entries stored above with the repository items InitializeComponent has
        // now created.
        _customInPlaceEditorsByType[typeof(Color)] = repositoryItemColorEdit;
        _customInPlaceEditorsByType[typeof(bool)] = repositoryItemCheckEdit;
        _customInPlaceEditorsByType[typeof(double)] = repositoryItemTextEditDouble;
        _customInPlaceEditorsByType[typeof(int)] = repositoryItemTextEditInteger;
        _customInPlaceEditorsByType[typeof(string)] = repositoryItemTextEditString;
        // Must run after InitializeComponent, since it reads
        // repositoryItemPopupContainerEditFreeTags, volumeObjectGridView and
        // volumeObjectGridControl.
        InitializeCustomRepoItems();
    }

    /// <summary>
    /// Turns the designer's free-tag popup item into a string-list editor. Opening loads the
    /// current row's tags, the display text joins them, and accepting writes the list back to every
    /// selected row.
    /// </summary>
    private void InitializeCustomRepoItems()
    {
        var repositoryItemPopupContainerEdit = repositoryItemPopupContainerEditFreeTags;
        var control = new DevExpress.XtraEditors.PopupContainerControl();
        var c2 = new xctrlStringCollectionEditor
        {
            Dock = DockStyle.Fill
        };
        control.Controls.Add(c2);
        repositoryItemPopupContainerEdit.PopupControl = control;
        repositoryItemPopupContainerEdit.PopupFormSize = new System.Drawing.Size(300, 400);
        repositoryItemPopupContainerEdit.BeforePopup += delegate
        {
            // Sizes the popup to the grid: a 400-pixel-high grid gives a 390-pixel popup control.
            control.Height = volumeObjectGridControl.Height - 10;
            // Source row is the focused row, else the first selected row. With neither, or when
            // the tag list is null, the editor starts with an empty list.
            c2.CurrentItems = ((volumeObjectGridView.GetFocusedRow() as VolumeObject3DStorageItem) ?? (volumeObjectGridView.GetRow(volumeObjectGridView.GetSelectedRows().FirstOrDefault()) as VolumeObject3DStorageItem))?.VolumeObject3D.FreeTagValues ?? new List<string>();
        };
        // Ends the grid's edit session when the popup closes, so the cell is not left in edit
        // mode.
        repositoryItemPopupContainerEdit.Closed += delegate
        {
            if (volumeObjectGridView.IsEditing)
            {
                volumeObjectGridView.CloseEditor();
            }
        };
        repositoryItemPopupContainerEdit.CustomDisplayText += delegate (object s, CustomDisplayTextEventArgs e)
        {
            // Shows the tag list as one string, so ["a","b"] displays as "a;b", and a null value
            // displays as empty text.
            e.DisplayText = ((e.Value != null) ? (e.DisplayText = string.Join(";", (IEnumerable<string>)e.Value)) : string.Empty);
        };
        c2.Accepted += delegate (IReadOnlyList<string> data)
        {
            // The editor is closed before the rows are changed, so the grid's edit session ends
            // before new values are written under it.
            if (volumeObjectGridView.IsEditing)
            {
                volumeObjectGridView.CloseEditor();
            }

            IEnumerable<string> frt = data;
            // A null result from the editor is treated as clearing all tags.
            if (frt == null)
            {
                frt = new List<string>();
            }

            // The selected row handles are resolved to items once, and every selected row receives
            // the accepted list, not only the one whose popup was opened.
            var iens = volumeObjectGridView.GetSelectedRows().Select((int i) => volumeObjectGridView.GetRow(i) as VolumeObject3DStorageItem).ToList();
            foreach (VolumeObject3DStorageItem dim in iens.ToList())
            {
                // ToList runs once per row, so each item gets its own list instance; editing one
                // row's tags later does not change another's.
                dim.VolumeObject3D.FreeTagValues = frt.ToList();
            }

            // Only items left with at least one tag are refreshed below; rows whose tags were
            // cleared are not passed to RefreshRow here.
            HashSet<VolumeObject3DStorageItem> disabled = iens.Where((VolumeObject3DStorageItem f) => f.VolumeObject3D.FreeTagValues.Count > 0).ToHashSet();
            foreach (VolumeObject3DStorageItem dim2 in disabled)
            {
                // The item's position in the view's DataSource is used as the row to refresh. If
                // DataSource is not a sequence of these items, num stays null and the row is
                // skipped.
                int? num = ((volumeObjectGridView.DataSource is IEnumerable<VolumeObject3DStorageItem> enumerable) ? new int?(enumerable.ToList().IndexOf(dim2)) : ((int?)null));
                if (num.HasValue)
                {
                    volumeObjectGridView.RefreshRow(num.Value);
                }
            }
        };
        repositoryItemPopupContainerEdit.PopupControl = control;
    }

    /// <summary>
    /// Passes each column currently in the view to HandleSortComperators. Columns added after this
    /// call are not covered by it.
    /// </summary>
    public void UpdateSortModeForCustomComparedTypes()
    {
        volumeObjectGridView.Columns.ForEach(HandleSortComperators);
    }

    /// <summary>
    /// Called from the storage's ItemAdded handler. The item is appended to the current list and
    /// recorded in the set of all items.
    /// </summary>
    private bool AddIfFilterValid(VolumeObject3DStorageItem item)
    {
        bool result = true;
        if (result)
        {
            _dataSource.Add(item);
        }

        // The set keeps one entry per instance, whereas the list append above runs on every call.
        _allItems.Add(item);
        // Each plain property and each meta property is offered to TryAddPropertyToCols, which is
        // how a new item's properties become grid columns.
        item.Properties.ForEach(delegate (PropertyBase p)
        {
            return TryAddPropertyToCols(p, out var _);
        });
        item.MetaProperties.ForEach(delegate (VolumeObject3DStorageItem.PropertyMetaInformation p)
        {
            return TryAddPropertyToCols(p, out var _);
        });
        return result;
    }

    private void xctrlVolumeObject3DFilterGrid_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Requires _storage to be assigned, since its events and its Groupings are accessed right
    /// away. The handlers react only to later adds and removes; items and combo entries that
    /// already exist are not handled here.
    /// </summary>
    private void InitializeStorageEvents()
    {
        _storage.ItemAdded += delegate (object s, VolumeObjectStorageItemAddedEventArgs e)
        {
            AddIfFilterValid(e.Item);
        };
        _storage.ItemRemoving += delegate (object s, VolumeObjectStorageItemRemovingEventArgs e)
        {
            OnItemRemoved(e.Item);
        };
        // A new style is offered in both 2D style editors, surface-only and surface-and-point, and
        // removal below takes it out of both, keeping the two lists in step.
        StyleManagement._Instance.StyleAdded += delegate (GARVOTORStyle s)
        {
            repositoryItemComboBoxStyle2DSurfaceOnly.Items.Add(s);
            repositoryItemComboBoxStyle2DSurfaceAndPoint.Items.Add(s);
        };
        StyleManagement._Instance.StyleRemoving += delegate (GARVOTORStyle s)
        {
            repositoryItemComboBoxStyle2DSurfaceOnly.Items.Remove(s);
            repositoryItemComboBoxStyle2DSurfaceAndPoint.Items.Remove(s);
        };
        // Keeps the material combo box in line with the materials held by
        // StyleManagement._Instance.
        StyleManagement._Instance.MaterialAdded += delegate (GARVOTORMaterial m)
        {
            repositoryItemComboBoxMaterials.Items.Add(m);
        };
        StyleManagement._Instance.MaterialRemoving += delegate (GARVOTORMaterial m)
        {
            repositoryItemComboBoxMaterials.Items.Remove(m);
        };
        // Keeps the component type combo box in line with garvotor_ComponentTypes._Instance.
        garvotor_ComponentTypes._Instance.ComponentTypeAdded += delegate (solvino.zalroRia.garvotor_ComponentType c)
        {
            repositoryItemComboBoxComponentType.Items.Add(c);
        };
        garvotor_ComponentTypes._Instance.ComponentTypeRemoving += delegate (solvino.zalroRia.garvotor_ComponentType c)
        {
            repositoryItemComboBoxComponentType.Items.Remove(c);
        };
        // Grouping nodes of this storage feed the group combo box, so only groups of the bound
        // storage can be chosen.
        _storage.Groupings.NodeAdded += delegate (object s, NodeAddedEventArgs e)
        {
            repositoryItemComboBoxGroup.Items.Add(e.Node);
        };
        _storage.Groupings.NodeRemoving += delegate (object s, NodeRemovingEventArgs e)
        {
            repositoryItemComboBoxGroup.Items.Remove(e.Node);
        };
    }
}
