namespace lorsaTra.Basis.Filter.UI;

using DevExpress.Data;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using selneVo;
using fennoNor.garvotor_system;
using fennoNor.garvotor_system.Attributes;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using System.Collections;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static zendaZa.VolumeObjectStorage;
using static caltaBex.ModuleBase;
using static zalroRia.VolumeObject3DStorageItem;
using DevExpress.XtraEditors.Repository;
using fennoNor.garvotor_customComparer;
using zendaZa;
using ixderen;
using caltaBex;

#nullable enable



/// <summary>
/// Provides filter-grid functionality for volume objects.
/// </summary>
public partial class xctrlVolumeObject3DFilterGrid : DevExpress.XtraEditors.XtraUserControl
{
    /// <summary>
    /// Attempts to add a property as a grid column.
    /// </summary>
    /// <param name="prop">Property to add.</param>
    /// <param name="col">Created or existing column.</param>
    /// <returns><see langword="true"/> if a new column was added; otherwise <see langword="false"/>.</returns>
    public bool TryAddPropertyToCols(PropertyBase prop, out DevExpress.XtraGrid.Columns.GridColumn col)
    {
        col = null!;

        // Meta properties marked as not user-visible never get a column and are not registered.
        if (prop is PropertyMetaInformation metaInformation && !metaInformation.UserVisible)
        {
            return false;
        }

        // Registration is the duplicate guard: a property already in _registeredProperties never
        // gets a second column.
        if (_registeredProperties.Contains(prop))
        {
            return false;
        }
        bool addedSuccessfully = _registeredProperties.Add(prop);
        // Same-named properties get distinct field names. For example, with the prefix "P:", the
        // second "P:Width" becomes "P:Width 1" and the third becomes "P:Width 2".
        string name = GetNumberedDuplicateName(Strings.ColumnNameManagedProperty + prop.Name, _nameOccurance);

        // The field name is remembered per property so that ClearEmptyColumns and
        // RemovePropertyColumnIfUnused can find the column later.
        _colNameMap[prop] = name;
        col = volumeObjectGridView.Columns.AddField(name);
        col.Caption = name;
        col.UnboundType = GetUnboundType(prop);
        col.Tag = prop;
        bool isSimulationColumn = prop.PropertySource == PropertySources.Default;

        // A property whose value is null has no value type, so it gets no custom sort or tooltip.
        var valueType = prop.GetValue()?.GetType();
        if (valueType != null && _customSortComparer.ContainsKey(valueType))
        {
            col.OptionsColumn.AllowSort = DefaultBoolean.True;
            col.OptionsColumn.AllowGroup = DefaultBoolean.True;
            col.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        }

        // Handle custom tooltip
        if (valueType != null && _colToolTips.TryGetValue(valueType, out var tooltip))
        {
            col.ToolTip = tooltip;
            if (!isSimulationColumn)
            {
                // Only non-simulation columns add the source's description, so the tooltip shows
                // where a read-only value came from.
                col.ToolTip += $"\n{prop.PropertySource.GetAttribute<DescriptionAttribute>().Description}";
            }
        }

        // mark read-only/fix property
        if (prop.IsFix || !isSimulationColumn)
        {
            col.OptionsColumn.ReadOnly = true;
            col.OptionsColumn.AllowEdit = false;
            col.ImageOptions.SvgImage = svgImageCollection["office2013/actions/actions_gear"];
            col.ImageOptions.SvgImageSize = new System.Drawing.Size(12, 12);
            // 0.25 is the blend factor between the source colour and white, so these cells are a
            // lighter variant of the header colour set below.
            col.AppearanceCell.BackColor = isSimulationColumn ? System.Drawing.Color.FromArgb(210, 210, 210) : MiscExtensions.Blend(System.Drawing.Color.FromKnownColor(prop.PropertySource.GetAttribute<KnownColorAttribute>().KnownColor), System.Drawing.Color.White, 0.25);
        }

        // color non-simulation columns
        if (prop.PropertySource != PropertySources.Default)
        {
            col.AppearanceHeader.BackColor = System.Drawing.Color.FromKnownColor(prop.PropertySource.GetAttribute<KnownColorAttribute>().KnownColor);
        }

        if (TryGetEditorForProperty(prop, out var editor))
        {
            col.ColumnEdit = editor;
        }

        if (prop is VolumeObject3DStorageItem.PropertyMetaInformation objectProperty)
        {
            if (objectProperty.ObjectComparer != null)
            {
                col.OptionsColumn.AllowSort = DefaultBoolean.True;
                col.OptionsColumn.AllowGroup = DefaultBoolean.True;
                col.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            }
        }

        return true;
    }


    /// <summary>
    /// Gets field names referenced by a grid filter string.
    /// </summary>
    public static IEnumerable<string> GetUsedFieldNamesFromFilter(string filterString)
    {
        // Non-greedy, so "[A] = 1 And [B] = 2" yields "A" and then "B". A bracket inside a field
        // name is not handled.
        string pattern = @"\[(.*?)\]"; // matches anything inside [...]
        foreach (Match match in Regex.Matches(filterString, pattern))
        {
            yield return match.Groups[1].Value;
        }
    }


    /// <summary>
    /// Gets the number of volume objects containing a property.
    /// </summary>
    public int GetPropertyInstanceCount(PropertyBase definition)
    {
        if (definition == null)
        {
            throw new ArgumentNullException(Strings.ErrorMessageNotNull);
        }

        // The column is matched only by property name. If no column matches, col is null, and
        // no property of a volume matches.
        var col = volumeObjectGridView.Columns.Where((c) => c.UnboundType != DevExpress.Data.UnboundColumnType.Bound)
            .Where((c) => c.Tag is PropertyBase)
            .Select((c) => c.Tag as PropertyBase)
            .FirstOrDefault((p) => p.Name == definition.Name);

        // A volume object counts only when its property equals the definition in both type and
        // name.
        return _storage.VolumeObjects.Count<VolumeObject3DStorageItem>((v) => { return PropertyTypeAndNameEquality.Instance.Equals(v.Properties.Concat(v.MetaProperties).FirstOrDefault(p => p.Name == col?.Name), definition); });
    }

    /// <summary>
    /// Determines the grid column type from a property.
    /// </summary>
    private static UnboundColumnType GetUnboundType(PropertyBase p)
    {
        if (p == null)
        {
            throw new ArgumentNullException(Strings.ErrorMessageUnsupportedEditType);
        }

        // Checks run in order, so a property is typed by the first match, either by its property
        // class or by its runtime value. Anything unmatched becomes Object.
        if (p is PropertyInteger || p.GetValue() is int)
        {
            return UnboundColumnType.Integer;
        }
        else if (p is PropertyDouble || p.GetValue() is double)
        {
            return UnboundColumnType.Decimal;
        }
        else if (p is PropertyString || p.GetValue() is string)
        {
            return UnboundColumnType.String;
        }
        else if (p is VolumeObject3DStorageItem.PropertyMetaInformation<bool> || p.GetValue() is bool)
        {
            return UnboundColumnType.Boolean;
        }
        else if (p is VolumeObject3DStorageItem.PropertyMetaInformation<DateTime> || p.GetValue() is DateTime)
        {
            return UnboundColumnType.DateTime;
        }
        else
        {
            return UnboundColumnType.Object;
        }
    }

    /// <summary>
    /// Returns a numbered duplicate name when a name already exists.
    /// </summary>
    private string GetNumberedDuplicateName(string name, Dictionary<string, int> map)
    {
        // map counts how many times each base name has been used. The first use returns the name
        // unchanged, and use n returns the name followed by n-1.
        if (!map.TryGetValue(name, out int i))
        {
            i = 1;
            map[name] = i;
        }
        else
        {
            map[name] = ++i;
        }

        if (i != 1)
        {
            return $"{name} {i - 1}";
        }
        else
        {
            return name;
        }
    }

    /// <summary>
    /// Creates runtime columns for the provided properties.
    /// </summary>
    /// <param name="all">Properties to create columns for.</param>
    private void SetupRunTimeCols(List<PropertyBase> all)
    {
        foreach (var prop in all)
        {
            _ = TryAddPropertyToCols(prop, out var col);
        }

        // This subscribes on each call, so calling SetupRunTimeCols twice would make UnboundGetSet
        // run twice per cell.
        volumeObjectGridView.CustomUnboundColumnData += UnboundGetSet;
    }

    /// <summary>
    /// Removes a column associated with a property.
    /// </summary>
    private bool RemoveColumnByProperty(PropertyBase prop)
    {
        // Fixed properties are never removed here, so their columns stay even when unused.
        if (prop.IsFix)
        {
            return false;
        }

        var col = volumeObjectGridView.Columns.Where(c => c.UnboundType != DevExpress.Data.UnboundColumnType.Bound).FirstOrDefault((col) =>
        {
            var colProp = col.Tag as PropertyBase;
            return colProp != null && PropertyTypeAndNameEquality.Instance.Equals(colProp, prop);
        });

        if (col != null)
        {
            volumeObjectGridView.Columns.RemoveAt(col.AbsoluteIndex);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Determines whether no volume objects use the property.
    /// </summary>
    private bool IsPropertyColumnEmpty(PropertyBase prop)
    {
        return !_storage.IsPropertyUsed(prop);
    }

    /// <summary>
    /// Gets registered properties that are no longer used by any volume object.
    /// </summary>
    private IEnumerable<PropertyBase> GetUnusedProperties()
    {
        // Used means present on any item in _allItems, compared by type and name rather than by
        // reference.
        var usedProperties = VolumeObjectStorage.GetAllPossibleProperties(_allItems).ToHashSet(PropertyTypeAndNameEquality.Instance);
        var unused = _registeredProperties.Where(p => !usedProperties.Contains(p));
        return unused;
    }

    /// <summary>
    /// Updates visual state if user-controlled visual updates are enabled.
    /// </summary>
    /// <remarks>
    /// Disabled while a batch is active.
    /// </remarks>
    public void UpdateVisuals()
    {
        if (!_disableVisualUpdates)
        {
            if (UserControlledEnableVisualUpdates)
            {

                ((ModuleBase)baseModuleInterface._Instance).RefreshBufferedNodes();
            }
        }
    }

    /// <summary>
    /// Determines whether a column affects visual state.
    /// </summary>
    private bool IsVisualChangingColumn(DevExpress.XtraGrid.Columns.GridColumn col)
    {
        return _visualChangingFields.Contains(col.FieldName);
    }


    /// <summary>
    /// Updates a column by field name.
    /// </summary>
    public void UpdateColumn(string fieldName)
    {
        if (fieldName == null)
        {
            throw new ArgumentNullException(nameof(fieldName));
        }

        var col = volumeObjectGridView.Columns.ColumnByFieldName(fieldName);

        if (col == null)
        {
            throw new ArgumentException(fieldName + Strings.ErrorMessageNoSuchProperty);
        }
        UpdateColumn(col);
    }

    /// <summary>
    /// Begins a grid batch operation.
    /// </summary>
    protected (List<VolumeObject3DStorageItem> currentSelection, VolumeObject3DStorageItem? focusedvolumeObject,
        int topVisibleRowIndex) BeginBatch()
    {
        var selectedItems = GetCurrentlySelectedItems();

        // Captured before the data source is replaced below, because swapping the source can reset
        // focus; EndBatch uses this item to restore focus afterwards.
        var focusedItem = volumeObjectGridView.IsDataRow(volumeObjectGridView.FocusedRowHandle) ? _dataSource[volumeObjectGridView.ViewRowHandleToDataSourceIndex(volumeObjectGridView.FocusedRowHandle)] : default;

        // The top row index is captured here and returned to the caller; EndBatch itself does not
        // restore the scroll position.
        int topVisibleRowIndex = volumeObjectGridView.TopRowIndex;

        // While this flag is set, UpdateVisuals does nothing, so edits made inside the batch do
        // not refresh the 3D view one by one.
        _disableVisualUpdates = true;


        // Must create a completely new list and assign instead of Clear() the list - problem is that it does now always cause an assignment and covers the case when datasource and member variable do not coincide early on for some reason ...
        List<VolumeObject3DStorageItem> rows = new(_dataSource.Count);
        // The rows are copied before Clear() because _dataSource may be the same list the grid is
        // bound to; clearing first would empty the copy's source.
        rows.AddRange(_dataSource);

        _dataSource.Clear();
        _dataSource = rows;
        // Binding a plain List rather than a BindingList means the grid gets no per-item change
        // notifications during the batch; EndBatch wraps the list in a BindingList again.
        volumeObjectGridControl.DataSource = _dataSource;

        // Rows keep their place while values change; otherwise sorting or filtering could move an
        // edited row away from the user mid-batch.
        volumeObjectGridView.OptionsBehavior.ImmediateUpdateRowPosition = false;
        BatchBeginning?.Invoke(this, EventArgs.Empty);
        return (selectedItems, focusedItem, topVisibleRowIndex);
    }

    /// <summary>
    /// Ends a grid batch operation.
    /// </summary>
    protected void EndBatch(DevExpress.XtraGrid.Columns.GridColumn? column = null,
        List<VolumeObject3DStorageItem>? reselectObjects = null,
        VolumeObject3DStorageItem? refocusObject = null)
    {
        // Cleared before the visual update below, otherwise UpdateVisuals would still be
        // suppressed and the 3D view would not refresh.
        _disableVisualUpdates = false;
        _dataSource = new BindingList<VolumeObject3DStorageItem>(_dataSource);
        volumeObjectGridControl.DataSource = _dataSource;
        volumeObjectGridView.OptionsBehavior.ImmediateUpdateRowPosition = true;

        // With no triggering column the view is always refreshed; with a column it is refreshed
        // only when that column is in _visualChangingFields.
        if (column == null)
        {
            UpdateVisuals();
        }
        else
        {
            UpdateVisualsIfNecessary(column);
        }

        BatchEnding?.Invoke(this, new BatchEndEventArgs(column));
        if (reselectObjects == null && refocusObject == null)
        {
            return;
        }

        ProxyEqualityComparer<(int RowRowwHandle, VolumeObject3DStorageItem Item), VolumeObject3DStorageItem> zipComparer  = ProxyEqualityComparer.Create<(int RowRowwHandle, VolumeObject3DStorageItem Item), VolumeObject3DStorageItem>((tuple) => tuple.Item);
        // Maps each data item to its current view row handle after re-binding. Distinct on the
        // item keeps the first handle per item, so ToDictionary cannot fail on duplicate keys.
        var rowRowHandleByDataSourceItem =
                Enumerable.Range(0, volumeObjectGridView.RowCount).Where((r) => volumeObjectGridView.IsDataRow(r)).Select((r) => ( r, _dataSource[volumeObjectGridView.ViewRowHandleToDataSourceIndex(r)])).Distinct(zipComparer).ToDictionary(t => t.Item2, t => t.Item1);

        if (reselectObjects != null)
        {
            if (reselectObjects.Count > 0)
            {
                // Selection events raised while this is true belong to the batch; listeners are
                // told once, through BatchSelectionEnded, after all rows are selected.
                InBatchSelection = true;
                // Deleted items are skipped, and items hidden by the current filter have no row
                // handle and are skipped by the lookup.
                foreach (var r in reselectObjects.Where((v) => !v.Deleted))
                {
                    if (rowRowHandleByDataSourceItem.TryGetValue(r, out int rowy))
                        volumeObjectGridView.SelectRow(rowy);
                }
                InBatchSelection = false;
                BatchSelectionEnded?.Invoke(this, new EventArgs());
            }
        }


        if (refocusObject != null && !refocusObject.Deleted )
        {
            if (rowRowHandleByDataSourceItem.TryGetValue(refocusObject, out int rowFocus))
                volumeObjectGridView.FocusedRowHandle = rowFocus;
        }
    }




    /// <summary>
    /// Wraps an action in a batch operation and reselects current items.
    /// </summary>
    /// <param name="a">Action to run.</param>
    public void WrapBatch(Action a)
    {
        WrapBatch(a, specificCol: null, reselect: true);
    }

    /// <summary>
    /// Wraps an action in a batch operation.
    /// </summary>
    /// <param name="action">Action to run.</param>
    /// <param name="specificCol">Column that triggered the change (optional).</param>
    /// <param name="reselect">Whether to reselect the current selection.</param>
    public void WrapBatch(Action action, DevExpress.XtraGrid.Columns.GridColumn? specificCol, bool reselect = true)
    {
        // Returns the selection, the focused item and the top row index; only the first two are
        // passed on to EndBatch.
        var selected = this.BeginBatch();
        try
        {
            action();
        }
        catch
        {
            throw;
        }
        finally
        {
            // EndBatch runs in finally, so a throwing action still re-binds the grid and clears
            // _disableVisualUpdates.
            if (reselect)
            {
                EndBatch(specificCol, selected.Item1, selected.Item2);
            }
            else
            {
                EndBatch(specificCol, null, null);
            }
        }
    }

    /// <summary>
    /// Determines whether a change should trigger a visual update.
    /// </summary>
    /// <remarks>
    /// A <c>false</c> return value indicates a guaranteed non-visual change,
    /// but a <c>true</c> return does not guarantee that all caused fields
    /// actually affect the visualization.
    /// </remarks>
    /// <param name="col">Column that changed.</param>
    private bool UpdateVisualsIfNecessary(DevExpress.XtraGrid.Columns.GridColumn col)
    {
        if (IsVisualChangingColumn(col))
        {
            UpdateVisuals();

            return true;
        }
        return false;
    }

    /// <summary>
    /// Gets cells by selection mode.
    /// </summary>
    public IEnumerable<GridCell> GetCells(SelectionMode mode, DevExpress.XtraGrid.Columns.GridColumn col)
    {
        if (col == null)
        {
            throw new ArgumentException(Strings.ErrorMessageOnlyColumns);
        }

        switch (mode)
        {
            case SelectionMode.All:
                // All turns the active filter off on the view, which is a visible side effect, so
                // RowCount then covers every row.
                volumeObjectGridView.ActiveFilterEnabled = false;
                return Enumerable.Range(0, volumeObjectGridView.RowCount).Where((r) => volumeObjectGridView.IsDataRow(r)).Select((r) => new GridCell(r, col));
            case SelectionMode.Filtered:
                return Enumerable.Range(0, volumeObjectGridView.RowCount).Where((r) => volumeObjectGridView.IsDataRow(r)).Select((r) => new GridCell(r, col));
            case SelectionMode.Selected:
                // Negative handles are group rows and are excluded, so only data rows are
                // returned.
                return volumeObjectGridView.GetSelectedRows().Where((r) => r >= 0).Select((r) => new GridCell(r, col));
            default:
                throw new ArgumentException(Strings.ErrorMessageOnlySelectionMode);
        }
    }


    /// <summary>
    /// Removes columns for properties that are no longer used.
    /// </summary>
    public void ClearEmptyColumns()
    {
        var unused = GetUnusedProperties().ToList();
        // GetUnusedProperties is lazy and reads _registeredProperties. It is copied to a list
        // first, because the loop below removes from that set.
        if (!unused.Any())
        {
            return;
        }

        foreach (var prop in unused)
        {
            volumeObjectGridView.Columns.Remove(volumeObjectGridView.Columns[_colNameMap[prop]]);
            _ = _colNameMap.Remove(prop);
            _ = _registeredProperties.Remove(prop);
        }
    }

    /// <summary>
    /// Removes a property column if it is unused within <paramref name="relevantItems"/>.
    /// </summary>
    /// <returns><see langword="true"/> if the column was removed.</returns>
    public bool RemovePropertyColumnIfUnused(PropertyBase prop, IEnumerable<VolumeObject3DStorageItem> relevantItems)
    {
        // The column is kept when the property is still used by relevantItems, or when the grid
        // has no property columns at all.
        if (VolumeObjectStorage.IsPropertyUsed(prop, relevantItems) || !volumeObjectGridView.Columns.Any((c) => c.Tag is PropertyBase))
        {
            return false;
        }

        _ = _registeredProperties.Remove(prop);
        // Throws KeyNotFoundException when prop was never given a column through
        // TryAddPropertyToCols.
        volumeObjectGridView.Columns.Remove(volumeObjectGridView.Columns[_colNameMap[prop]]);
        _ = _colNameMap.Remove(prop);
        return true;
    }

    /// <summary>
    /// Returns a dependency map from parent guid to dependent volume objects.
    /// </summary>
    public Dictionary<Guid, List<VolumeObject3DStorageItem>> GetDependencyMap()
    {
        Dictionary<Guid, List<VolumeObject3DStorageItem>> firstLevelChildParentMap = new();

        // Keys are the Guid values of each dependency. An item that refers to the same Guid under
        // several keys is listed more than once for it.
        foreach (var item in _allItems.Where((i) => i.HasDependencies))
        {
            foreach (var kvp in item.Dependencies)
            {
                if (!firstLevelChildParentMap.TryGetValue(kvp.Value, out var links))
                {
                    firstLevelChildParentMap[kvp.Value] = new List<VolumeObject3DStorageItem>() { item };
                }
                else
                {
                    links.Add(item);
                }
            }
        }

        return firstLevelChildParentMap;
    }

    /// <summary>
    /// Locates a row by volume guid.
    /// </summary>
    public int LocateVolumeByGuid(Guid guid, int startRowHandle = 0)
    {
        var guidColumn = volumeObjectGridView.Columns.ColumnByFieldName(nameof(VolumeObject3DStorageItem.Guid));

        return guidColumn == null
            ? throw new InvalidOperationException(Strings.ErrorMessageGuidColumnWithoutName)
            : volumeObjectGridView.LocateByValue(startRowHandle, guidColumn, guid);
    }

    /// <summary>
    /// Selects rows for the specified volume objects.
    /// </summary>
    public void SelectVolumeObjectItems(IEnumerable<VolumeObject3DStorageItem> volumes, bool throwOnNotFound = true, bool clearSelection = true, bool moveTopToFirst = true)
    {
        if (volumes == null)
        {
            throw new ArgumentNullException(nameof(volumes));
        }

        SelectVolumeObjectsByGuid(volumes.Select((v) => v.Guid), throwOnNotFound, clearSelection, moveTopToFirst);
    }


}
