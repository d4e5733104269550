/*
 * Shows one grid row per selection object and raises OnUserAccept with the checked rows when OK is
 * pressed. Both constructors funnel into WithModules or WithOptions, which check the input, build
 * the controls, then run InitProperties, InitColumns, InitReadonlyBehaviour and InitPropertyGrid
 * in that order before binding _dataSource to the grid. The order matters: columns are built from
 * the maps that InitProperties fills, and the read-only behaviour attaches to the manager that
 * InitColumns creates. The fluent With* methods then adjust visibility, read-only flags or the
 * entry list on the already bound control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.Behaviors.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using garvotor_Imagemanagement;
using gardeZo.Interactive;
using veltaNia.garvotor_commonUI;
using caltaBex;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using solsaBex;

namespace lorsaTra.Common;

/// <summary>
/// A user control with module options
/// </summary>
/// <typeparam name="TSelection">Type of selection object</typeparam>
public partial class CommonModuleSelectionWithOptions<TSelection> : DevExpress.XtraEditors.XtraUserControl, gardeZo.Interactive.IUserControlUserAcceptable<TSelection[]> where TSelection : IModuleSelection
{
    /// <summary>
    /// Created in InitColumns on the components container, so InitReadonlyBehaviour must run after
    /// InitColumns.
    /// </summary>
    private BehaviorManager _behaviour;
    /// <summary>
    /// Maps field name to column caption; enumerating it decides which columns exist and in what
    /// order they are added.
    /// </summary>
    private Dictionary<string, string> _propertyCaptionsMap;
    private HashSet<string> _readOnlyProperties;
    private Dictionary<string, RepositoryItem> _customInPlaceMap;
    /// <summary>
    /// In WithOptions this is the caller's list itself, so removals by WithoutOptions or
    /// WithoutModules also change that list.
    /// </summary>
    private List<TSelection> _dataSource;

    #region Ctor

    /// <summary>
    /// All validation and InitializeComponent run inside WithModules, so a bad argument throws from
    /// the constructor.
    /// </summary>
    public CommonModuleSelectionWithOptions(IEnumerable<ModuleBase> modules,Func<ModuleBase, TSelection> factoryMethod)
    {
        this.WithModules(modules, factoryMethod);
    }

    public CommonModuleSelectionWithOptions(List<TSelection> moduleOptions)
    {
        this.WithOptions(moduleOptions);
    }

    #endregion Ctor

    #region Events

    public event UserAccept<TSelection[]> OnUserAccept;
    /// <summary>
    /// Lists every field a column was created for, including columns later hidden by
    /// WithColumnsExcept.
    /// </summary>
    public IEnumerable<string> ColumnNames => _propertyCaptionsMap.Keys.Select(k => k);

    #endregion Events

    #region Methods

    /// <summary>
    /// Only the first entry is consulted, so all entries are assumed to share its layout; null maps
    /// become empty ones, so later lookups need no null checks.
    /// </summary>
    private void InitProperties(IModuleSelection example)
    {
        _customInPlaceMap = example.InPlaceEditors ?? new Dictionary<string, RepositoryItem>();
        _propertyCaptionsMap = example.PropertiesAndHeaders ?? new Dictionary<string, string>();
        _readOnlyProperties = example.ReadonlyFields ?? new HashSet<string>();
    }

    private void InitColumns()
    {
        // Add unbound columns according to selection
        _behaviour = new BehaviorManager(components);

        // Init new columns
        foreach (var propertyCaption in _propertyCaptionsMap)
        {
            // Init column
            var col = GridView.Columns.AddField(propertyCaption.Key);
            col.Caption = propertyCaption.Value;
            col.Visible = true;

            // Fields without a custom editor keep the grid's default editor for their type.
            if (_customInPlaceMap.TryGetValue(propertyCaption.Key, out var repositoryItem))
            {
                col.ColumnEdit = repositoryItem;
            }

            if (_readOnlyProperties.Contains(propertyCaption.Key))
            {
                // Setting both flags blocks editing as well as showing the column as read-only.
                col.OptionsColumn.ReadOnly = true;
                col.OptionsColumn.AllowEdit = false;
            }
        }
    }

    private void InitReadonlyBehaviour()
    {
        // Each cell's row is looked up by RecordId in _dataSource and checked for Readonly when
        // the cell is processed, so WithRowsAsReadonly can set flags after binding.
        _behaviour.Attach<DisabledCellBehavior>(GridView, behavior =>
        {
            behavior.Properties.Appearance.BackColor = Color.LightGray;
            behavior.Properties.Appearance.FontStyleDelta = FontStyle.Italic;

            behavior.ProcessingCell += (sender, e) =>
            {
                var options = _dataSource[e.RecordId];

                if (options != null)
                {
                    if (options.Readonly)
                    {
                        e.Disabled = true;
                    }
                }
            };
        });
    }

    /// <summary>
    /// Registers combo editors per enum type, so every property of that type in the options grid
    /// uses them; both combos show DescriptionAttribute texts through the CustomDisplayText
    /// handlers.
    /// </summary>
    private void InitPropertyGrid()
    {
        repositoryItemComboBoxQtoExportMode.BeginInit();
        // Clearing first keeps the items from doubling if this runs again.
        repositoryItemComboBoxQtoExportMode.Items.Clear();
        repositoryItemComboBoxQtoExportMode.Items.AddRange(
            Enum.GetValues(typeof(QtoExportModes))
                // Every mode is offered: the enum has no room-book mode, the one mode that is
                // left out here
                .Cast<QtoExportModes>()
                .ToArray());
        repositoryItemComboBoxQtoExportMode.EndInit();
        propertyGridControlGlobalOptions.DefaultEditors.Add(typeof(QtoExportModes), repositoryItemComboBoxQtoExportMode);

        repositoryItemComboBoxOffsetTypes.BeginInit();
        repositoryItemComboBoxOffsetTypes.Items.Clear();
        repositoryItemComboBoxOffsetTypes.Items.AddRange(
            Enum.GetValues(typeof(OffsetTypes))
               );
        repositoryItemComboBoxOffsetTypes.EndInit();
        propertyGridControlGlobalOptions.DefaultEditors.Add(typeof(OffsetTypes), repositoryItemComboBoxOffsetTypes);

        // Here the editor comes from UIHelpers.ToRepositoryItem, given a selector that returns
        // each DescriptionAttribute's text.
        propertyGridControlGlobalOptions.DefaultEditors.Add(typeof(Symbol3DExportModes), UIHelpers.ToRepositoryItem<Symbol3DExportModes, DescriptionAttribute>(d => d.Description));
    }

    /// <summary>
    /// Sum of the best fit widths of all columns
    /// </summary>
    /// <returns></returns>
    public int GetBestFitWidth()
    {
        // Each column counts with the larger of its header and content width, e.g. header 80 and
        // content 120 gives 120; hidden columns are included as well.
        return GridView.Columns.Sum(c => Math.Max(GridView.GetColumnHeaderBestWidth(c), GridView.CalcColumnBestWidth(c)));
    }

    private TSelection[] GetResult()
    {
        // Only data rows count, and each data row handle, including rows in collapsed groups, is
        // mapped back to its data-source index, so sorting or grouping cannot return the wrong entries. The
        // result comes from each entry's Checked flag, which the grid's checkbox selector writes
        // through the "Selected" field, and it follows grid row order.
        var checkedSelection = Enumerable.Range(0, GridView.DataRowCount).Where(GridView.IsDataRow).Select(GridView.ViewRowHandleToDataSourceIndex).Select(i => _dataSource[i]).Where(m => m.Checked);

        // ToArray evaluates the query once, so later changes to _dataSource do not change the
        // returned array.
        return checkedSelection.ToArray();
    }

    #region Evengts

    private void simpleButtonAccept_Click(object sender, EventArgs e)
    {
        // Nothing happens when no handler is subscribed.
        OnUserAccept?.Invoke(GetResult());
    }

    #endregion Events

    #region Fluent Interface
    /// <summary>
    /// Columns whose field name is in the set stay visible and every other column is hidden; an
    /// empty set is rejected.
    /// </summary>
    public CommonModuleSelectionWithOptions<TSelection> WithColumnsExcept(HashSet<string> colFieldNames)
    {
        if (colFieldNames == null)
        {
            throw new ArgumentNullException(nameof(colFieldNames));
        }

        if (colFieldNames.Count == 0)
        {
            throw new InvalidOperationException("colFieldNames empty");
        }

        foreach (GridColumn col in GridView.Columns)
        {
            col.Visible = colFieldNames.Contains(col.FieldName);
        }

        return this;
    }

    public CommonModuleSelectionWithOptions<TSelection> WithRowsAsReadonly(params ModuleBase[] modules)
    {
        if (modules == null)
        {
            throw new ArgumentNullException(nameof(modules));
        }

        // Modules are matched by ModuleName to the first entry with that name; modules with no
        // matching entry are skipped.
        modules.Select(m => _dataSource.FirstOrDefault(options => options.Module.ModuleInformation.ModuleName == m.ModuleInformation.ModuleName)).Where(options => options != null).ForEach(options =>
        {
            options.Readonly = true;
        });

        return this;
    }

    public CommonModuleSelectionWithOptions<TSelection> WithoutModules(Predicate<ModuleBase> predicate, out int left)
    {
        _dataSource.RemoveAll(d => predicate(d.Module));
        // The remaining count lets the caller react when no entries are left.
        left = _dataSource.Count;
        return this;
    }

    public CommonModuleSelectionWithOptions<TSelection> WithoutOptions(Predicate<TSelection> predicate, out int left)
    {
        _dataSource.RemoveAll(predicate);
        left = _dataSource.Count;
        return this;
    }

    /// <summary>
    /// Input is rejected when null, empty or holding a null module; the factory results are then
    /// checked separately, e.g. modules A and B with the factory returning null for B throws
    /// InvalidOperationException.
    /// </summary>
    public CommonModuleSelectionWithOptions<TSelection> WithModules(IEnumerable<ModuleBase> modules, Func<ModuleBase, TSelection> factoryMethod)
    {
        if (modules == null)
        {
            throw new ArgumentNullException(nameof(modules));
        }

        if (factoryMethod == null)
        {
            throw new ArgumentNullException(nameof(factoryMethod));
        }

        if (!modules.Any())
        {
            throw new InvalidOperationException(nameof(modules));
        }

        if (modules.Any(m => m == null))
        {
            throw new ArgumentNullException(nameof(modules));
        }

        // Init
        InitializeComponent();
        setIcons();

        // Init data source
        _dataSource = modules.Select(m =>factoryMethod(m)).Cast<TSelection>().ToList();
        if (_dataSource.Any(d => d == null))
        {
            throw new InvalidOperationException("selected modules content");
        }

        // The first created entry fixes columns, editors and read-only fields for all rows.
        InitProperties(_dataSource[0]);
        InitColumns();
        InitReadonlyBehaviour();
        InitPropertyGrid();
        GridControl.DataSource = _dataSource;

        return this;
    }


    /// <summary>
    /// Same checks and init sequence as WithModules, but the list is used as given instead of being
    /// built by a factory.
    /// </summary>
    public CommonModuleSelectionWithOptions<TSelection> WithOptions(List<TSelection> moduleOptions)
    {
        if (moduleOptions == null)
        {
            throw new ArgumentNullException(nameof(moduleOptions));
        }

        if (moduleOptions.Count == 0)
        {
            throw new InvalidOperationException(nameof(moduleOptions));
        }

        if (moduleOptions.Any(m => m == null))
        {
            throw new ArgumentNullException(nameof(moduleOptions));
        }

        // Init
        InitializeComponent();
        setIcons();

        // Init data source
        _dataSource = moduleOptions;
        InitProperties(moduleOptions[0]);
        InitColumns();
        InitReadonlyBehaviour();
        InitPropertyGrid();
        GridControl.DataSource = _dataSource;

        return this;
    }

    private void setIcons()
    {
        // Init icon
        simpleButtonAccept.ImageOptions.Image = Management._Instance.GetImage("islico.icon_grid_accept", true, 24, 24);
    }

    /// <summary>
    /// Requires a column with field name FieldName, i.e. a key in PropertiesAndHeaders;
    /// AutoExpandAllGroups keeps the groups open.
    /// </summary>
    public void GroupByName()
    {
        GridView.Columns["FieldName"].Group();
        GridView.BestFitColumns();
    }

    #endregion Fluent Interface

    #region Events

    private void simpleButtonAll_Click(object sender, EventArgs e)
    {
        // In checkbox-select mode this checks every row, and the selector writes each entry's
        // Selected field, which GetResult later reads as Checked.
        GridView.SelectAll();
    }

    private void simpleButtonNo_Click(object sender, EventArgs e)
    {
        // Walks the selected row handles and unselects each, which clears their check boxes.
        foreach (var row in GridView.GetSelectedRows())
        {
            GridView.UnselectRow(row);
        }
    }

    private string GetDescription(Enum e)
    {
        if (e.TryGetAttribute<DescriptionAttribute>(out var attr))
        {
            return attr.Description;
        }

        // Fallback text for enum values without a DescriptionAttribute.
        return "missing DescriptionAttribute";
    }

    private void repositoryItemComboBoxEnum_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
    {
        // Both enum combos share these handlers; e.Value is cast to Enum, once for the shown value
        // and once for each dropdown item.
        e.DisplayText = GetDescription((Enum)e.Value);
    }

    private void repositoryItemComboBoxEnum_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
    {
        e.DisplayText = GetDescription((Enum)e.Value);
    }

    #endregion Events

    #endregion Methods
}
