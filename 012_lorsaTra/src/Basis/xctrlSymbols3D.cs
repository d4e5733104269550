/*
 * Shows the prefab mesh files from the cache's default directories as a tree list. Each prefab's
 * global transform and its optional local transform appear as editable rows, and a 3D editor can
 * be opened to reorient them. GetDisplayHierarchy builds directory, prefab and local-transform
 * models, and AddTreeNode appends each one under its parent's node, so a parent must always be
 * added before its children. Grid edits go through SetValue into the row's Transform3DBundle.
 * Local transforms are written to PreFabCache at once, while global prefab values are written to
 * file only through the Apply button. The ribbon commands import files or reload the cache, and
 * each one ends by rebuilding the whole tree with RefreshNodes.
 */
using valtenia.VectorGeometry;
using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.Behaviors.Common;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid.Events;
using HelixToolkit.Wpf.SharpDX;
using HelixToolkit.Wpf.SharpDX.Assimp;
using lorsaTra.Common.TriangulationEditor;
using solvino;
using solvino.drareTra;
using solvino.lorlaZa;
using garvotor_Imagemanagement;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using alveRo;
using static alveRo.Control3D;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using static lorsaTra.Common.TriangulationEditor.BaseTriangulationEditor;
using static lorsaTra.Common.TriangulationEditor.TriangulationEditor;
using Color = System.Drawing.Color;
using DialogResult = System.Windows.Forms.DialogResult;
using Media3D = System.Windows.Media.Media3D;

namespace lorsaTra.Basis
{
    public partial class xctrlSymbols3D : XtraUserControl
    {
        /// <summary>
        /// Kept from the designer caption so SelectionChanged can append a suffix to the original
        /// text instead of to the previous suffix.
        /// </summary>
        private readonly string _view3DOriginalCaption;
        /// <summary>
        /// Maps every Columns value to its tree list column. UpdateNode walks this map to fill
        /// every cell of a row.
        /// </summary>
        private readonly IReadOnlyDictionary<Columns, TreeListColumn> _cols;
        #region NodeModels
        /// <summary>
        /// Each column's Tag holds one of these values, and the cell handlers cast Tag back to
        /// Columns to decide what to read, write or show.
        /// </summary>
        private enum Columns
        {
            Name,
            TranslationX,
            TranslationY,
            TranslationZ,
            Scale,
            PointCount
        }
        /// <summary>
        /// Common shape of every tree row. AddTreeNode uses Parent's TreeNode as the parent node,
        /// so a null Parent makes the row a root.
        /// </summary>
        private interface INodeModel
        {
            INodeModel Parent { get; }
            string Name { get; }
            TreeListNode TreeNode { get; set; }
        }

        /// <summary>
        /// Row model for a file or a directory. FileInfo and DirectoryInfo are the two views of the
        /// same wrapped object, and the one that does not match is null.
        /// </summary>
        private class IONodeModel : INodeModel
        {
            protected FileSystemInfo _info;

            public IONodeModel(FileSystemInfo file, IONodeModel parent)
            {
                _info = file; Parent = parent;
            }

            public FileInfo FileInfo => _info as FileInfo;
            public DirectoryInfo DirectoryInfo => _info as DirectoryInfo;
            protected bool IsFile => FileInfo != null;
            public INodeModel Parent { get; }

            [Editable(false), ReadOnly(true)]
            public string Name
            {
                get
                {
                    // Top-level default directories show the Description attribute of their enum
                    // value instead of the folder name.
                    if (IsDefaultDir(out var dir))
                        return dir.Value.GetAttribute<DescriptionAttribute>().Description;

                    return _info.Name;
                }
            }

            public string FullName => _info.FullName;

            public TreeListNode TreeNode { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Only root rows, those with no parent, are checked against the cache's default paths.
            /// Nested directories always return false with dir left null.
            /// </summary>
            public bool IsDefaultDir(out PreFabCache.DefaultDirectories? dir)
            {
                dir = default;

                if (Parent == null)
                    return PreFabCache.IsDefaultPath(FullName, out dir);

                return false;
            }
        }

        /// <summary>
        /// A loaded prefab file. Its transform properties read and write the shared TransformBundle
        /// directly, so grid edits and the placement editor mode change the same object.
        /// </summary>
        private class PreFabNodeModel : IONodeModel, ChangePlacementAverage.IEntityTransform, ITransformNodeModel
        {
            /// <summary>
            /// Full path captured at construction. UpdateTransformFile uses it to tell the cache
            /// which file to update.
            /// </summary>
            private readonly string _fileName;

            public PreFabNodeModel(FileInfo file, IONodeModel parent, IReadOnlyList<MeshGeometryModel3D> modelGroup, Transform3DBundle transform3DBundle) : base(file, parent)
            {
                _fileName = file.FullName;
                TransformBundle = transform3DBundle;
                Model3DGroup = modelGroup;
            }

            public Transform3DBundle TransformBundle { get; }
            public IReadOnlyList<MeshGeometryModel3D> Model3DGroup { get; }

            public Media3D.Point3D Translation { get => TransformBundle.Origin; set => TransformBundle.Origin = value; }
            public Vector3d UpRotationPlaneNormal => TransformBundle.UpRotationPlaneNormal;
            public double AngleUpToZAxisRad => TransformBundle.UpRotationAngleRad;
            public SelectionCategories SelectionCategory => SelectionCategories.PreFab;
            public Vector3d UpVector { get => TransformBundle.UpVector; set => TransformBundle.UpVector = value; }
            public double RotationAroundUpDeg { get => TransformBundle.RotationAroundUpDeg; set => TransformBundle.RotationAroundUpDeg = value; }

            /// <summary>
            /// Origin is replaced with a whole new point that keeps the other two coordinates,
            /// because the setter assigns the entire Origin value.
            /// </summary>
            public double TranslationX
            {
                get => TransformBundle.Origin.X;
                set => TransformBundle.Origin = new Media3D.Point3D(value, TransformBundle.Origin.Y, TransformBundle.Origin.Z);
            }

            public double TranslationY
            {
                get => TransformBundle.Origin.Y;
                set => TransformBundle.Origin = new Media3D.Point3D(TransformBundle.Origin.X, value, TransformBundle.Origin.Z);
            }

            public double TranslationZ
            {
                get => TransformBundle.Origin.Z;
                set => TransformBundle.Origin = new Media3D.Point3D(TransformBundle.Origin.X, TransformBundle.Origin.Y, value);
            }

            public double Scale { get => TransformBundle.Scale; set => TransformBundle.Scale = value; }
            /// <summary>
            /// Sums the vertex positions of every mesh geometry. Geometries that are not
            /// HelixToolkit MeshGeometry3D are skipped by OfType, and a prefab with no meshes gives
            /// 0.
            /// </summary>
            public int VertexCount => Model3DGroup.Select(m => m.Geometry).OfType<HelixToolkit.Wpf.SharpDX.MeshGeometry3D>().Sum(g => g.Positions.Count);

            /// <summary>
            /// Null while the prefab has no local transform. It is set by GetDisplayHierarchy or
            /// the Plus button and cleared by the Delete button.
            /// </summary>
            public LocalTransform LocalTransform { get; set; }
            /// <summary>
            /// Returns itself so that code holding either row type can reach the prefab's meshes,
            /// path and global bundle.
            /// </summary>
            public PreFabNodeModel PrefabModel => this;

            public Media3D.Transform3DGroup ToGroup()
            {
                return TransformBundle.ToGroup();
            }

            /// <summary>
            /// Writes the current TransformBundle back through the cache for this file. The result
            /// of the call is not used.
            /// </summary>
            public void UpdateTransformFile()
            {
                var res = PreFabCache.UpdateTransform(_fileName, TransformBundle);
            }
        }

        /// <summary>
        /// Editable child row of a prefab. It holds a separate bundle for the same mesh, which the
        /// cache stores per prefab path.
        /// </summary>
        private sealed class LocalTransform : ITransformNodeModel
        {
            private readonly PreFabNodeModel _parent;

            public LocalTransform(PreFabNodeModel parent, Transform3DBundle bundle)
            {
                _parent = parent; Bundle = bundle;
            }

            public Transform3DBundle Bundle { get; }
            public string Name => "Temporäres Prefab";
            public TreeListNode TreeNode { get; set; }
            public Vector3d UpVector { get => Bundle.UpVector; set => Bundle.UpVector = value; }
            public double RotationAroundUpDeg { get => Bundle.RotationAroundUpDeg; set => Bundle.RotationAroundUpDeg = value; }
            public Media3D.Point3D Translation { get => Bundle.Origin; set => Bundle.Origin = value; }
            public double AngleUpToZAxisRad => Bundle.UpRotationAngleRad;
            public Vector3d UpRotationPlaneNormal => Bundle.UpRotationPlaneNormal;
            public SelectionCategories SelectionCategory => SelectionCategories.PreFab;

            /// <summary>
            /// Each coordinate setter rebuilds Translation from the two current coordinates plus
            /// the new value.
            /// </summary>
            public double TranslationX
            {
                get => Translation.X;
                set => Translation = new Media3D.Point3D(value, TranslationY, TranslationZ);
            }

            public double TranslationY
            {
                get => Translation.Y;
                set => Translation = new Media3D.Point3D(TranslationX, value, TranslationZ);
            }

            public double TranslationZ
            {
                get => Translation.Z;
                set => Translation = new Media3D.Point3D(TranslationX, TranslationY, value);
            }

            public double Scale { get => Bundle.Scale; set => Bundle.Scale = value; }
            /// <summary>
            /// Parent is the owning prefab, so AddTreeNode places this row directly under the
            /// prefab's row.
            /// </summary>
            public INodeModel Parent => _parent;
            public PreFabNodeModel PrefabModel => _parent;
        }

        /// <summary>
        /// Rows that carry a transform, meaning both prefab and local-transform rows. Selection,
        /// editing and the 3D editor work only on this type.
        /// </summary>
        private interface ITransformNodeModel : INodeModel, ChangePlacementAverage.IEntityTransform
        {
            PreFabNodeModel PrefabModel { get; }

            double TranslationX { get; set; }

            double TranslationY { get; set; }

            double TranslationZ { get; set; }

            double Scale { get; set; }
        }
        #endregion
        /// <summary>
        /// InitializeComponent must run first, because the caption, the tree list and the ribbon
        /// buttons used below are created there.
        /// </summary>
        public xctrlSymbols3D()
        {
            InitializeComponent();
            _view3DOriginalCaption = barButtonItemShow3D.Caption;
            setIcons();
            // Field names equal the model property names, and Tag carries the Columns value. The
            // cell values themselves are pushed in by UpdateNode. Only the vertex count column is
            // created read-only.
            var colsRef = new Dictionary<Columns, TreeListColumn>
            {
                [Columns.Name] = AddColumn<string>(Columns.Name, nameof(INodeModel.Name), "Name", false),
                [Columns.TranslationX] = AddColumn<double>(Columns.TranslationX, nameof(ITransformNodeModel.TranslationX), nameof(ITransformNodeModel.TranslationX), false),
                [Columns.TranslationY] = AddColumn<double>(Columns.TranslationY, nameof(ITransformNodeModel.TranslationY), nameof(ITransformNodeModel.TranslationY), false),
                [Columns.TranslationZ] = AddColumn<double>(Columns.TranslationZ, nameof(ITransformNodeModel.TranslationZ), nameof(ITransformNodeModel.TranslationZ), false),
                [Columns.Scale] = AddColumn<double>(Columns.Scale, nameof(ITransformNodeModel.Scale), nameof(ITransformNodeModel.Scale), false),
                [Columns.PointCount] = AddColumn<int>(Columns.PointCount, nameof(PreFabNodeModel.VertexCount), nameof(PreFabNodeModel.VertexCount), true),
            };
            _cols = colsRef.AsReadOnly();
        }

        public void setIcons()
        {
            // Loads the 3D icon from the icon assembly's embedded resources and uses it for the
            // editor button and as the editor window icon.
            Stream resourceStream = Management._Instance._IconAssembly.GetManifestResourceStream("garvotor_Imagemanagement.Icons.3D.svg");
            _symbol3D = new SvgImage(resourceStream);
            barButtonItemShow3D.ImageOptions.SvgImage = _symbol3D;
        }

        /// <summary>
        /// A read-only column both forbids editing and is marked ReadOnly. Tag records the column
        /// type for later casts.
        /// </summary>
        private TreeListColumn AddColumn<T>(Columns columnType, string fieldName, string caption, bool isReadonly)
        {
            var col = treeListPrefabs.Columns.AddVisible(fieldName);
            col.OptionsColumn.AllowEdit = !isReadonly;
            col.OptionsColumn.ReadOnly = isReadonly;
            col.Caption = caption;
            col.Tag = columnType;
            return col;
        }

        /// <summary>
        /// The model becomes the node's Tag, which is how every handler finds the model for a row.
        /// A null Parent appends the node at root level.
        /// </summary>
        private void AddTreeNode(INodeModel model)
        {
            var node = treeListPrefabs.AppendNode(null, model.Parent?.TreeNode, model);
            model.TreeNode = node;
            UpdateNode(node);
            node.ParentNode?.Expand(false);
        }
        /// <summary>
        /// First, each default directory is loaded into the cache and added as a root row. Then
        /// every cached file under one of those roots becomes a prefab row, together with its local
        /// transform if one exists. Intermediate directories are created on demand. The returned
        /// list holds directory and prefab models but not local transforms.
        /// </summary>
        private IReadOnlyList<INodeModel> GetDisplayHierarchy()
        {
            var dirs = PreFabCache.DefaultPaths.Values.Select(p => new DirectoryInfo(p)).ToList();
            var dict = new Dictionary<string, IONodeModel>();

            foreach (var dir in dirs)
            {
                // Loading each directory first fills PreFabCache.FilePaths, which the second loop
                // reads.
                PreFabCache.LoadModelDirectory(dir.FullName, true, ParentForm);
                var model = new IONodeModel(dir, null);
                AddTreeNode(model);
                dict[dir.FullName] = model;
            }

            var allowedPathsHashed = dirs.Select(d => d.FullName).ToHashSet();

            foreach (var prefab in PreFabCache.FilePaths)
            {
                var prefabFull = prefab;
                var prefabDir = new DirectoryInfo(Path.GetDirectoryName(prefabFull));

                // Walks from the file's directory up through its ancestors and skips the file
                // unless one of them is a root. For Root\A\B\x, the check visits B, then A, then
                // Root, and Root matches.
                if (!prefabDir.TraverseLinks(d => d.Parent).Select(d => d.FullName).Any(allowedPathsHashed.Contains))
                    continue;

                // Files that fail to load are skipped without a message.
                if (PreFabCache.TryGetOrLoadModel(prefabFull, out var model, out _))
                {
                    var globalBundle = PreFabCache.GetGlobalBundle(prefabFull);

                    var parent = GetOrAddParent(prefabDir);
                    var nodeModel = new PreFabNodeModel(new FileInfo(prefabFull), parent, model, globalBundle);
                    AddTreeNode(nodeModel);

                    // A local transform row is added only after its prefab row, since AddTreeNode
                    // needs the prefab's TreeNode.
                    if (PreFabCache.TryGetLocalTransform(prefabFull, out var localBundle))
                    {
                        nodeModel.LocalTransform = new LocalTransform(nodeModel, localBundle);
                        AddTreeNode(nodeModel.LocalTransform);
                    }

                    dict.Add(prefabFull, nodeModel);
                }
            }

            return dict.Values.ToList().AsReadOnly();

            // Climbs recursively to the nearest directory already in dict, then creates rows on
            // the way back down, so each parent exists before its child. With only Root known, B
            // asks for A, A finds Root, then A is added and then B. The ancestor check above
            // guarantees that the climb reaches a known root.
            IONodeModel GetOrAddParent(DirectoryInfo dir)
            {
                if (dict.TryGetValue(dir.FullName, out var node))
                    return node;

                node = new IONodeModel(dir, GetOrAddParent(dir.Parent));
                AddTreeNode(node);
                dict.Add(dir.FullName, node);
                return node;
            }
        }

        /// <summary>
        /// Clears and rebuilds every node. All models are new objects afterwards, so references to
        /// earlier models no longer match any row.
        /// </summary>
        private void RefreshNodes()
        {
            treeListPrefabs.ClearNodes();
            GetDisplayHierarchy();

            treeListPrefabs.ForceInitialize();
            treeListPrefabs.ExpandAll();
            treeListPrefabs.BestFitColumns();
        }

        /// <summary>
        /// SingleOrDefault gives null when no transform row is selected and throws if more than one
        /// is selected.
        /// </summary>
        private ITransformNodeModel GetCurrentlySelected()
        {
            var ss = treeListPrefabs.Selection;
            return ss.Select(node => node.Tag).OfType<ITransformNodeModel>().SingleOrDefault();
        }

        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            var model = GetCurrentlySelected();
            if (model == null) return;
            ShowEditor(model);
        }

        /// <summary>
        /// The prefab's meshes are always shown with an identity transform. The editor mode
        /// receives the row model, so its edits land in that row's bundle. Prefab rows open
        /// read-only and without the toolbar, while local transform rows can be edited.
        /// </summary>
        private void ShowEditor(ITransformNodeModel model)
        {
            var prefab = model.PrefabModel;
            var drawable = new PreFabDrawable(prefab.Model3DGroup, Transforms3D.Group(Transform3D.Identity),
                prefab.Name, new GraphicsSelectableWrapper(SelectionCategories.PreFab, prefab));
            var readonlyMode = model is PreFabNodeModel;
            var editor = new TriangulationEditor()
                .AddPreFab(drawable)
                .WithoutDataAccess()
                .WithEditorModes(e => new ChangePlacementAverage(e, svgImageCollection["3D"], model, readonlyMode))
                .WithPreSelectedMode(0)
                .UpdateEditor();

            string tt = "Vektorgeometrie";

            if (readonlyMode)
            {
                editor.WithoutToolbar();
                tt += " [schreibgeschützt]";
            }
            else
                tt += " [Bearbeitung]";

            editor.ShowForm(tt,
                this, true, null, true, _symbol3D);

            // Refreshes the row so the grid shows translation, scale and other values changed in
            // the editor.
            UpdateNode(model.TreeNode);
        }

        /// <summary>
        /// Static entry point that works without this control. It starts the entity at the centroid
        /// of all the volumes' triangles with up set to Vector3d.Up and no rotation. It then opens
        /// the editor with the volumes as display items and returns the entity that the editing
        /// mode changed.
        /// </summary>
        public static VolumeObjectTransformEntity GetTransform(IReadOnlyList<VolumeObject3D> volumes, IWin32Window owner)
        {
            var imageCollection = new SvgImageCollection();
            imageCollection.Add("3D", "image://svgimages/3d.svg");

            var entity = new VolumeObjectTransformEntity(volumes);

            var editor = new TriangulationEditor()
                .WithoutDataAccess()
                .WithEditorModes(e => new ChangePlacementAverage(e, imageCollection["3D"], entity, false));

            editor = editor.WithPreSelectedMode(0);


            foreach (var volume in volumes)
                editor.AddDisplayItem(volume, volume._Name);
            // UpdateEditor runs after all the display items have been added.
            var _ = editor.UpdateEditor();

            editor.ShowForm("Vektorgeometrie", owner, true);

            return entity;
        }

        /// <summary>
        /// Creates the directory if it is missing. Any exception from creating it shows a
        /// permission message and aborts, otherwise the folder path is handed to Process.Start.
        /// </summary>
        private void ShowExplorer(DirectoryInfo directory)
        {
            if (!directory.Exists)
            {
                try
                {
                    var x = Directory.CreateDirectory(directory.FullName);
                }
                catch
                {
                    var err = garvotorMessageBox.ShowMessage("Fehler beim Erstellen des Verzeichnis: " + directory.FullName + ".\nUnzureichende Berechtigungen", "Fehler", this);
                    return;
                }
            }
            var proc = Process.Start(directory.FullName);
        }

        /// <summary>
        /// Picks the colour by row type: root directories dark gray, nested directories light gray,
        /// local transforms orange blended with white at 0.75, prefabs pale green. Rows without a
        /// model get null and keep their default colour.
        /// </summary>
        private Color? GetBackColorForNode(TreeListNode node)
        {
            var model = node.Tag as INodeModel;
            var bs = model as ITransformNodeModel;
            if (model == null) return null;
            if (bs == null) return model.Parent == null ? Color.DarkGray : Color.LightGray;
            if (bs is LocalTransform) return Color.Orange.Blend(Color.White, 0.75);
            return Color.PaleGreen;
        }

        private void treeListPrefabs_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            var col = GetBackColorForNode(e.Node);
            if (col != null) e.Appearance.BackColor = col.Value;
        }

        /// <summary>
        /// Applies the same colour as NodeCellStyle, so the colour also holds when cells are custom
        /// drawn.
        /// </summary>
        private void treeListPrefabs_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            var col = GetBackColorForNode(e.Node);
            if (col != null) e.Appearance.BackColor = col.Value;
        }

        /// <summary>
        /// The Show button is enabled only when exactly one transform row is selected. Any other
        /// selection, such as a directory row, is cleared. The caption suffix tells whether the
        /// editor opens the prefab directly or its local transformation.
        /// </summary>
        private void treeListPrefabs_SelectionChanged(object sender, EventArgs e)
        {
            var model = GetCurrentlySelected();

            if (model == null)
            {
                treeListPrefabs.Selection.UnselectAll();
                barButtonItemShow3D.Caption = _view3DOriginalCaption;
                barButtonItemShow3D.Enabled = false;
                return;
            }

            barButtonItemShow3D.Caption = _view3DOriginalCaption +
                                          (model is PreFabNodeModel ? "(Editor direkt starten)" : "(Lokale Transformation)");
            barButtonItemShow3D.Enabled = true;
        }

        private void xctrlSymbols3D_Load(object sender, EventArgs e)
        {
            // The tree is built on Load and not in the constructor.
            RefreshNodes();
        }

        /// <summary>
        /// Local transform rows stay enabled in every cell. Prefab rows are disabled in every cell
        /// except Name, which hosts their buttons, and |= keeps any disabling already set.
        /// Directory rows are fully disabled.
        /// </summary>
        private void disabledCellEvents_ProcessingCell(object sender, ProcessCellEventArgs e)
        {
            var node = treeListPrefabs.FindNodeByID(e.RecordId);
            var model = node?.Tag;
            // Relies on every column's Tag being a Columns value, as AddColumn sets it.
            var col = (Columns)treeListPrefabs.Columns[e.FieldName].Tag;

            var isMasterLocalTransform = model is LocalTransform;
            if (!isMasterLocalTransform)
            {
                if (model is PreFabNodeModel)
                    e.Disabled |= col != Columns.Name;
                else
                    e.Disabled = true;
            }
        }

        /// <summary>
        /// Reacts only to a double click on a row cell. Transform rows open the 3D editor,
        /// directory rows open in the file explorer, and other file rows do nothing.
        /// </summary>
        private void treeListPrefabs_DoubleClick(object sender, EventArgs e)
        {
            var point = treeListPrefabs.PointToClient(Control.MousePosition);
            var hit = treeListPrefabs.CalcHitInfo(point);

            if (!hit.InRowCell)
                return;

            if (hit.Node.Tag is ITransformNodeModel transModel)
            {
                ShowEditor(transModel);
                return;
            }
            if (hit.Node.Tag is IONodeModel ioModel)
            {
                if (ioModel.DirectoryInfo != null)
                    ShowExplorer(ioModel.DirectoryInfo);
            }
        }

        /// <summary>
        /// In the Name cell, prefab rows get the Plus and Undo buttons, local transform rows get
        /// Delete and Apply, and other rows get a read-only text editor. Numeric transform columns
        /// use the nullable double mask, and PointCount keeps the default editor.
        /// </summary>
        private void treeListPrefabs_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            var col = (Columns)e.Column.Tag;

            switch (col)
            {
                case Columns.Name:
                    if (e.Node.Tag is PreFabNodeModel)
                        e.RepositoryItem = repositoryItemButtonEditPrefab;
                    else if (e.Node.Tag is LocalTransform)
                        e.RepositoryItem = repositoryItemButtonEditLocalTransform;
                    else
                        e.RepositoryItem = repositoryItemTextEditReadonly;
                    break;
                case Columns.TranslationX:
                case Columns.TranslationY:
                case Columns.TranslationZ:
                case Columns.Scale:
                    e.RepositoryItem = repositoryItemTextEditDouble;
                    break;
            }
        }

        /// <summary>
        /// Pushes every column value into the row. It throws if Tag is not a node model. Directory
        /// rows receive null for the transform columns.
        /// </summary>
        private void UpdateNode(TreeListNode node)
        {
            var model = node.Tag as INodeModel;
            if (model == null) throw new ArgumentException();
            foreach (var kv in _cols)
                treeListPrefabs.SetRowCellValue(node, kv.Value, GetValue(model, kv.Key));
        }

        /// <summary>
        /// Columns that do not apply to the model's type yield null through the ?. operator. For
        /// example, PointCount is null for local transform rows.
        /// </summary>
        private object GetValue(INodeModel model, Columns col)
        {
            var trans = model as ITransformNodeModel;
            var pm = model as PreFabNodeModel;
            switch (col)
            {
                case Columns.Name:
                    return model.Name;
                case Columns.TranslationX:
                    return trans?.TranslationX;
                case Columns.TranslationY:
                    return trans?.TranslationY;
                case Columns.TranslationZ:
                    return trans?.TranslationZ;
                case Columns.Scale:
                    return trans?.Scale;
                case Columns.PointCount:
                    return pm?.VertexCount;
                default: throw new ArgumentException();
            }
        }
        /// <summary>
        /// Only the four numeric columns can be written. Name and PointCount reach the default case
        /// and throw.
        /// </summary>
        private void SetValue(ITransformNodeModel transformModel, Columns col, object value)
        {
            if (value == null)
                return;
            switch (col)
            {
                case Columns.TranslationX:
                    // The cast assumes the editor delivers a boxed double; a null from the
                    // nullable mask is ignored above.
                    transformModel.TranslationX = (double)value;
                    break;
                case Columns.TranslationY:
                    transformModel.TranslationY = (double)value;
                    break;
                case Columns.TranslationZ:
                    transformModel.TranslationZ = (double)value;
                    break;
                case Columns.Scale:
                    transformModel.Scale = (double)value;
                    break;
                default: throw new ArgumentException();
            }
        }

        private void treeListPrefabs_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // UpdateNode writes values with SetRowCellValue. Filtering on ChangedByUser keeps
            // those writes from being fed back into the models.
            if (!e.ChangedByUser)
                return;

            if (!(e.Node.Tag is ITransformNodeModel transformModel))
                throw new ArgumentException();

            SetValue(transformModel, (Columns)e.Column.Tag, e.Value);

            // Local transform edits are stored in the cache immediately. Prefab transform cells
            // are disabled, so global values change only through Apply.
            if (transformModel is LocalTransform lcb)
                PreFabCache.SetLocalTransform(lcb.PrefabModel.FullName, lcb.Bundle);
        }

        /// <summary>
        /// Handles the buttons on a prefab's Name cell. Plus creates a local transform only if none
        /// exists, adds its row and opens the editor. Undo copies the prefab's values into the
        /// existing local transform, stores it and refreshes its row. Any other button kind throws.
        /// </summary>
        private void repositoryItemButtonEditPrefab_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var prefabModel = treeListPrefabs.FocusedNode.Tag as PreFabNodeModel;

            if (prefabModel == null) throw new ArgumentException();
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Plus:
                    if (prefabModel.LocalTransform != null)
                        return;
                    // The lambda supplies a copy of the prefab bundle, so a new local transform
                    // starts with the prefab's values without sharing its bundle object.
                    prefabModel.LocalTransform = new LocalTransform(prefabModel, PreFabCache.GetOrAddLocalTransform(prefabModel.FullName, path => prefabModel.TransformBundle.Copy()));
                    AddTreeNode(prefabModel.LocalTransform);
                    ShowEditor(prefabModel.LocalTransform);
                    return;
                case ButtonPredefines.Undo:
                    if (prefabModel.LocalTransform == null)
                        return;
                    prefabModel.LocalTransform.Bundle.Assign(prefabModel.TransformBundle);
                    PreFabCache.SetLocalTransform(prefabModel.FullName, prefabModel.LocalTransform.Bundle);
                    UpdateNode(prefabModel.LocalTransform.TreeNode);
                    return;
            }

            throw new InvalidOperationException();
        }

        /// <summary>
        /// Handles the buttons on a local transform's Name cell. Apply copies its values into the
        /// prefab bundle and file after confirmation. Delete removes it from the cache, from the
        /// prefab and from the tree. Any other button kind throws.
        /// </summary>
        private void repositoryItemButtonEditLocalTransform_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var localTransform = treeListPrefabs.FocusedNode.Tag as LocalTransform;

            if (localTransform == null) throw new ArgumentException();
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Apply:
                    // When the prefab bundle and the local bundle compare equal, a notice is shown
                    // and nothing is written.
                    if (localTransform.PrefabModel.TransformBundle.Equals(localTransform.PrefabModel.LocalTransform.Bundle))
                    {
                        var err = garvotorMessageBox.ShowMessage("Werte sind auf Prefab Werten", "Hinweis", this);
                        return;
                    }

                    var res = garvotorMessageBox.ShowMessage("Sollen die Werte in die Prefab Datei geschrieben werden", this);
                    if (res != DialogResult.Yes)
                        return;

                    localTransform.PrefabModel.TransformBundle.Assign(localTransform.Bundle);
                    // Assign happens before UpdateTransformFile so that the file receives the
                    // local values.
                    localTransform.PrefabModel.UpdateTransformFile();
                    UpdateNode(localTransform.PrefabModel.TreeNode);
                    return;
                case ButtonPredefines.Delete:
                    var removed = PreFabCache.RemoveLocalTransform(localTransform.PrefabModel.FullName);
                    localTransform.PrefabModel.LocalTransform = null;
                    localTransform.TreeNode.Remove();
                    localTransform.TreeNode = null;
                    return;
            }

            throw new InvalidOperationException();
        }

        private void barButtonItemImportLocal_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Starts the open dialog in the global path and the save dialog in the local path. The
            // rebuild afterwards picks up the new file.
            ConvertFile(PreFabCache.DefaultGlobalPath, PreFabCache.DefaultLocalPath);
            RefreshNodes();
        }

        private void barButtonItemImportGlobal_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The reverse direction: the open dialog starts in the local path and the save dialog
            // in the global path.
            ConvertFile(PreFabCache.DefaultLocalPath, PreFabCache.DefaultGlobalPath);
            RefreshNodes();
        }


        private void ConvertFile(string initialLoadDir, string initialSaveDir)
        {
            // CreateDirectory does nothing if the directory already exists, so both dialogs always
            // start in an existing folder.
            var di1 = Directory.CreateDirectory(initialLoadDir);
            var di2 = Directory.CreateDirectory(initialSaveDir);

            using (var openFileDialog = new OpenFileDialog() { InitialDirectory = initialLoadDir, Filter = Importer.SupportedFormatsString })
            {
                if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                    return;

                var extension = Path.GetExtension(openFileDialog.FileName);
                using (var saveFileDialog = new SaveFileDialog()
                {
                    InitialDirectory = initialSaveDir,
                    Filter = Exporter.SupportedFormatsString,
                    FilterIndex = Exporter.SupportedFormats.FindIndex(f => f.FormatId == ".dll") + 1
                })
                {
                    if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                        return;

                    // Converts the 1-based filter index back to a position in SupportedFormats.
                    var format = Exporter.SupportedFormats[saveFileDialog.FilterIndex - 1];

                    // The splash screen stays up during conversion, and the finally block always
                    // closes it, even when the conversion throws.
                    SplashScreenBaustellenManager.Start("Lade Datei...", "Bitte warten...", this.ParentForm, null);

                    try
                    {
                        if (!PreFabCache.ConvertMeshFile(openFileDialog.FileName, saveFileDialog.FileName, format, out var err))
                            garvotorMessageBox.ShowMessage(err, "Fehler", this);
                    }
                    finally
                    {
                        SplashScreenBaustellenManager.Stop();
                    }
                }
            }
        }

        private void barButtonItemReloadCache_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clearing the cache first makes RefreshNodes reload the directories and models from
            // disk.
            PreFabCache.ClearCache();
            RefreshNodes();
        }
    }
}
