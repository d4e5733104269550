/*
 * Edits one BmMacro in a reusable control that holds at most one live instance. The constructor
 * wires the property grid's type-based editors and keeps two combo editors in step with the global
 * component type and material lists. Before changes, callers push deep-clone snapshots of the
 * macro onto an undo stack. Undo and Redo move snapshots between the two stacks and copy the
 * chosen state back into the same macro object before calling SetMacro again. Consecutive
 * snapshots of the same stackable kind and field are merged, so one undo step covers a burst of
 * edits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using solvino;
using solvino.zalroRia;
using solvino.zalroRia.BMMacros;
using lorlaZa;
using garvotor_Imagemanagement;
using gardeZo.Interactive;
using veltaNia.garvotor_commonUI.Editors.CollectionEditor;
using veltaNia.zalvoVex;
using caldero;
using ObreDex;

namespace lorsaTra.Basis.BMMacros
{
    public partial class xctrlBMMacroManager : XtraUserControl
    {
        /// <summary>
        /// The macro being edited. Undo and Redo copy snapshot state into this same object with
        /// Assign instead of replacing the reference.
        /// </summary>
        private BmMacro _bmMacro;
        private BmMacro.StationPointer _stationPointer;
        private readonly graphicDataSourceModule _graphicDataSource;
        private readonly ElementPicker _picker;
        private TreeListNode _pointIdentitiesNode;
        private TreeListNode _lineConstructionsNode;
        private TreeListNode _edgeConstructionsNode;
        private TreeListNode _volumeConstructionsNode;
        private TreeListNode _stationChainsNode;

        /// <summary>
        /// Both stacks hold deep-cloned BmMacro states wrapped in UndoRedo entries. The top entry's
        /// caption becomes the tooltip of the matching ribbon button.
        /// </summary>
        private readonly Stack<UndoRedo> _undoStack;
        private readonly Stack<UndoRedo> _redoStack;

        bool _initializingBmMAcro = false;
        const string FIELD_NAME_NAME = "Name";

        /// <summary>
        /// Built in the constructor by CollectionEditorForm; each editor it opens is bound to the
        /// value of the focused property row's parent row.
        /// </summary>
        private readonly RepositoryItemButtonEdit _repositoryItemButtonEditEntryList;

        IContainer components;
        LayoutControl layoutControl;
        LayoutControlGroup Root;
        graphicControl2D graphicControl2D;
        LayoutControlItem layoutControlItem2DView;
        RibbonControl ribbonControlBMMakroManager;
        RibbonPage ribbonPage1;
        RibbonPageGroup ribbonPageGroupImport;
        BarButtonItem barButtonItemImportBTM;
        private BarButtonItem barButtonItemPickObject;
        PropertyGridControl propertyGridControl;
        LayoutControlItem layoutControlItem2;
        TreeList treeListMacro;
        LayoutControlItem layoutControlItem3;
        TreeListColumn treeListColumnName;
        RepositoryItemTextEdit repositoryItemTextEditReadonly;
        RepositoryItemButtonEdit repositoryItemButtonEditPointIdentityConstructionPairs;
        RepositoryItemButtonEdit repositoryItemButtonEditLineConstructions;
        RepositoryItemButtonEdit repositoryItemButtonEditEdgeConstructions;
        RepositoryItemButtonEdit repositoryItemButtonEditVolumeConstructions;
        private RepositoryItemComboBox repositoryItemComboBoxPointDefinitions;
        private RepositoryItemComboBox repositoryItemComboBoxLineConstructions;
        private RepositoryItemComboBox repositoryItemComboBoxEdgeConstructions;
        LayoutControlGroup layoutControlGroup1;
        SplitterItem splitterItem1;
        RibbonPageGroup ribbonPageGroupGraphics;
        BarToggleSwitchItem barToggleSwitchItemPointNames;
        RibbonPageGroup ribbonPageGroupHideElements;
        BarCheckItem barCheckItemDrawPointNames;
        BarCheckItem barCheckItemDrawPointSource;
        RibbonPageGroup ribbonPageGroupConstruction;
        BarButtonItem barButtonItemBTMacroOnPoint;
        BarButtonItem barButtonItemImportLayerMacroRight;
        DevExpress.XtraGrid.GridControl gridControlExpressions;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewExpressions;
        private LayoutControlItem layoutControlItem5;
        private SimpleButton simpleButtonAddNewExpression;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem6;
        private SplitterItem splitterItem2;

        /// <summary>
        /// Starts as an empty list in the constructor.
        /// </summary>
        private List<BmMacro.IdentityExpressionPair> _expressionDataSource;
        private RepositoryItemButtonEdit repositoryItemButtonExpressionName;
        private RepositoryItemButtonEdit repositoryItemButtonEditComparison;
        private RepositoryItemButtonEdit repositoryItemButtonEditPointConstruction;
        private BarButtonItem barButtonItemSave;
        private BarButtonItem barButtonItemLoad;
        private RibbonPageGroup ribbonPageGroup2;
        private RepositoryItemButtonEdit repositoryItemButtonEditVolumeConstructionElement;
        private RepositoryItemButtonEdit repositoryItemButtonEditPointIdentityElement;
        private RepositoryItemButtonEdit repositoryItemButtonEditLineConstructionElement;
        private RepositoryItemButtonEdit repositoryItemButtonEditEdgeConstructionElement;
        private RepositoryItemButtonEdit repositoryItemButtonEditEdgeEntry;
        private ComboBoxEdit comboBoxEditStationVariant;
        private LayoutControlItem layoutControlItemStationVariants;
        private PropertyGridControl propertyGridControlDefaultVariables;
        private LayoutControlItem layoutControlItemDefaultVariables;
        private BarButtonItem barButtonItemSelectExisting;
        private TextEdit textEditMacroName;
        private LayoutControlItem layoutControlItemMacroName;
        private BarButtonItem barButtonItemDeleteMacro;
        private BarButtonItem barButtonItemAddCurrent;
        private BarButtonItem barButtonItemNew;
        private BarButtonItem barButtonItemCircle;
        private RepositoryItemCheckEdit repositoryItemCheckEdit;
        private BarButtonItem barButtonItemRectAroundCenter;
        private BarButtonItem barButtonItemFanBy3Points;
        private BarButtonItem barButtonItemDepthGauge;
        private RepositoryItemButtonEdit repositoryItemButtonEditExpressionString;
        private RepositoryItemButtonEdit repositoryItemButtonEditGenericButton;
        private SimpleButton simpleButtonExpressionHelp;
        private LayoutControlItem layoutControlItem1;
        private BarButtonItem barButtonItemUndo;
        private BarButtonItem barButtonItemRedo;
        private RibbonPageGroup ribbonPageGroup5;
        private RepositoryItemComboBox repositoryItemComboBoxComponentTypes;
        private RepositoryItemComboBox repositoryItemComboBoxMaterials;
        private BarButtonItem barButtonItemImportLayerMacroLeft;
        private BarButtonItem barButtonItemLayerMacroOnPointRight;
        private BarButtonItem barButtonItemLayerMacroOnPointLeft;
        private BarCheckItem barCheckItemLines;
        private RepositoryItemButtonEdit repositoryItemButtonEditStationChains;
        private RepositoryItemButtonEdit repositoryItemButtonEditStationChain;
        private BarButtonItem barButtonItemCopy;
        private ComboBoxEdit comboBoxEditOverrideVariants;
        private LayoutControlItem layoutControlItemOverrides;
        private RepositoryItemButtonEdit repositoryItemButtonEditDefaultVariable;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController;
        private BarButtonItem barButtonItemMeasure;
        private SplitterItem splitterItem3;
        private BarButtonItem barButtonItemConvertToExternalLineIntersection;
        private BarButtonItem barButtonItemCopyConstruction;
        private BarButtonItem barButtonItemRemoveUnused;
        private RepositoryItemButtonEdit repositoryItemButtonEditAngleRef;
        /// <summary>
        /// Reads through _stationPointer on every access, so it follows whichever station the
        /// pointer names at that moment.
        /// </summary>
        private solvino.zalroRia.BMMacros.BmMacro.Station CurrentStation => _stationPointer.CurrentStation;
        /// <summary>
        /// The single live instance handed out by GetOrCreateInstance. CurrentInstance clears it
        /// lazily once the control has been disposed.
        /// </summary>
        private static xctrlBMMacroManager _instance = null;

        /// <summary>
        /// Returns null both when no instance was created and when the stored one is disposed. In
        /// the second case it also resets the field, so the next GetOrCreateInstance builds a fresh
        /// control.
        /// </summary>
        public static xctrlBMMacroManager CurrentInstance
        {
            get
            {
                if (_instance == null) return null;
                if (_instance.IsDisposed)
                {
                    _instance = null;
                    return null;
                }
                return _instance;
            }
        }

        /// <summary>
        /// Each ribbon item gets a 24x24 image looked up by file name from the shared image
        /// management. The copy icon is reused for both barButtonItemCopy and
        /// barButtonItemCopyConstruction.
        /// </summary>
        public void setIcons()
        {
            barButtonItemSave.ImageOptions.Image = Management._Instance.GetImage("Save_64x64.png", true, 24, 24);
            barButtonItemLoad.ImageOptions.Image = Management._Instance.GetImage("Opened_64x64.png", true, 24, 24);
            barButtonItemSelectExisting.ImageOptions.Image = Management._Instance.GetImage("MultipleObjects_64x64.png", true, 24, 24);
            barButtonItemNew.ImageOptions.Image = Management._Instance.GetImage("New_64x64.png", true, 24, 24);
            barButtonItemCopy.ImageOptions.Image = Management._Instance.GetImage("Copy_64x64.png", true, 24, 24);
            barButtonItemDeleteMacro.ImageOptions.Image = Management._Instance.GetImage("Delete_64x64.png", true, 24, 24);
            barButtonItemAddCurrent.ImageOptions.Image = Management._Instance.GetImage("Add&Subtract_64x64.png", true, 24, 24);

            barButtonItemImportBTM.ImageOptions.Image = Management._Instance.GetImage("ImportToTopSoil_64x64.png", true, 24, 24);
            barButtonItemImportLayerMacroRight.ImageOptions.Image = Management._Instance.GetImage("download-page-left-to-right_64x64.png", true, 24, 24);
            barButtonItemImportLayerMacroLeft.ImageOptions.Image = Management._Instance.GetImage("download-page-right-to-left_64x64.png", true, 24, 24);
            barButtonItemLayerMacroOnPointRight.ImageOptions.Image = Management._Instance.GetImage("Layerimport_right_64x64.png", true, 24, 24);
            barButtonItemLayerMacroOnPointLeft.ImageOptions.Image = Management._Instance.GetImage("Layerimport_left_64x64.png", true, 24, 24);
            barButtonItemBTMacroOnPoint.ImageOptions.Image = Management._Instance.GetImage("LayerImport_64x64.png", true, 24, 24);
            barButtonItemMeasure.ImageOptions.Image = Management._Instance.GetImage("in_length_64x64.png", true, 24, 24);
            barButtonItemRemoveUnused.ImageOptions.Image = Management._Instance.GetImage("Delete_Schedule_64x64.png", true, 24, 24);

            barButtonItemCircle.ImageOptions.Image = Management._Instance.GetImage("Circle_64x64.png", true, 24, 24);
            barButtonItemRectAroundCenter.ImageOptions.Image = Management._Instance.GetImage("TriAngadjustableUnit_64x64.png", true, 24, 24);
            barButtonItemFanBy3Points.ImageOptions.Image = Management._Instance.GetImage("TriAngReconstruction_64x64.png", true, 24, 24);
            barButtonItemDepthGauge.ImageOptions.Image = Management._Instance.GetImage("TriAngDepthmeasurement_64x64.png", true, 24, 24);

            barCheckItemDrawPointNames.ImageOptions.Image = Management._Instance.GetImage("PointText_64x64.png", true, 24, 24);
            barCheckItemDrawPointSource.ImageOptions.Image = Management._Instance.GetImage("PointSymbol_64x64.png", true, 24, 24);
            barButtonItemPickObject.ImageOptions.Image = Management._Instance.GetImage("PickObject_64x64.png", true, 24, 24);
            barButtonItemCopyConstruction.ImageOptions.Image = Management._Instance.GetImage("Copy_64x64.png", true, 24, 24);
        }

        /// <summary>
        /// Reuses the live instance when there is one. newInstance is true only when the control
        /// was constructed during this call.
        /// </summary>
        public static xctrlBMMacroManager GetOrCreateInstance(out bool newInstance)
        {
            var instance = CurrentInstance;
            newInstance = false;
            if (instance == null)
            {
                instance = new xctrlBMMacroManager();
                _instance = instance;
                newInstance = true;
            }
            return instance;
        }
        /// <summary>
        /// The constructor is private, so controls come only from GetOrCreateInstance, which
        /// records them in _instance.
        /// </summary>
        private xctrlBMMacroManager()
        {
            InitializeComponent();
            setIcons();

            // The stacks, the graphic module and the picker are all set up before the first macro
            // is loaded at the end of the constructor.
            _undoStack = new Stack<UndoRedo>();
            _redoStack = new Stack<UndoRedo>();

            // The picker works on the graphic module taken from the embedded 2D view, not on a
            // separate data source.
            _graphicDataSource = graphicControl2D.InitLocalGraphicModule();
            _picker = new ElementPicker(_graphicDataSource);

            treeListColumnName.FieldName = "Name";

            // The combo box is seeded with the component types that already exist. Later additions
            // and removals arrive through the two handlers attached below.
            repositoryItemComboBoxComponentTypes.Items.AddRange(garvotor_ComponentTypes._Instance.ComponentTypeList);

            // These handlers keep the combo box items in step with the global component type list.
            // They are detached when the control is disposed.
            garvotor_ComponentTypes._Instance.ComponentTypeAdded += OnGlobalComponentTypeAdded;

            garvotor_ComponentTypes._Instance.ComponentTypeRemoving += OnGlobalComponentTypeRemoving;

            repositoryItemComboBoxMaterials.Items.AddRange(
                StyleManagement._Instance.GarvotorMaterialList.ToArray());

            // Material additions and removals are mirrored the same way, and detached the same
            // way.
            StyleManagement._Instance.MaterialAdded += OnGlobalMaterialAdded;

            StyleManagement._Instance.MaterialRemoving += OnGlobalMaterialRemoving;

            // The global singletons keep references to these handlers. Detaching them on Disposed
            // stops a disposed control from staying referenced and from receiving list updates.
            Disposed += (s, e) =>
            {
                garvotor_ComponentTypes._Instance.ComponentTypeAdded -= OnGlobalComponentTypeAdded;
                garvotor_ComponentTypes._Instance.ComponentTypeRemoving -= OnGlobalComponentTypeRemoving;
                StyleManagement._Instance.MaterialAdded -= OnGlobalMaterialAdded;
                StyleManagement._Instance.MaterialRemoving -= OnGlobalMaterialRemoving;
            };

            //Make all pointconstructions, line constructions, comparisons and angleRefs available as row editor
            propertyGridControl.DefaultEditors.Add(typeof(BmMacro.PointIdentity), repositoryItemComboBoxPointDefinitions);
            // DefaultEditors maps a property type to an editor, so every grid row whose value has
            // one of these types uses the editor given here.
            propertyGridControl.DefaultEditors.Add(typeof(BmMacro.IPointConstruction), repositoryItemButtonEditPointConstruction);
            propertyGridControl.DefaultEditors.Add(typeof(BmMacro.ILineConstruction), repositoryItemComboBoxLineConstructions);
            propertyGridControl.DefaultEditors.Add(typeof(BmMacro.IEdgeConstruction), repositoryItemComboBoxEdgeConstructions);
            propertyGridControl.DefaultEditors.Add(typeof(BmMacro.IComparison), repositoryItemButtonEditComparison);
            propertyGridControl.DefaultEditors.Add(typeof(BmMacro.IAngleRef), repositoryItemButtonEditAngleRef);

            // Component type and material rows use the two combo boxes kept in sync with the
            // global lists above.
            propertyGridControl.DefaultEditors.Add(typeof(garvotor_ComponentType), repositoryItemComboBoxComponentTypes);
            propertyGridControl.DefaultEditors.Add(typeof(GARVOTORMaterial), repositoryItemComboBoxMaterials);

            _expressionDataSource = new List<BmMacro.IdentityExpressionPair>();


            // The editor starts on a new macro with one station, filled by FillMissing before it
            // is shown through SetMacro.
            _bmMacro = new BmMacro();
            _bmMacro.AddStation(new BmMacro.Station(_bmMacro));
            _bmMacro.FillMissing();
            SetMacro(_bmMacro, true, false, false);

            // The pattern accepts a single letter or digit, or two or more characters that begin
            // with two letters or digits and may go on with underscores. For example "ab_1"
            // matches, while "a_b" and "_x" do not, because an underscore may not be the first or
            // second character.
            repositoryItemButtonExpressionName.Mask.EditMask = "[A-Za-z0-9]|[A-Za-z0-9][A-Za-z0-9]+[A-Za-z0-9_]*";

            // The factory reads propertyGridControl.FocusedRow.ParentRow when an editor is
            // created, so it depends on a focused row that has a parent row at that moment.
            _repositoryItemButtonEditEntryList = CollectionEditorForm.AsRepositoryItem<EntryCollectionEditor, IList>(
                    list => new EntryCollectionEditor(
                        propertyGridControl.FocusedRow.ParentRow.Properties.Value, list));

            // Attaches the shared tooltip controller to the ribbon and applies its super tooltips
            // to the ribbon items.
            ToolTipManager.AssignToolTipControllerRibbon(ribbonControlBMMakroManager);
            ToolTipManager.Instance.ApplySuperToolTips(ribbonControlBMMakroManager);
        }

        /// <summary>
        /// These four handlers mirror global list changes into the combo box items by the same
        /// object reference.
        /// </summary>
        private void OnGlobalComponentTypeAdded(object ct) => repositoryItemComboBoxComponentTypes.Items.Add(ct);

        private void OnGlobalComponentTypeRemoving(object ct) => repositoryItemComboBoxComponentTypes.Items.Remove(ct);

        private void OnGlobalMaterialAdded(object m) => repositoryItemComboBoxMaterials.Items.Add(m);

        private void OnGlobalMaterialRemoving(object m) => repositoryItemComboBoxMaterials.Items.Remove(m);

        /// <summary>
        /// Wraps plain text as a SuperToolTip with a single item.
        /// </summary>
        private static DevExpress.Utils.SuperToolTip ToSuperTip(string text)
        {
            var stip = new DevExpress.Utils.SuperToolTip();

            var titem = stip.Items.Add(text);

            return stip;
        }
        /// <summary>
        /// Disables each button when its stack is empty. Otherwise it shows the stack depth in the
        /// caption, for example "Desfazer [3]" with three entries, and puts the caption of the
        /// entry that would be applied next into the tooltip.
        /// </summary>
        private void UpdateUndoRedoButtons()
        {
            if (_undoStack.Count == 0)
            {
                barButtonItemUndo.Enabled = false;
                barButtonItemUndo.SuperTip = null;
                barButtonItemUndo.Caption = "Desfazer";
            }
            else
            {
                barButtonItemUndo.Enabled = true;
                barButtonItemUndo.SuperTip = ToSuperTip(_undoStack.Peek().Caption);
                barButtonItemUndo.Caption = string.Format("{0} [{1}]", "Desfazer", _undoStack.Count);
            }


            if (_redoStack.Count == 0)
            {
                barButtonItemRedo.Enabled = false;
                barButtonItemRedo.SuperTip = null;
                barButtonItemRedo.Caption = "Refazer";
            }
            else
            {
                barButtonItemRedo.Enabled = true;
                barButtonItemRedo.SuperTip = ToSuperTip(_redoStack.Peek().Caption);
                barButtonItemRedo.Caption = string.Format("{0} [{1}]", "Refazer", _redoStack.Count);
            }
        }

        /// <summary>
        /// Snapshots the macro as it is at the call and pushes it with the given merge settings.
        /// Callers therefore push before they change _bmMacro, so undo restores the earlier state.
        /// </summary>
        private void PushUndo(string caption, UndoRedo.StackableTypes stackableType = UndoRedo.StackableTypes.NonStackable, string fieldName = null, bool clearRedo = true, bool forceKeyframe = false, bool invalidateCache = false)
        {
            // invalidateCache drops the points cached by the macro's default variables.
            if (invalidateCache)
                _bmMacro.DefaultVariables.ClearCache();

            // A deep clone is needed because later edits to _bmMacro must not alter the stored
            // snapshot. The cache is cleared beforehand, so the snapshot does not carry it.
            var deepClone = SerializationTool.DeepClone(_bmMacro);

            var ur = new UndoRedo(caption, deepClone, stackableType, fieldName);

            PushUndo(ur, clearRedo, forceKeyframe);
        }

        /// <summary>
        /// forceKeyframe always pushes a new entry, even when it could be merged into the top one.
        /// </summary>
        private void PushUndo(UndoRedo undoRedo, bool clearRedo = true, bool forceKeyframe = false)
        {
            // A new edit makes the redo history invalid. Redo passes false here so that the
            // remaining redo entries survive.
            if (clearRedo)
            {
                _redoStack.Clear();
                barButtonItemRedo.Enabled = false;
            }

            // The redo stack is cleared before the merge check, so even a merged push drops redo
            // history. For example, with repeated stackable pushes for field "Name", only the
            // first is stored, and one undo returns to the state before the first keystroke.
            if (_undoStack.Count > 0 && !forceKeyframe)
            {
                var prev = _undoStack.Peek();
                if (prev.StackableType != UndoRedo.StackableTypes.NonStackable
                    && prev.StackableType == undoRedo.StackableType
                    && string.Equals(prev.FieldName, undoRedo.FieldName))
                {
                    //don't add multiple undos of the same type, otherwise typing would generate a lot of undos.
                    return;
                }
            }
            // The button update runs only when an entry was actually added. A merged push returns
            // early, leaving the caption count unchanged.
            _undoStack.Push(undoRedo);
            UpdateUndoRedoButtons();
        }
        /// <summary>
        /// Requires a non-empty undo stack, since Stack.Pop throws InvalidOperationException when
        /// empty; the Undo button is disabled in that state.
        /// </summary>
        private void Undo()
        {
            var undoRedo = _undoStack.Pop();

            // The redo snapshot has to be taken before Assign, because it must capture the state
            // that is being undone.
            PushRedo(undoRedo);

            // Copies the snapshot into the existing macro object and then runs SetMacro again.
            _bmMacro.Assign(undoRedo.State);
            SetMacro(_bmMacro, false, false, true);

            UpdateUndoRedoButtons();

            return;

            // Keeps the popped entry's caption, stackable type and field name, but stores a clone
            // of the current macro as the state to return to.
            void PushRedo(UndoRedo u)
            {
                 var deepClone = SerializationTool.DeepClone(_bmMacro);

                _redoStack.Push(new UndoRedo(u.Caption, deepClone, u.StackableType, u.FieldName));
            }
        }
        /// <summary>
        /// Requires a non-empty redo stack. It pushes a snapshot of the current state to the undo
        /// stack before restoring the redo state.
        /// </summary>
        private void Redo()
        {
            var undoRedo = _redoStack.Pop();

            // This overload uses the default NonStackable type, so a redone step is never merged
            // with the edit that follows it, whatever type the original entry had.
            PushUndo(undoRedo.Caption, clearRedo: false);

            _bmMacro.Assign(undoRedo.State);
            SetMacro(_bmMacro, false, false, true);

            UpdateUndoRedoButtons();
        }

        /// <summary>
        /// Fills the rest of a tree list row with nulls up to the column count. For example, with
        /// three columns, PadTreeListValues("A") gives ["A", null, null]. No arguments gives all
        /// nulls, and more values than columns throws InvalidOperationException.
        /// </summary>
        private object[] PadTreeListValues(params object[] values)
        {
            if (values.Length > treeListMacro.Columns.Count)
                throw new InvalidOperationException();

            return values.Concat(Enumerable.Repeat((object)null, treeListMacro.Columns.Count - values.Length))
                .ToArray();
        }
    }
}
