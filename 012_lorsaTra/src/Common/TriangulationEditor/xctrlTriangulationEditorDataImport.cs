/*
 * Lets the user pick an import source, then a group within it, then check rows in a grid, and adds
 * the checked items to a TriangulationEditor under a new child node. Choosing a source fills the
 * group combo with group wrappers. Choosing a group asks its wrapper for item wrappers, keeps them
 * in _dataSource and binds the grid to that list. The import button maps the checked grid rows
 * back to _dataSource and lets the group wrapper turn them into editor content: polylines, points
 * or prefab 3D models. CloseRequested is raised after cancel and after a finished import.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using valtenia.VectorGeometry;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using HelixToolkit.Wpf.SharpDX;
using torvaRel;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.Extensions.Generic;
using solvino.drareTra;
using solvino.lorlaZa;
using calvaTec;
using calvaTec.DataStructures;
using caltaBex;
using fennoNor.garvotor_common;
using alveRo;
using lorsaTra.Common.Extensions;

namespace lorsaTra.Common.TriangulationEditor
{
    public partial class xctrlTriangulationEditorDataImport : XtraUserControl
    {
        /// <summary>
        /// Receives all imported content; set once in the constructor and passed to the group
        /// wrapper on import.
        /// </summary>
        private readonly TriangulationEditor _editor;
        /// <summary>
        /// Item wrappers of the selected group, in the order the grid was bound to them, so a grid
        /// data-source row index indexes this list directly. Null after a source with no groups was
        /// chosen.
        /// </summary>
        private List<object>? _dataSource;
        /// <summary>
        /// Raised after cancel and after import; closing the panel is left to the subscriber.
        /// </summary>
        public event Action? CloseRequested;

        public xctrlTriangulationEditorDataImport(TriangulationEditor editor)
        {
            InitializeComponent();
            _editor = editor;
            // The combo holds the enum values themselves; their German labels come from the
            // display-text handlers below.
            comboBoxEditImportSource.Properties.Items.AddRange(Enum.GetValues(typeof(ImportSources)));
            // Moving the selection to the first value raises SelectedValueChanged, which fills the
            // group combo and, through its own selection, the grid.
            comboBoxEditImportSource.SelectedIndex = 0;
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            CloseRequested?.Invoke();
        }

        /// <summary>
        /// Hands the checked rows of the grid to the selected group, which adds them to the
        /// editor, and closes the panel.
        /// </summary>
        private void simpleButtonImport_Click(object sender, EventArgs e)
        {
            // Nothing is imported while no group is selected, for example when the group combo was
            // left empty and read-only.
            if (comboBoxEditImportGroup.EditValue is not IImportGroupWrapper wrapper)
                return;
            // GetSelectedRows returns row handles, which follow the grid's sorting and filtering,
            // so each is mapped to its data-source index before the lookup; after sorting by name,
            // row handle 0 may map to index 3.
            var selectedItems = gridView.GetSelectedRows()
                .Select(r => GetDataSourceItem(gridView.GetDataSourceRowIndex(r))).ToList();
            wrapper.AddToEditor(_editor, selectedItems);
            // The wrapper has already added its node and children, so the editor's data source is
            // refreshed and the triangulation redrawn before the panel closes.
            _editor.RefreshDataSource();
            _editor.RedrawTriangulation();
            CloseRequested?.Invoke();
        }

        /// <summary>
        /// Uses the Description attribute text if present, otherwise the member name; PointStorage
        /// shows as "Punktspeicher".
        /// </summary>
        private static string GetDescription(Enum e)
        {
            return e.TryGetAttribute<DescriptionAttribute>(out var attr) ? attr.Description : e.ToString();
        }

        /// <summary>
        /// Formats the value shown in the closed editor; the dropdown list items are formatted by
        /// the next handler, so both must use GetDescription to match.
        /// </summary>
        private void comboBoxEditImportSource_Properties_CustomDisplayText(object sender,
            CustomDisplayTextEventArgs e)
        {
            if (e.Value is Enum enumValue)
            {
                e.DisplayText = GetDescription(enumValue);
            }
        }

        private void comboBoxEditImportSource_Properties_CustomItemDisplayText(object sender,
            CustomItemDisplayTextEventArgs e)
        {
            if (e.Value is Enum enumValue)
            {
                e.DisplayText = GetDescription(enumValue);
            }
        }

        private void comboBoxEditImportSource_SelectedValueChanged(object sender, EventArgs e)
        {
            ImportSources source;
            // The combo is only filled with ImportSources values, so any other edit value, null
            // included, is treated as an invalid state.
            if (comboBoxEditImportSource.EditValue is ImportSources s)
                source = s;
            else
                throw new InvalidOperationException();

            // Collects the groups of the chosen source as wrappers; LineSource, PointStorage and
            // GmPointSymbols can yield none, Plans3D always yields one.
            List<object> groups = [];
            switch (source)
            {
                case ImportSources.LineSource:
                    groups.AddRange(projectManagermentInterface._Instance.CurrentMasterProject.LineSource
                        .LineGroupList.Select(g => new ImportLineGroupWrapper(g.Name, g)));
                    break;
                case ImportSources.PointStorage:
                    groups.AddRange(projectManagermentInterface._Instance.CurrentMasterProject.PointSource
                        .InternalData.PointGroupList.Select(g => new ImportPointGroupWrapper(g.GroupName, g)));
                    break;
                case ImportSources.GmPointSymbols:
                    // GM point symbols have no group objects: each distinct AdditionalGroupName
                    // among all point symbols becomes a group, and its wrapper later filters the
                    // object list by that name again.
                    groups.AddRange(gmModuleInterface._Instance.GetCompleteObjectList(false).OfType<gmObjectPointsymbol>().Select(gmObjectGroup=> gmObjectGroup.AdditionalGroupName).Distinct().Select(g=>new ImportGmPointSymbolGroupWrapper(g)));
                    break;
                case ImportSources.Plans3D:
                    // A single group for the default plan storage, named from the wrapper type
                    // through GetReflectedCommonDisplayName.
                    groups.Add(new Plans3DGroupWrapper(
                        typeof(Plans3DGroupWrapper).GetReflectedCommonDisplayName(),
                        zendaZa.Plans3D.Plans3DStorage.Default));
                    break;
                default:
                    throw new InvalidOperationException();
            }

            // Groups of the previous source are removed before anything is added, on both paths
            // below.
            comboBoxEditImportGroup.Properties.Items.Clear();
            // With no groups the combo is made read-only and left empty. The grid and _dataSource
            // are emptied on this path.
            if (groups.Count == 0)
            {
                comboBoxEditImportGroup.ReadOnly = true;
                _dataSource = null;
                gridControl1.DataSource = null;
                return;
            }

            comboBoxEditImportGroup.ReadOnly = false;
            comboBoxEditImportGroup.Properties.Items.AddRange(groups);
            // Selecting the first group raises the group handler, which loads that group's items
            // into the grid.
            comboBoxEditImportGroup.SelectedIndex = 0;
        }

        private void comboBoxEditImportGroup_SelectedValueChanged(object sender, EventArgs e)
        {
            // Every item put into the group combo implements IImportGroupWrapper, so the cast
            // holds for any selected value.
            IImportGroupWrapper wrapper = (IImportGroupWrapper)comboBoxEditImportGroup.EditValue;
            // The items are materialised once, so grid row indexes and the import lookup refer to
            // the same list.
            _dataSource = wrapper.GetItems().ToList();
            // Clearing the columns makes the grid build them again from the new item type; lines
            // show a vertex count, points show X, Y, Z and a symbol, and Display attributes give
            // captions and order.
            gridView.Columns.Clear();
            gridControl1.DataSource = _dataSource;
        }

        /// <summary>
        /// index is a data-source index, as computed in the import handler, not a grid row handle.
        /// </summary>
        private object GetDataSourceItem(int index)
        {
            return _dataSource[index];
        }

        /// <summary>
        /// Non-generic view of a group wrapper, so the control can list and import items of every
        /// source through plain object sequences.
        /// </summary>
        private interface IImportGroupWrapper
        {
            IEnumerable<object> GetItems();
            void AddToEditor(TriangulationEditor editor, IEnumerable<object> selectedItems);
        }

        /// <summary>
        /// Member order is the order in the source combo; the first member is the one selected at
        /// start.
        /// </summary>
        private enum ImportSources
        {
            [Description("Punktspeicher")]
            PointStorage,
            [Description("Linienspeicher")]
            LineSource,
            [Description("GM-Punktsymbole")]
            GmPointSymbols,
            [Description("3D-Hintergrundpläne")]
            Plans3D,
        }

        /// <summary>
        /// Common base of group and item wrappers; DisplayName is the grid's first column, and
        /// ToString makes the combo show it too.
        /// </summary>
        private abstract class ImportWrapper(string displayName)
        {
            [Display(Name = "Name", Order = 0)]
            public string DisplayName { get; } = displayName;

            public override string ToString()
            {
                return DisplayName;
            }
        }

        /// <summary>
        /// TGroup is the wrapped source group, TItem the type behind each grid row; the explicit
        /// interface member forwards the typed GetItems as objects.
        /// </summary>
        private abstract class ImportGroupWrapper<TGroup, TItem>(string name, TGroup item) : ImportWrapper(name),
            IImportGroupWrapper
        {
            /// <summary>
            /// The wrapped group, or for GM point symbols the group name itself.
            /// </summary>
            protected readonly TGroup _item = item;

            public abstract void AddToEditor(TriangulationEditor editor, IEnumerable<object> selectedItems);
            public abstract IEnumerable<ImportItemWrapper<TItem>> GetItems();

            IEnumerable<object> IImportGroupWrapper.GetItems()
            {
                return GetItems();
            }
        }

        private sealed partial class ImportLineGroupWrapper(string name, CommonDataLineGroupBase item) :
            ImportGroupWrapper<CommonDataLineGroupBase, CommonDataNamedLine>(name, item)
        {
            /// <summary>
            /// Creates one child node named after the group under the editor's external root, then
            /// adds one polyline per selected line, converting each vertex to a Point.
            /// </summary>
            public override void AddToEditor(TriangulationEditor editor, IEnumerable<object> selectedItems)
            {
                List<ImportItemWrapper<CommonDataNamedLine>> selectedLines = selectedItems
                    .Cast<ImportItemWrapper<CommonDataNamedLine>>().ToList();
                int id = editor.AddChildNode(editor.ExternalRootId, DisplayName, true, true, true);
                foreach (ImportItemWrapper<CommonDataNamedLine> newLine in selectedLines)
                {
                    List<Point> points = newLine.Value.VertexList.Select(v => new Point(v)).ToList();
                    editor.AddPolyline(id, points, newLine.DisplayName);
                }
            }

            public override IEnumerable<ImportItemWrapper<CommonDataNamedLine>> GetItems()
            {
                // One grid row per line of the group, labelled with the line's name.
                return Enumerable.Range(0, _item.GetLineCount()).Select(_item.GetLineAt).Select(l => new ImportLineWrapper(l.Name, l));
            }
        }

        private sealed partial class ImportPointGroupWrapper(string name, CommonDataPointGroupBase item) :
            ImportGroupWrapper<CommonDataPointGroupBase, CommonDataNamedPoint>(name, item)
        {
            /// <summary>
            /// Adds each selected point to a new child node as a single-point entry; if the point's
            /// code maps to a style with a mesh file, the model is also placed as a prefab.
            /// </summary>
            public override void AddToEditor(TriangulationEditor editor, IEnumerable<object> selectedItems)
            {
                List<ImportItemWrapper<CommonDataNamedPoint>> selectedPoints = selectedItems
                    .Cast<ImportItemWrapper<CommonDataNamedPoint>>().ToList();
                int id = editor.AddChildNode(editor.ExternalRootId, DisplayName, true, false, true);
                List<MeshGeometryModel3D>? children = null;
                // Out targets for PreFabCache, overwritten by each successful load.
                Transform3DBundle bundle = default;
                foreach (ImportItemWrapper<CommonDataNamedPoint> commonDataNamedPoint in selectedPoints)
                {
                    editor.AddPoints(id, [new Point(commonDataNamedPoint.Value)], commonDataNamedPoint.DisplayName, false);

                    // The style is looked up by the point's code in the current point style list.
                    ObreDex.GARVOTORStylePoint? stylePoint = CommonDataStyleConnection.GetPointStyleByCode(
                        commonDataNamedPoint.Value.Code,
                        ObreDex.StyleManagement._Instance.GarvotorPointStyleList.ToList());
                    // Points with no style or no mesh file stay as plain points only.
                    if (stylePoint?.RepresentationMeshFile == null)
                        continue;

                    // If the model cannot be loaded, the point stays without a prefab.
                    if (PreFabCache.TryGetOrLoadModel(stylePoint.RepresentationMeshFile.FullName,
                            out children, out bundle))
                    {
                        // Combines the cached model transform with a rotation of RotationDeg about
                        // Z and a translation to the point, then freezes the result.
                        editor.AddPreFab(id,
                            new PreFabDrawable(children,
                                Transforms3D.Group(bundle.ToGroup(),
                                        Transforms3D.Rotate(commonDataNamedPoint.Value.RotationDeg,
                                            new System.Windows.Media.Media3D.Vector3D(0, 0, 1)),
                                        Transforms3D.Translate(commonDataNamedPoint.Value))
                                    .AsFrozen(), commonDataNamedPoint.DisplayName,
                                new TriangulationEditor.GraphicsSelectableWrapper(
                                    TriangulationEditor.SelectionCategories.PreFab, commonDataNamedPoint.Value)));
                    }
                }
            }

            public override IEnumerable<ImportItemWrapper<CommonDataNamedPoint>> GetItems()
            {
                // One grid row per point of the group, labelled with the point's name.
                return _item.GetPointList().Select(p => new ImportPointWrapper(p.Name, p));
            }
        }

        private sealed class ImportGmPointSymbolGroupWrapper(string item)
            : ImportGroupWrapper<string, gmObjectPointsymbol>(item, item)
        {
            /// <summary>
            /// Works like the point wrapper but places symbols at InsertPoint and uses the symbol's
            /// own 3D file instead of a style lookup.
            /// </summary>
            public override void AddToEditor(TriangulationEditor editor, IEnumerable<object> selectedItems)
            {
                List<ImportItemWrapper<gmObjectPointsymbol>> selectedPoints = selectedItems
                    .Cast<ImportItemWrapper<gmObjectPointsymbol>>().ToList();
                int id = editor.AddChildNode(editor.ExternalRootId, DisplayName, true, false, true);
                List<MeshGeometryModel3D>? children = null;
                Transform3DBundle bundle = default;
                foreach (ImportItemWrapper<gmObjectPointsymbol> commonDataNamedPoint in selectedPoints)
                {
                    editor.AddPoints(id,
                        [new Point(commonDataNamedPoint.Value.InsertPoint)],
                        commonDataNamedPoint.DisplayName, false);

                    var file3D = commonDataNamedPoint.Value.Symbol3DFile;
                    if (file3D == null)
                        continue;
                    
                    if (PreFabCache.TryGetOrLoadModel(file3D.FullName, out children, out bundle))
                    {
                        // Both angles are stored in radians and converted to degrees: the cross
                        // angle turns about Y, the rotation about Z plus 90 degrees, so a rotation
                        // of 0 rad gives 90 degrees.
                        editor.AddPreFab(id,
                            new PreFabDrawable(children,
                                Transforms3D.Group(bundle.ToGroup(),
                                        Transforms3D.Rotate(
                                            Angle.FromRAD(commonDataNamedPoint.Value.Symbol3DCrossAngle).DEG,
                                            new System.Windows.Media.Media3D.Vector3D(0, 1, 0)),
                                        Transforms3D.Rotate(
                                            Angle.FromRAD(commonDataNamedPoint.Value.Symbol3DRotation).DEG + 90,
                                            new System.Windows.Media.Media3D.Vector3D(0, 0, 1)),
                                        Transforms3D.Translate(commonDataNamedPoint.Value.InsertPoint))
                                    .AsFrozen(), commonDataNamedPoint.DisplayName,
                                new TriangulationEditor.GraphicsSelectableWrapper(
                                    TriangulationEditor.SelectionCategories.PreFab, commonDataNamedPoint.Value)));
                    }
                }
            }

            public override IEnumerable<ImportItemWrapper<gmObjectPointsymbol>> GetItems()
            {
                // Re-reads the complete object list on each call and keeps the point symbols whose
                // AdditionalGroupName equals this group's name.
                return gmModuleInterface._Instance.GetCompleteObjectList(false).OfType<gmObjectPointsymbol>()
                    .Where(p => p.AdditionalGroupName == _item).Select(p => new ImportGmPointSymbolWrapper(p.Name, p));
            }
        }

        /// <summary>
        /// Value carries the wrapped object for import; Browsable(false) keeps it out of the grid
        /// columns.
        /// </summary>
        private abstract class ImportItemWrapper<T>(string name, T value) : ImportWrapper(name)
        {
            [Browsable(false)]
            public T Value { get; } = value;
        }

        private sealed class ImportLineWrapper(string name, CommonDataNamedLine line)
            : ImportItemWrapper<CommonDataNamedLine>(name, line)
        {
            /// <summary>
            /// Number of vertices of the line.
            /// </summary>
            [Display(Name = "Punkte", Order = 1)]
            public int Count => Value.GetVertexCount();
        }

        private sealed class ImportPointWrapper(string name, CommonDataNamedPoint point)
            : ImportItemWrapper<CommonDataNamedPoint>(name, point)
        {
            [Display(Name = "X", Order = 1)]
            public double X => Value.X;

            [Display(Name = "Y", Order = 2)]
            public double Y => Value.Y;

            [Display(Name = "Z", Order = 3)]
            public double Z => Value.Z;

            /// <summary>
            /// Looked up again on each read: the mesh file name of the style matching the point's
            /// code, or a placeholder text when there is none.
            /// </summary>
            [Display(Name = "3D-Symbol", Order = 4)]
            public string Symbol3D =>
                CommonDataStyleConnection
                    .GetPointStyleByCode(Value.Code,
                        ObreDex.StyleManagement._Instance.GarvotorPointStyleList.ToList())?.RepresentationMeshFile
                    ?.Name ?? "Kein Symbol vorhanden";
        }

        private sealed class ImportGmPointSymbolWrapper(string name, gmObjectPointsymbol value)
            : ImportItemWrapper<gmObjectPointsymbol>(name, value)
        {
            [Display(Name = "X", Order = 1)]
            public double X => Value.InsertPoint.X;

            [Display(Name = "Y", Order = 2)]
            public double Y => Value.InsertPoint.Y;

            [Display(Name = "Z", Order = 3)]
            public double Z => Value.InsertPoint.Z;

            [Display(Name = "3D-Symbol", Order = 4)]
            public string Symbol3D => Value.Symbol3DFile?.Name ?? "Kein Symbol vorhanden";
        }

        [DisplayName("3D-Hintergrundpläne")]
        private sealed class Plans3DGroupWrapper(string name, zendaZa.Plans3D.Plans3DStorage storage)
            : ImportGroupWrapper<zendaZa.Plans3D.Plans3DStorage, zendaZa.Plans3D.Plan3D>(name, storage)
        {
            public override void AddToEditor(TriangulationEditor editor, IEnumerable<object> selectedItems)
            {
                // Returns early when nothing is selected, so no empty node is added for plans.
                var selectedPlans = selectedItems.Cast<ImportItemWrapper<zendaZa.Plans3D.Plan3D>>().AsReadOnly();
                if (selectedPlans.Count == 0)
                {
                    return;
                }

                int id = editor.AddChildNode(editor.ExternalRootId, DisplayName, true, false, true);
                List<MeshGeometryModel3D>? children = null;
                Transform3DBundle bundle = default;
                foreach (ImportItemWrapper<zendaZa.Plans3D.Plan3D> newPlanSymbol in selectedPlans)
                {
                    var file3D = newPlanSymbol.Value.Symbol3DFile;
                    // Plans without a 3D file are skipped, since a plan is only shown as a prefab.
                    if (file3D is null)
                        continue;
                    
                    if (PreFabCache.TryGetOrLoadModel(file3D.FullName, out children, out bundle))
                    {
                        editor.AddPreFab(id,
                            new PreFabDrawable(children,
                                Transforms3D.Group(bundle.ToGroup(), newPlanSymbol.Value.GetTransform().Clone())
                                    .AsFrozen(), newPlanSymbol.DisplayName,
                                new TriangulationEditor.GraphicsSelectableWrapper(
                                    TriangulationEditor.SelectionCategories.PreFab, newPlanSymbol.Value)));
                    }
                }
            }

            public override IEnumerable<ImportItemWrapper<zendaZa.Plans3D.Plan3D>> GetItems()
            {
                // One grid row per plan held in the storage.
                return _item.Plans.Values.Select(p => new Plan3DItem(p));
            }
        }

        /// <summary>
        /// Named after the plan and showing only the Name column.
        /// </summary>
        private sealed class Plan3DItem(zendaZa.Plans3D.Plan3D plan)
            : ImportItemWrapper<zendaZa.Plans3D.Plan3D>(plan.Name, plan);

    }
}
