/*
 * Hosts a tree editor for the macro lines and line groups held in the default macro storage. Each
 * tree node carries an Element in its Tag, and the tree's editor and value-change events hand off
 * to that element to choose cell editors, read values and write them back. After a write, the
 * element decides whether a redraw is needed; if so, triangulations may be rebuilt, the owning
 * group or line is redrawn, and the graphic buffer is refreshed. Only one live instance is handed
 * out at a time, through TryCreateNewInstance and CurrentInstance. Station changes are created by
 * picking two points in the graphic view, either from editable default values or from a station
 * chain preset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using ixderen;
using solvino;
using solvino.zalroRia;
using lorlaZa;
using static lorlaZa.graphicInteractiveContext;
using gardeZo.Interactive;
using veltaNia.garvotor_commonUI;
using veltaNia.garvotor_commonUI.Editors.CollectionEditor;
using caltaBex;
using fennoNor;
using fennoNor.garvotor_Extensions.Generic;
using lorsaTra.Basis.BMMacros;
using solvino.zalroRia.BMMacros;
using ObreDex;

namespace lorsaTra.Basis.BMMacros;

public partial class xctrlBmMacroElements : XtraUserControl
{
    private readonly graphicDataSourceModule _graphicDataSource;

    private readonly ElementPicker _picker;

    private readonly BmMacroStorage _storage;

    private readonly RepositoryItemComboBox _repositoryItemOverrides;

    private readonly RepositoryItemButtonEdit _repositoryItemPostEffects;

    private readonly Func<BmMacroLineGroup, bool> _groupFilter;

    private readonly Func<BmMacroLine, bool> _lineFilter;

    private readonly bool _allowRemove;

    /// <summary>
    /// Backs CurrentInstance. It is set only by TryCreateNewInstance and is cleared lazily once the
    /// control has been disposed.
    /// </summary>
    private static xctrlBmMacroElements _instance;

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraTreeList.TreeList treeListMain;
    private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditStationChanges;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTreeListMain;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnMain;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnValue;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditReadOnly;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxStations;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditEditStationChange;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditLinePoints;
    private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControlCurrentNode;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPropertyNodes;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
    private DevExpress.XtraLayout.SplitterItem splitterItem1;
    private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControlEditOptions;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEditOptions;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditAddAxisRef;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditRemoveAxisRef;
    private DevExpress.XtraBars.BarButtonItem barButtonItemOpenMacroEditor;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupMacros;
    private DevExpress.XtraBars.BarButtonItem barButtonItemForceRefresh;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupData;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditLinePoint;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxUpRef;
    private DevExpress.XtraBars.BarButtonItem barButtonItemPickElement;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupInteractive;
    private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnVisible;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditLineGroup;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditLineGroupExternal;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxComponentTypes;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxMaterials;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxCommonEdgeKey;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditCommonVolume;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditExternalLine;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditFollowUpStation;
    private DevExpress.XtraBars.BarToggleSwitchItem barToggleSwitchItem1;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupQty;
    private DevExpress.XtraBars.BarButtonItem barButtonItemExportQty;
    private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControlCurrentNode;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDescriptionControl;
    private DevExpress.XtraLayout.SplitterItem splitterItem2;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditLine;
    
    /// <summary>
    /// Returns the live instance or null. A disposed instance is dropped here, so a closed control
    /// does not stop a new one from being created.
    /// </summary>
    public static xctrlBmMacroElements CurrentInstance
    {
        get
        {
            if (_instance is null)
                return null;

            if (_instance.IsDisposed)
            {
                _instance = null;
                return null;
            }
            return _instance;
        }
    }
    /// <summary>
    /// When a live control already exists, this returns false with instance set to that control,
    /// and the filters and allowRemove passed on this call are ignored. Only when no live control
    /// exists is a new one built, stored as the current instance, and true returned.
    /// </summary>
    public static bool TryCreateNewInstance(out xctrlBmMacroElements instance,  bool allowRemove = true, Func<BmMacroLine,bool> lineFilter = null, Func<BmMacroLineGroup,bool>? groupFilter = null)
    {
        instance = CurrentInstance;
        if (instance is not null)
            return false;

        instance = new xctrlBmMacroElements(allowRemove, lineFilter, groupFilter);
        _instance = instance;
        return true;
    }


    /// <summary>
    /// Private, so instances come only from TryCreateNewInstance.
    /// </summary>
    private xctrlBmMacroElements(bool allowRemove = true, Func<BmMacroLine, bool>? lineFilter = null, Func<BmMacroLineGroup, bool>? groupFilter = null)
    {
        InitializeComponent();

        _allowRemove = allowRemove;
        // Missing filters default to accepting everything, so BuildTree can always pass them to
        // Where.
        _lineFilter = lineFilter ?? (l => true);
        _groupFilter = groupFilter ?? (g => true);

        // Remove "Clear" button from group line buttons
        repositoryItemButtonEditLineGroup.Buttons.RemoveAll(b => ((EditorButton)b).Kind == ButtonPredefines.Clear);

        // Each tree column gets its Columns value as its Tag. UpdateNode and the node cell events
        // cast col.Tag to Columns and fail if a column lacks it.
        treeListColumnVisible.Tag = Columns.Visible;
        treeListColumnMain.Tag = Columns.Main;
        treeListColumnValue.Tag = Columns.Value;
        _graphicDataSource = baseModuleInterface.GI;
        _picker = new ElementPicker(_graphicDataSource);
        _storage = BmMacroStorage.Default;

        propertyGridControlEditOptions.DefaultEditors.Add(typeof(bool), repositoryItemCheckEdit);
        propertyGridControlEditOptions.DefaultEditors.Add(typeof(BmMacro.IStation), repositoryItemComboBoxStations);
        // Component types are seeded from the shared list and then kept in sync through its added
        // and removing events. The handlers are named methods so the Disposed handler below can
        // detach them.
        repositoryItemComboBoxComponentTypes.Items.AddRange(garvotor_ComponentTypes._Instance.ComponentTypeList);
        garvotor_ComponentTypes._Instance.ComponentTypeAdded += OnComponentTypeAdded;
        garvotor_ComponentTypes._Instance.ComponentTypeRemoving += OnComponentTypeRemoving;
        Disposed += (s, e) =>
        {
            garvotor_ComponentTypes._Instance.ComponentTypeAdded -= OnComponentTypeAdded;
            garvotor_ComponentTypes._Instance.ComponentTypeRemoving -= OnComponentTypeRemoving;
        };
        // Materials follow the same seed-then-sync pattern, here with inline handlers.
        repositoryItemComboBoxMaterials.Items.AddRange(ObreDex.StyleManagement._Instance.GarvotorMaterialList.ToList());
        ObreDex.StyleManagement._Instance.MaterialAdded += m => { repositoryItemComboBoxMaterials.Items.Add(m); };
        ObreDex.StyleManagement._Instance.MaterialRemoving += m => { repositoryItemComboBoxMaterials.Items.Remove(m); };
        repositoryItemComboBoxUpRef.Items.AddRange(Enum.GetValues(typeof(BmMacroLine.UpReferenceModeChanges)));
        propertyGridControlCurrentNode.DefaultEditors.Add(typeof(BmMacroLine.UpReferenceModeChanges), repositoryItemComboBoxUpRef);
        propertyGridControlCurrentNode.DefaultEditors.Add(typeof(BmMacro.IStation), repositoryItemComboBoxStations);
        propertyGridControlCurrentNode.DefaultEditors.Add(typeof(garvotor_ComponentType),repositoryItemComboBoxComponentTypes);
        propertyGridControlCurrentNode.DefaultEditors.Add(typeof(GARVOTORMaterial),repositoryItemComboBoxMaterials);

        // Both repository items are created once per control. The post-effects collection editor
        // is given this control and the effects collection it edits.
        _repositoryItemOverrides = ExpressionOverrides.AsRepositoryItem();
        _repositoryItemPostEffects = CollectionEditorForm.AsRepositoryItem<PostEffectCollectionEditor, BmMacroLine.PostTriangulationEffects>(effects => new PostEffectCollectionEditor(this, effects));
        
        BuildTree();
    }

    private void OnComponentTypeAdded(object c) => repositoryItemComboBoxComponentTypes.Items.Add(c);

    private void OnComponentTypeRemoving(object c) => repositoryItemComboBoxComponentTypes.Items.Remove(c);

    private T GetFocusedTag<T>() => GetFocusedTag<T>(out _);

    /// <summary>
    /// Throws InvalidOperationException when no node is focused. The cast throws if the focused
    /// node's Tag is not a T.
    /// </summary>
    private T GetFocusedTag<T>(out TreeListNode focused)
    {
        focused = treeListMain.FocusedNode ?? throw new InvalidOperationException();
        return (T)focused.Tag;
    }

    /// <summary>
    /// Rebuilds from scratch: it clears all nodes, then creates one element per filtered ungrouped
    /// line (with a null parent), followed by one per filtered group. Each element constructor
    /// receives this control, and the created objects are not kept here.
    /// </summary>
    private void BuildTree()
    {
        treeListMain.ClearNodes();
        foreach (var line in _storage.Lines.Values.Where(_lineFilter)) 
            new BmMacroLineElement(this, null, line);
        foreach (var group in _storage.Grouped.Values.Where(_groupFilter))
            new BmMacroLineGroupElement(this, group);
    }

    private TreeListNode AddMacroLineGroup(BmMacroLineGroup g, out BmMacroLineGroupElement? bmMacroLineGroupElement)
    {
        bmMacroLineGroupElement = new BmMacroLineGroupElement(this, g);
        return bmMacroLineGroupElement.Node;
    }

    /// <summary>
    /// Lists the macro's own stations, then its Interpolated station, then its Interrupted station.
    /// For example, a macro with stations S1 and S2 yields S1, S2, Interpolated, Interrupted.
    /// BeginInit and EndInit bracket the swap of items.
    /// </summary>
    private void UpdateStationCombobox(BmMacro macro)
    {
        repositoryItemComboBoxStations.BeginInit();
        repositoryItemComboBoxStations.Items.Clear();
        repositoryItemComboBoxStations.Items.AddRange(macro.Stations.Values.Append<BmMacro.IStation>(macro.Interpolated).Append(macro.Interrupted).ToArray());
        repositoryItemComboBoxStations.EndInit();
    }

    private void UpdateCurrentNodePropertyGrid() => propertyGridControlCurrentNode.RefreshAllProperties();
    
    /// <summary>
    /// Batches all cell writes between BeginUpdate and EndUpdate, then refreshes the property grid
    /// so it shows the same values.
    /// </summary>
    public void UpdateAllNodes()
    {
        treeListMain.BeginUpdate();
        foreach(var node in treeListMain.NodesIterator.All)
            UpdateNode(node);
        treeListMain.EndUpdate();

        UpdateCurrentNodePropertyGrid();
    }

    public void UpdateCurrentNode() => UpdateNode(treeListMain.FocusedNode);

    /// <summary>
    /// Throws if the node carries no Element. Otherwise it pulls each column's value from the
    /// element, keyed by the column's Columns tag.
    /// </summary>
    public void UpdateNode(TreeListNode node)
    {
        if (node.Tag is not Element element) 
            throw new InvalidOperationException("No valid element");

        foreach (TreeListColumn col in treeListMain.Columns)
            treeListMain.SetRowCellValue(node, col, element.GetValue(((Columns)col.Tag)));
    }

    /// <summary>
    /// A node without an Element keeps the tree's default editor, whereas the editing variant below
    /// throws in that case.
    /// </summary>
    private void treeList1_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
    {
        Columns parentItemCol;
        if (e.Column.Tag is Columns eventCol)
            parentItemCol = eventCol;
        else
            throw new InvalidOperationException("parentItemCol tag");

        if (e.Node.Tag is not Element element)
            return;

        e.RepositoryItem = element.GetNodeCellEdit(this,parentItemCol);
    }

    private void treeList1_CustomNodeCellEditForEditing(object sender, GetCustomNodeCellEditEventArgs e)
    {
        Columns parentItemCol;
        if (e.Column.Tag is Columns eventCol)
            parentItemCol = eventCol;
        else
            throw new InvalidOperationException("parentItemCol tag");

        if (e.Node.Tag is not Element element)
            throw new InvalidOperationException("no Node tag");

        e.RepositoryItem = element.GetNodeCellEditForEditing(this, parentItemCol);
    }

    /// <summary>
    /// Writes the edited value into the element first. ShouldRedraw then reports whether a redraw
    /// is needed and, through its out value, whether triangulations must be recomputed before
    /// drawing.
    /// </summary>
    private void treeList1_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        Columns column;
        if (e.Column.Tag is Columns eventCol)
            column = eventCol;
        else
            throw new InvalidOperationException("parentItemCol tag");

        if (e.Node.Tag is not Element element)
            throw new InvalidOperationException("no Node tag");

        element.SetValue(column, e.Value);
        if (element.ShouldRedraw(column, out var updateTriangulations))
            Redraw(element, updateTriangulations);
    }

    /// <summary>
    /// Rebuilds triangulations only when asked. It then redraws the group the element belongs to,
    /// or its line when it has no group root, and finally refreshes the buffered graphic nodes.
    /// </summary>
    private void Redraw(Element element, bool updateTriangulations = true)
    {
        if (updateTriangulations)
            Update(element);

        if (element.GroupRootElement is not null)
            element.GroupRootElement.Group.Redraw();
        else
            element.LineRootElement.Line.Redraw();
        
        Redraw();
    }

    private void Redraw() => baseModuleInterface._Instance.RefreshBufferedNodes();
    

    /// <summary>
    /// Always works on the element's line root, even for an element inside a group.
    /// </summary>
    private void Update(Element element)
    {
        element.LineRootElement.Line.UpdateTriangulations(false);
    }

    /// <summary>
    /// Maps each caption to its position and moves the category rows in that order; for example,
    /// ("General", "Geometry") gives General→0 and Geometry→1. A category caption not listed in
    /// order throws KeyNotFoundException, and a duplicate caption in order throws
    /// ArgumentException.
    /// </summary>
    private void AssureCategoryOrder(PropertyGridControl propertyGrid, params string[] order)
    {
        var dict = order.Select((caption,index) => (caption,index)).ToDictionary(t => t.caption, t => t.index);
        // ToList takes a snapshot first, so MoveRow can change the rows collection while the loop
        // runs.
        foreach (var row in propertyGrid.Rows.Where(propertyGrid.IsCategoryRow).OrderBy(row => dict[row.Caption]).ToList())
        {
            propertyGrid.MoveRow(row, null, false);
        }
    }

    /// <summary>
    /// Selects the options object, makes all its rows editable, and shows the options panel.
    /// HideEditorOptions reverses the selection and the visibility.
    /// </summary>
    private void ShowEditOptions(object options)
    {
        propertyGridControlEditOptions.SelectedObject = options;
        UiExtensions.SetAllPropertyGridRowsEditable(propertyGridControlEditOptions);
        layoutControlItemEditOptions.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
    }

    private void HideEditorOptions()
    {
        propertyGridControlEditOptions.SelectedObject = null;
        layoutControlItemEditOptions.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
    }

    /// <summary>
    /// Only the Plus button is expected; any other button kind throws. The focused node's Tag is
    /// cast to station changes without a check. The menu offers custom creation first, then one
    /// entry per station chain preset of the line's macro.
    /// </summary>
    private void repositoryItemButtonEditStationChanges_ButtonClick(object? sender, ButtonPressedEventArgs? e)
    {
        if (e.Button.Kind !=ButtonPredefines.Plus)
            throw new InvalidOperationException();

        TreeListNode focused = treeListMain.FocusedNode;
        
        var stationPoints = (BmMacroLineStationChanges)focused.Tag;
        var line = stationPoints.Parent.Line;
        var macro = line.Macro;

        DevExpress.Utils.Menu.DXPopupMenu popupMenu = new DevExpress.Utils.Menu.DXPopupMenu();
        popupMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Create (plan)", (_, _) => CreateStationChangeCustom(focused,stationPoints,line,macro)));


        foreach (var preset in macro.StationChains.Values)
        {
            popupMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(preset.Name, (oSender, eSender) =>
            {
                CreateStationChangePreset(focused, stationPoints, line, macro, preset);
            })
            { Enabled = preset.Entries.Count > 0});
        }

        // MousePosition is in screen coordinates, so it is converted to this control's client
        // space for the popup.
        popupMenu.ShowPopup(this, this.PointToClient(MousePosition));
    }

    /// <summary>
    /// Shows default values in the options panel, then loops so several station changes can be
    /// placed in a row. The loop ends as soon as either pick returns null, and a pair is used only
    /// when both points were picked.
    /// </summary>
    private void CreateStationChangeCustom(TreeListNode focused, BmMacroLineStationChanges stationPoints, BmMacroLine line, BmMacro macro)
    {
        var editOptions = new EditOptions.AddStationDefaultValues(stationPoints.LineRootElement.Line.Macro);
        UpdateStationCombobox(macro); // not for UpdateAllNodes because station changes can only be accessed when their station entry node is expanded
        ShowEditOptions(editOptions);
        while (true)
        {
            var point1 = _picker.PickPoint();
            if (point1 is null) 
                break;
            // While the second point is being picked, the callback redraws the station-changes
            // element so the view updates during picking.
            var point2 = _picker.PickPoint(false, data => Redraw(stationPoints));
            if(point2 is null) 
                break;




            // Both the up-reference and forced-up-vector modes start as NoChange. Stations and
            // overrides are read from the options panel at this pick, so edits made between picks
            // apply to later changes.
            var stationIntersection = new BmMacroLine.StationChangeIntersection(point1, point2, editOptions.StationNext, line,
                BmMacroLine.UpReferenceModeChanges.NoChange, BmMacroLine.ForcedUpVectorModeChanges.NoChange)
            {
                StationPrev = editOptions.StationPrev
            };
            stationIntersection.OverridesPrev.OverrideValues(editOptions.OverridePrev);
            stationIntersection.OverridesNext.OverrideValues(editOptions.OverrideNext);
            // Override names are copied separately from the override values.
            stationIntersection.OverridesPrev.Name = editOptions.OverridePrev.Name;
            stationIntersection.OverridesNext.Name = editOptions.OverrideNext.Name;

            // The tree element is created before the change is added to the line and before the
            // redraw.
            new BmMacroLineStationChange(this, stationIntersection, stationPoints);
            stationPoints.Parent.Line.AddStationChange(stationIntersection);
            Redraw(stationPoints);
        }

        // After the loop, the panel is hidden and the node is expanded so the new children are
        // visible.
        HideEditorOptions();
        focused.Expand();
    }

    /// <summary>
    /// Uses the same two-pick loop as the custom path, but station settings come from the preset
    /// and no options panel is shown.
    /// </summary>
    private void CreateStationChangePreset(TreeListNode focused, BmMacroLineStationChanges stationPoints, BmMacroLine line, BmMacro macro, BmMacro.StationChain preset)
    {
        while (true)
        {
            var point1 = _picker.PickPoint();
            if (point1 is null)
                break;
            // The preset is converted against the first point right away. If the second pick is
            // cancelled, this station change is dropped without being added.
            var stationChange = BmMacroLine.ConvertStationChain(line, macro, preset, point1, xs => { });
            var point2 = _picker.PickPoint(false, data => Redraw(stationPoints));
            if (point2 is null)
                break;
            // The direction runs from the first picked point to the second.
            stationChange.Vector = new Vector3d(point1, point2);
            new BmMacroLineStationChange(this, stationChange, stationPoints);
            stationPoints.Parent.Line.AddStationChange(stationChange);
            Redraw(stationPoints);
        }

        focused.Expand();
    }
}
