/*
 * Builds and drives a 3D triangulation editing control. The constructor creates the fixed root
 * nodes, four buffered pseudo-data items, the undo/redo stacks and the fixed list of editor modes,
 * then lays out one button per mode in groups by category. A mode button's click goes to
 * SwitchEditorMode, which aborts the active mode and removes its node and draw buffers. It then
 * creates a node for the new mode with the mode's display items, options grid, extra controls and
 * default editors, and redraws. _currentMode and _currentModeNodeID are shared state that change
 * together, and the node ID is only meaningful while a mode is active.
 */
using valtenia.VectorGeometry;
using solvino.zalroRia;
using static solvino.zalroRia.MeshMedic;
using lorlaZa;
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using zalroRia;
using TriangulationEditor = lorsaTra.Common.TriangulationEditor.TriangulationEditor;


namespace lorsaTra.Common.TriangulationEditor
{
    /// <summary>
    /// Main Part of control.
    /// </summary>
    public partial class TriangulationEditor : BaseTriangulationEditor
    {
        private readonly IVolumeObjectStorage _storage;
        /// <summary>
        /// Uses exact point equality, so two points count as the same only when their coordinates
        /// match exactly, with no tolerance.
        /// </summary>
        private readonly HashSet<Point> _protectedPoints;
        /// <summary>
        /// List of all inputStates, thought to set the buttons etc.
        /// </summary>
        private IEditorMode[] _allModes;
        /// <summary>
        /// Current Mode.
        /// </summary>
        private IEditorMode _currentMode;
        /// <summary>
        /// Tree node holding the active mode's display items; it is created in SwitchEditorMode and
        /// read only while _currentMode is non-null.
        /// </summary>
        private int _currentModeNodeID;
        private IPointFactory _pointFactory;
        private readonly Stack<IUndoRedo> _undoStack;
        private readonly Stack<IUndoRedo> _redoStack;

        /// <summary>
        /// The four pseudo items below are registered as buffered and hung as leaves under
        /// PseudoRootId in the constructor.
        /// </summary>
        private readonly MasterItem _pseudoEditables;
        private readonly MasterItem _pseudoTrashCans;
        private readonly MasterItem _pseudoWireFrames;
        private readonly MasterItem _pseudoNormals;
        private int _errorBoundingBoxId;
        private int _errorSearchIndex;
        private IReadOnlyList<int> _currentSelection;
        private ITriangulationEditorExport _export;
        private IReadOnlyList<MedicModes> _allowedRepairOptions;
        private int _cachedErrorCount;

        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Constructor.
        /// </summary>
        public TriangulationEditor()
        {
            InitializeComponent();
            // New points are created through this factory as plain Point instances built by the
            // parameterless constructor.
            _pointFactory = new DynamicPointFactory<Point>(() => new Point());
            _protectedPoints = new HashSet<Point>(Point.ExactPointEquality);

            _control3D.ViewMouseMove += Control3D_MouseMove;
            // Two handlers share the key-preview-down event, and multicast delegates run in
            // subscription order, so the F-key handler sees each key before the general handler.
            _control3D.UserControlKeyPreviewDown += UserControl3D_KeyPreviewDownFKeys;
            _control3D.UserControlKeyPreviewDown += UserControl3D_KeyPreviewDown;
            _control3D.UserControlKeyPreviewUp += UserControl3D_KeyPreviewUp;
            _control3D.UserControlMouseLeave += UserControl3D_MouseLeave;
            _control3D.UserControlPreviewMouseDown += UserControl3D_PreviewMouseDown;
            _control3D.UserControlPreviewMouseUp += UserControl3D_PreviewMouseUp;
            // Runs the console-hiding method when the control is disposed; that method has an
            // empty body.
            Disposed += (_, _) => HideMongodbDebugConsole();

            // All four top-level nodes hang under node 0; only the editable and display roots
            // start expanded and active.
            PseudoRootId = AddChildNode(0, ("Root"), true/*IsShown*/, false, false);
            EditableRootId = AddChildNode(0, ("Editables"), true/*IsShown*/, true/*IsExpanded*/, true/*IsActive*/);
            DisplayRootId = AddChildNode(0, ("Displays"), true/*IsShown*/, true/*IsExpanded*/, true/*IsActive*/);
            ExternalRootId = AddChildNode(0, ("External"), true, false, false);
            _pseudoEditables = new MasterItem(this);
            _pseudoTrashCans = new MasterItem(this);
            _pseudoWireFrames = new MasterItem(this);
            _pseudoNormals = new MasterItem(this);
            AddBuffered(_pseudoEditables);
            AddBuffered(_pseudoTrashCans);
            AddBuffered(_pseudoWireFrames);
            AddBuffered(_pseudoNormals);
            AddLeaf(PseudoRootId, _pseudoEditables, ("Editables DataSource"), true, true);
            var trashCansId = AddLeaf(PseudoRootId, _pseudoTrashCans, ("Deleted DataSource"), true, true);
            AddLeaf(PseudoRootId, _pseudoWireFrames, ("WireFrames"), true, true);
            AddLeaf(PseudoRootId, _pseudoNormals, ("Normals"), true, true);
            PolyLinesNodeId = AddChildNode(DisplayRootId, ("PolyLines and Points"), true/*IsShown*/, true/*IsExpanded*/, false);

            _undoStack = new Stack<IUndoRedo>();
            _redoStack = new Stack<IUndoRedo>();
            // Called only once both stacks exist, so the initial undo/redo state reflects two
            // empty stacks.
            UpdateUndoState();

            // The array position of each mode decides its F-key label in
            // CreateButtonForEditorMode: the first twelve get F1 to F12, and the remaining nine
            // get "2 F1" to "2 F9".
            _allModes = new IEditorMode[]
            {
                new DeleteTriangle(this),
                new FloodFillDelete(this),
                new DeletePoint(this),
                new DeleteWireframeEdge(this),
                new ReducePoint(this),
                new ConstructTriangle(this),
                new TriangulateLine3D(this),
                new CloseHole(this),
                new TriangulatePolygons(this),
                new MovePoint(this),
                new InsertPoint(this),
                new FlipEdge(this),
                new InvertNormal(this),
                new DrawLine3D(this),
                new MeasureLength(this),
                new MeasureArea(this),
                new IntersectItems(this),
                new IntersectTriangles(this),
                new ExtendLine(this),
				new GrabPoint(this),
                new TransformTriangulation(this)
            };
            // Must follow the _allModes assignment, because it builds the buttons from that array.
            // It reads Handle, which in WinForms forces the window handle to be created here.
            RefreshEditorModes();
            _errorSearchIndex = 0;
            _errorBoundingBoxId = -1;
            comboBoxEditErrorSearch.Properties.Items.AddRange(new[] {
                ErrorSearchModes.AllGrouped,
                ErrorSearchModes.ColinearTrianglesGrouped,
                ErrorSearchModes.HolesGrouped,
                ErrorSearchModes.ComplexEdgesGrouped,
                ErrorSearchModes.All,
                ErrorSearchModes.ColinearTriangles,
                ErrorSearchModes.Holes,
                ErrorSearchModes.ComplexEdges,
            });
            // Starts error search on the first entry, AllGrouped.
            comboBoxEditErrorSearch.SelectedIndex = 0;
            propertyGridControlEditorModeProperties.ShowButtonMode = DevExpress.XtraVerticalGrid.ShowButtonModeEnum.ShowForFocusedRow;
            propertyGridControlEditorModeProperties.Rows.Clear();
            layoutControlItemEditorModeProperties.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            _export = DefaultTriangulationExports.DefaultVolumeObjectExport;
            // By default every MedicModes value is allowed as a repair option.
            _allowedRepairOptions = Enum.GetValues(typeof(MedicModes)).Cast<MedicModes>().ToList();
        }

        /// <summary>
        /// The root of all intern items.
        /// </summary>
        public int PseudoRootId { get;}

        /// <summary>
        /// Root for everything that can be edited.
        /// </summary>
        public int EditableRootId { get; }

        /// <summary>
        /// Root for everything that can be displayed from _storage.
        /// </summary>
        public int DisplayRootId { get; }

        /// <summary>
        /// External Root.
        /// </summary>
        public int ExternalRootId { get; }

        /// <summary>
        /// Root to all interfaces that can be drawn.
        /// </summary>
        public int PolyLinesNodeId { get; }

        /// <summary>
        /// Raised when the changes have been applied.
        /// </summary>
        public event Action ChangesApplied;

        private void RefreshEditorModes()
        {
            
            // The buttons are created lazily, so they come into being only when the foreach below
            // runs, after the layout has been cleared. GroupBy buffers its elements, so
            // re-enumerating a group yields the same button instances. Groups are ordered by the
            // numeric value of the category enum.
            var grouped = _allModes.Select((m, i) => (m, CreateButtonForEditorMode(m, i))).GroupBy(t => t.m.EditorCategory).OrderBy(g => (int)g.Key);
            layoutControlEditorModes.Clear(true, true);
            foreach (var editorModeCategory in grouped)
            {
                var key = editorModeCategory.Key;
                var buttons = editorModeCategory.Select(g => g.Item2);
                // Every category used by a mode must carry a LayoutGroupDataAttribute, otherwise
                // building the layout throws.
                if (!key.TryGetAttribute<LayoutGroupDataAttribute>(out var attr))
                    throw new InvalidOperationException("No Attribut for Groupcontrol exists.");
                var group = layoutControlEditorModes.AddGroup();
                group.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
                group.AppearanceGroup.BorderColor = attr.GroupBorderColor;
                group.Text = attr.GroupDisplayText;
                group.OptionsToolTip.ToolTip = attr.GroupDisplayText;
                group.TextLocation = DevExpress.Utils.Locations.Top;
                group.Tag = editorModeCategory.Key;

                var measurement = System.Drawing.Graphics.FromHwnd(Handle).MeasureString(attr.GroupDisplayText, group.AppearanceGroup.Font);
                // The Size constructor takes width first, so the measured text height becomes the
                // width and the text width plus 28 becomes the minimum height. For example, a
                // title measuring 60 by 13 gives Size(13, 88).
                var groupMinimumSize = new System.Drawing.Size((int)Math.Ceiling(measurement.Height), (int)Math.Ceiling(measurement.Width) + 28);
                foreach (var button in buttons)
                {
                    var layoutButton = group.AddItem() as DevExpress.XtraLayout.LayoutControlItem;
                    layoutButton.Control = button;
                    layoutButton.TextVisible = false;
                }
                var sumOfButtonHeights = buttons.Select(m => m.Height + m.Margin.Top + m.Margin.Bottom).Sum();
                // When a group's buttons are shorter than the title needs, a filler is added. Two
                // 28-pixel buttons with zero margins sum to 56, so against a minimum of 88 a
                // 32-pixel filler is appended.
                if(sumOfButtonHeights < groupMinimumSize.Height)
                {
                    var size = new System.Drawing.Size(buttons.First().Width, groupMinimumSize.Height - sumOfButtonHeights);
                    // The filler is disabled so it cannot be clicked. The next line copies the
                    // normal appearance onto the disabled one so the filler does not look greyed
                    // out. Its width is taken from the group's first button.
                    var button = new DevExpress.XtraEditors.SimpleButton() { Dock = DockStyle.Top, Size = size, MinimumSize = size, MaximumSize= size, Enabled = false };
                    button.AppearanceDisabled.Assign(button.Appearance);
                    var layoutButton = group.AddItem() as DevExpress.XtraLayout.LayoutControlItem;
                    layoutButton.Control = button;
                    layoutButton.TextVisible = false;
                }
        }
        }

        private void UserControl3D_PreviewMouseDown(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // A mouse-down with the right button pressed is not passed to the mode handling.
            if (e.RightButton == System.Windows.Input.MouseButtonState.Pressed)
                return;
            Control3D_MouseDown(sender, e);
        }
        private void UserControl3D_PreviewMouseUp(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Mouse-up is passed on whatever button is involved.
            Control3D_MouseUp(sender, e);
        }
        private DevExpress.XtraEditors.SimpleButton CreateButtonForEditorMode(IEditorMode mode, int index)
        {
            // Maps the mode index onto twelve F-key labels plus a "2 " prefix for the second bank.
            // For example, index 13 gives the tooltip prefix "2 F2", and index 0 gives "F1".
            var additional = index >= 12 ? "2 ": string.Empty;
            index %= 12;
            var button = new DevExpress.XtraEditors.SimpleButton
            {
                Name = $"{mode}Button",
                Size = new System.Drawing.Size(28, 28),
                Dock = DockStyle.Top,
                Text = string.Empty,
                Tag = mode,
                ToolTip = $"{additional}F{index + 1}: {mode.ToolTip}",
                MaximumSize = new System.Drawing.Size(28, 28),
                ToolTipController = DevExpress.Utils.ToolTipController.DefaultController,
                AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True
            };
            // A mode's own AdditionalImage takes precedence; otherwise the icon is looked up by
            // ImageKey in the shared SVG collection.
            button.ImageOptions.SvgImage = mode.AdditionalImage ?? svgImageCollection[mode.ImageKey];
            button.ImageOptions.SvgImageSize = new System.Drawing.Size(22, 22);
            button.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            button.Click += (_, _) => SwitchEditorMode(mode);
            return button;
        }
        /// <summary>
        /// Switches to another InputState. Always Drops the other one.
        /// </summary>
        /// <param name="mode"> The new state. Use null to just DropMode.</param>
        private void SwitchEditorMode(IEditorMode mode)
        {
            // Reselecting the active mode does nothing, so its state is not aborted.
            if (mode == _currentMode)
                return;
            if (_currentMode != null)
            {
                _currentMode.Abort();
                // Draw buffers of all triangulations under the old mode's node are released before
                // the node itself is removed.
                GetDescendingTringulationFromNodeId(_currentModeNodeID).ToList().ForEach(i => i.RemoveDrawDataBuffer());
                RemoveNode(_currentModeNodeID);
            }

            // The property grid is emptied on every switch, including a switch to no mode.
            propertyGridControlEditorModeProperties.Rows.Clear();
            propertyGridControlEditorModeProperties.SelectedObject = null;
            if (mode == null)
            {
                _currentMode = null;
            }
            else
            {
                // Each activation creates a fresh top-level node named after the mode, and the
                // node is removed again when the mode is left.
                _currentModeNodeID = AddChildNode(0, mode.ToString(), true/*IsShown*/, true/*IsExpanded*/, true/*IsActive*/);
                _currentMode = mode;
                foreach (var draws in mode.DisplayItems)
                    AddDisplayItem(_currentModeNodeID, draws.Item, draws.DisplayName, out _);
                if (propertyGridControlEditorModeProperties.SelectedObject is IEditorModeOptions modeOptions)
                    modeOptions.NeedsRefresh -= RefreshEditorOptions;
                var newOptions = _currentMode.EditorOptions;
                // Subscribing lets the options object ask the grid to refresh through
                // RefreshEditorOptions when its values change.
                if (newOptions != null)
                    newOptions.NeedsRefresh += RefreshEditorOptions;
                propertyGridControlEditorModeProperties.SelectedObject = newOptions;
                propertyGridControlEditorModeProperties.ExpandAllRows();
                // The options panel is shown only when the mode has an options object.
                layoutControlItemEditorModeProperties.Visibility = newOptions == null ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                var newControls = mode?.AdditionalControls;
                layoutControlGroupOptionsControls.Clear(true);
                // The extra-controls group is cleared and hidden when the mode offers none, and is
                // refilled otherwise.
                layoutControlGroupOptionsControls.Visibility = newControls == null ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                if (newControls != null)
                    foreach (var c in newControls)
                    {
                        var item = layoutControlGroupOptionsControls.AddItem();
                        item.TextVisible = false;
                        item.Control = c;
                    }

                var newTemplates = mode.EditorOptions?.GetDefaultEditors()?.ToList();
                if (newTemplates != null)
                    if (newTemplates.Count > 0)
                    {
                        // Only editors whose EditingType is not yet registered are added. This
                        // keeps repeated switches to the same mode from piling up duplicate
                        // default editors.
                        var existingDefaultEditorTypes = propertyGridControlEditorModeProperties.DefaultEditors.Cast<DevExpress.XtraVerticalGrid.Rows.DefaultEditor>().Select(e => e.EditingType).ToHashSet();
                        propertyGridControlEditorModeProperties.DefaultEditors.AddRange(mode.EditorOptions.GetDefaultEditors().Where(e => !existingDefaultEditorTypes.Contains(e.EditingType)).ToArray());
                    }

                // The data source is refreshed and the view redrawn only on the path that
                // activates a mode.
                RefreshDataSource();
                RedrawTriangulation();
            }
        }

        private void RefreshEditorOptions()
        {
            // Re-reads every property from the options object, then expands all rows again to
            // match the layout set in SwitchEditorMode.
            propertyGridControlEditorModeProperties.RefreshAllProperties();
            propertyGridControlEditorModeProperties.ExpandAllRows();
        }

        private void UpdateTriangulationCombobox(EditableItem item)
        {
            int newIndex = comboBoxEditMainTriangulation.Properties.Items.Add(item);
            // Only the first item added is selected automatically; later additions leave the
            // current selection unchanged.
            if (comboBoxEditMainTriangulation.Properties.Items.Count == 1)
                comboBoxEditMainTriangulation.SelectedIndex = 0;
        }

        /// <summary>
        /// Nothing in the program opens a database debug console beside the editor, so there is
        /// none to hide when the control goes.
        /// </summary>
        private static void HideMongodbDebugConsole()
        {
        }

        /// <inheritdoc/>
        public override void RedrawTriangulation()
        {
            // Adds no behaviour beyond the base redraw; SwitchEditorMode calls it after adding a
            // mode's display items.
            base.RedrawTriangulation();
        }
    }
}
