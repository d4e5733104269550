using valtenia.VectorGeometry;
using DevExpress.Utils;

using HelixToolkit.Wpf.SharpDX;

using lorsaTra.Basis.Filter.Util;

using drareTra;

using solsaBex;

using solvino;
using solvino.drareTra;
using solvino.lorlaZa;
using solvino.zalroRia;
using static solvino.zalroRia.LineOffsetTriangulator;

using lorlaZa;

using braleMex;

using zenvoVio;

using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.telnezo.Octree.Data;
using fennoNor.selbeLor;

using zalroRia;

using alveRo;

using SharpDX.Direct3D11;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Markup;

using CullMode = SharpDX.Direct3D11.CullMode;
using Point = valtenia.VectorGeometry.Point;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Transform3D = System.Windows.Media.Media3D.Transform3D;
using Triangle = valtenia.VectorGeometry.Triangle;

namespace lorsaTra.Common.TriangulationEditor
{
    /// <summary>
    /// Extends the generic viewer with editing: it keeps a map from displayed drawables to their
    /// DisplayItem wrappers, the snapping tree shared by all triangle items, and the item currently
    /// selected as main.
    /// </summary>
    public class BaseTriangulationEditor : TriangulationViewer<BaseTriangulationEditor.Item>
    {
        /// <summary>
        /// Bit flags, so categories combine with |; PreFab is Display | Virtual, value 4 + 512 =
        /// 516, and None (0) is what the selectable indicators report while their selection is
        /// switched off.
        /// </summary>
        [Flags]
        public enum SelectionCategories
        {
            None = 0,
            Editable = 1,
            Trash = 2,
            Display = 4,
            Master = 8,
            Aggregate = 16,
            ProxyPoint = 32,
            WireFrame = 64,
            EdgeCollection = 128,
            Control = 256,
            Virtual = 512,
            Text = 1024,
            PreFab = Display | Virtual
        }

        /// <summary>
        /// Contract for drawables whose geometry changes after creation; listeners such as
        /// DisplayItem and Drawable subscribe to TriangulationChanged to learn when to redraw, and
        /// Disable and Enable switch drawing off and on.
        /// </summary>
        public interface IChangingTriangulation
        {
            event Action TriangulationChanged;
            void Disable();
            void Enable();
        }

        /// <summary>
        /// Read-side view of a set of edges plus flags for whether they can be picked, are drawn in
        /// the top-most group and count for the base plate; PolyLineIndicator and
        /// EdgeCollectionIndicator implement it.
        /// </summary>
        public interface IEdgeCollection
        {
            IReadOnlyList<Edge> Edges { get; }
            bool Selectable { get; }
            bool TopMost { get; }
            bool BasePlateRelevant { get; }
        }

        /// <summary>
        /// Anything that reports a SelectionCategories value; items and most indicators implement
        /// it, and GraphicsSelectableWrapper lets any other object carry one.
        /// </summary>
        public interface IGraphicsSelectable
        {
            SelectionCategories Category { get; }
        }

        /// <summary>
        /// Links a drawable back to the Item it belongs to; items return themselves and wireframe
        /// parts return their EditableItem. The out parameter makes it covariant, so an
        /// IItemDependency&lt;EditableItem&gt; can be used as an IItemDependency&lt;Item&gt;.
        /// </summary>
        public interface IItemDependency<out TItem> where TItem : Item
        {
            TItem RelatedItem { get; }
        }

        /// <summary>
        /// Private, so main selection can only be switched from inside the editor; Item implements
        /// both members explicitly and TriangulationSelected reaches them by casting.
        /// </summary>
        private interface IMainSelectable
        {
            void Select();
            void Unselect();
        }

        protected interface IPointMesh : garvotor_interface_drawable, IGraphicsSelectable
        {
            Point Point { get; }
        }

        /// <summary>
        /// Implemented by drawables whose on-screen size follows a scale factor; DisplayItem
        /// forwards the call to its display when that display supports it.
        /// </summary>
        public interface IScalableMesh
        {
            void ScaleMesh(double s);
        }

        /// <summary>
        /// Implemented by helpers that rebuild derived geometry from a full triangle set, as
        /// Wireframe and NormalsIndicator do on every EditableItem redraw signal.
        /// </summary>
        protected interface IUpdateableTriangulation
        {
            void UpdateTriangulation(IEnumerable<Triangle> triangles);
        }

        /// <summary>
        /// Passed to the shared LazySnapping as the minimum node size of its point tree.
        /// </summary>
        public const double SNAPPING_DISTANCE = 0.0001;

        protected readonly alveRo.Control3D _control3D;
        /// <summary>
        /// Filled by the DisplayItem constructor and emptied per item in RemoveNode; Dictionary.Add
        /// throws for a drawable that already has an entry, so each drawable can be wrapped only
        /// once per editor.
        /// </summary>
        private readonly Dictionary<garvotor_interface_drawable, DisplayItem> _displayItemMap;
        /// <summary>
        /// Null until the first TriangulationSelected; holds the item whose SelectedAsMain flag is
        /// currently set.
        /// </summary>
        private Item _currentMainSelection;
        /// <summary>
        /// One tree for every TriangleLookupItem of this editor, reached through their
        /// PointSnapping property, so live and trashed triangles of all items snap against the same
        /// points.
        /// </summary>
        protected LazySnapping _pointSnapping;

        /// <summary>
        /// The snapping tree is not built here; LazySnapping creates it on first use or through one
        /// of its Initialize overloads.
        /// </summary>
        public BaseTriangulationEditor()
        {
            _control3D = graphicControl3D.localDataView.Viewer.ViewerControl;
            _pointSnapping = new LazySnapping(SNAPPING_DISTANCE);
            _displayItemMap = new Dictionary<garvotor_interface_drawable, DisplayItem>();
        }

        /// <summary>
        /// Initial scale handed to the wireframe and normals of each EditableItem; 1 unless a
        /// derived editor overrides it.
        /// </summary>
        public virtual double UI3DScale => 1;

        /// <summary>
        /// p is in screen coordinates: it is converted into the 3D control's client space and then
        /// tested against that control's client rectangle.
        /// </summary>
        public bool IsIn3DViewClientRect(System.Drawing.Point p)
        {
            Rectangle rect = graphicControl3D.ClientRectangle;
            return rect.Contains(graphicControl3D.PointToClient(p));
        }

        /// <summary>
        /// Ties the item's 2D and 3D draw buffers to this editor's graphics module first, then
        /// registers the item as a buffered object with the same module.
        /// </summary>
        protected void AddBuffered(Item i)
        {
            i.SetGraphicsModule(_localGI);
            displayBufferedObject textDisplay = _localGI.AddBufferedObject(i);
        }

        /// <summary>
        /// Clears the display list before redrawing all objects, so nothing from the previous pass
        /// stays in it.
        /// </summary>
        public override void RedrawTriangulation()
        {
            _localGI.GL.Clear();
            _localGI.RedrawAll();
        }

        /// <summary>
        /// Returns false when the drawable was never wrapped in a DisplayItem or its node has since
        /// been removed.
        /// </summary>
        protected bool TryGetDisplayItem(garvotor_interface_drawable key, out DisplayItem item)
        {
            return _displayItemMap.TryGetValue(key, out item);
        }

        /// <summary>
        /// Copies triangles through a point factory while keeping shared vertices shared: the first
        /// time a point is met the factory makes one instance, and every later vertex exactly equal
        /// to it reuses that instance. Triangles (A,B,C) and (B,C,D) cause four factory calls for
        /// six vertex slots. The method is lazy, so the dictionary lives per enumeration and
        /// enumerating twice creates a new set of points.
        /// </summary>
        protected static IEnumerable<Triangle> FinalizeTriangulation(IEnumerable<Triangle> triangles,
            IPointFactory _factory)
        {
            Dictionary<Point, Point> visited = new Dictionary<Point, Point>(Point.ExactPointEquality);
            foreach (Triangle t in triangles)
            {
                Triangle nt = new Triangle();
                for (int i = 0; i < 3; i++)
                {
                    if (visited.TryGetValue(t[i], out Point p))
                    {
                        nt[i] = p;
                    }
                    else
                    {
                        // The created point is stored as both key and value, so later vertices
                        // find it only when the factory's result compares exactly equal to the
                        // input point.
                        p = _factory.CreateInstance(t[i]);
                        nt[i] = p;
                        visited.Add(p, p);
                    }
                }

                yield return nt;
            }
        }

        /// <summary>
        /// Removes every map entry whose DisplayItem is this node's item before the base removal,
        /// so TryGetDisplayItem stops finding it; ids that are not known triangulations go straight
        /// to the base.
        /// </summary>
        public override void RemoveNode(int nodeId)
        {
            if (TryGetTriangulationById(nodeId, out Item item))
            {
                _displayItemMap.RemoveAll((key, val) => val == item);
            }

            base.RemoveNode(nodeId);
        }


        protected override void TriangulationVisibilityChanged(Item triangulation, bool visible)
        {
            // Stores the flag in the item's draw buffer first, which also flags a 3D redraw when
            // the value actually changes.
            triangulation.Visible = visible;
            base.TriangulationVisibilityChanged(triangulation, visible);
        }

        /// <summary>
        /// Tints tree leaves by item type: live editable meshes light green, trash pale violet red,
        /// display wrappers light blue and master groups orange; any other leaf keeps the base
        /// appearance.
        /// </summary>
        protected override void NodeCellStyle(Viewer3DBaseTreeNode node, AppearanceObject appearance)
        {
            base.NodeCellStyle(node, appearance);

            if (node is Viewer3DTreeLeaf l)
            {
                switch (l.Triangulation)
                {
                    case EditableItem _:
                        appearance.BackColor = Color.LightGreen;
                        break;

                    case TrashCanItem _:
                        appearance.BackColor = Color.PaleVioletRed;
                        break;

                    case DisplayItem _:
                        appearance.BackColor = Color.LightBlue;
                        break;

                    case MasterItem _:
                        appearance.BackColor = Color.Orange;
                        break;
                }
            }
        }

        /// <summary>
        /// Swaps the main selection: the old item is unselected before the new one is selected, so
        /// reselecting the same item leaves it selected. Casting a null reference yields null, so
        /// the first selection and a null t both pass through the null-conditional calls.
        /// </summary>
        protected override void TriangulationSelected(Item t)
        {
            base.TriangulationSelected(t);

            ((IMainSelectable)_currentMainSelection)?.Unselect();
            ((IMainSelectable)t)?.Select();
            _currentMainSelection = t;

            // Select and Unselect only set redraw flags; the full redraw makes the change visible,
            // for example an EditableItem switching to opacity 1 as main selection.
            RedrawTriangulation();
        }

        /// <summary>
        /// Wraps a PointSnappingTree that is created on demand: one of the Initialize overloads
        /// builds it, or else the first query does, sized from the geometry of that query. Once
        /// built it is never replaced, so its centre and extent depend on whichever call came
        /// first.
        /// </summary>
        public class LazySnapping
        {
            /// <summary>
            /// Null until built; Initialized reports exactly this.
            /// </summary>
            private PointSnappingTree _tree;

            /// <summary>
            /// arbitraryDimensions is the smallest extent a lazily built tree gets; minNodeSize is
            /// passed to the tree unchanged.
            /// </summary>
            public LazySnapping(double minNodeSize, double arbitraryDimensions = 10)
            {
                _tree = default;
                ArbitraryInitialDimensions = arbitraryDimensions;
                MinNodeSize = minNodeSize;
            }

            public double ArbitraryInitialDimensions { get; }
            public double MinNodeSize { get; }

            public bool Initialized => _tree != default;

            /// <summary>
            /// Snaps key against the tree, building the tree around key first if needed; a null key
            /// throws.
            /// </summary>
            public Point this[Point key]
            {
                get
                {
                    AssureInitialized(key);
                    return _tree.Snap(key);
                }
            }

            /// <summary>
            /// Builds the tree explicitly with the given size around p; a null p and a second
            /// initialization both throw.
            /// </summary>
            public void Initialize(double size, InterfacePointBase p)
            {
                if (p == default)
                {
                    throw new ArgumentNullException(nameof(p));
                }

                if (_tree != default)
                {
                    throw new InvalidOperationException(
                        $"Snapping is already initialized, You cannot set the initial values a second time.");
                }

                _tree = new PointSnappingTree(size, p, MinNodeSize);
            }

            /// <summary>
            /// Builds the tree around the bounding box of all container points, sized by the
            /// largest box side or ArbitraryInitialDimensions, whichever is bigger: points spanning
            /// 4 × 25 × 1 give 25, points spanning 2 × 3 × 1 give 10.
            /// </summary>
            public void Initialize(TriangulationContainer container)
            {
                if (container == default)
                {
                    throw new ArgumentNullException(nameof(container));
                }

                if (_tree != default)
                {
                    throw new InvalidOperationException(
                        $"Snapping is already initialized, You cannot set the initial values a second time.");
                }

                List<Point> points = container.PointList.Cast<Point>().ToList();
                if (points.Count == 0)
                {
                    // No tree is built for an empty container, so a later Initialize is still
                    // allowed and otherwise the first query sizes the tree.
                    return;
                }

                BoundingBox box = new BoundingBox(points.First().ToOctreePoint());
                foreach (Point p in points.Skip(1))
                {
                    box.Encapsulate(p.ToOctreePoint());
                }

                double size = new[] { box.Size.X, box.Size.Y, box.Size.Z, ArbitraryInitialDimensions }.Max();
                _tree = new PointSnappingTree(size, box.Center.ToValteniaPoint(), MinNodeSize);
            }


            /// <summary>
            /// Each AssureInitialized overload throws on null, returns at once when the tree
            /// exists, and otherwise centres a new tree on its argument; for a single point the
            /// size is ArbitraryInitialDimensions.
            /// </summary>
            private void AssureInitialized(Point p)
            {
                if (p == default)
                {
                    throw new ArgumentNullException(nameof(p));
                }

                if (_tree != default)
                {
                    return;
                }

                _tree = new PointSnappingTree(ArbitraryInitialDimensions, p, MinNodeSize);
            }

            private void AssureInitialized(IEdge e)
            {
                if (e == default)
                {
                    throw new ArgumentNullException(nameof(e));
                }

                if (_tree != default)
                {
                    return;
                }

                // Centre is the edge midpoint and the size is the edge length, at least
                // ArbitraryInitialDimensions: an edge of length 30 gives 30, one of length 3 gives
                // 10.
                Point center = (e.StartPoint + e.EndPoint) / 2;
                _tree = new PointSnappingTree(Math.Max(e.StartPoint.DistanceTo(e.EndPoint), ArbitraryInitialDimensions),
                    center, MinNodeSize);
            }

            private void AssureInitialized(Triangle t)
            {
                if (t == default)
                {
                    throw new ArgumentNullException(nameof(t));
                }

                if (_tree != default)
                {
                    return;
                }

                // Size is the longest triangle edge or ArbitraryInitialDimensions, whichever is
                // larger, centred on the triangle's Center.
                Point center = t.Center;
                _tree = new PointSnappingTree(
                    t.Edges.Select(e => e.Length).Append(ArbitraryInitialDimensions).Max(),
                    center, MinNodeSize);
            }

            public bool Add(Point p)
            {
                AssureInitialized(p);
                return _tree.Add(p);
            }

            /// <summary>
            /// copyAdd is handed through to the tree; MovePoints is the caller here that passes
            /// true.
            /// </summary>
            public Point GetOrAdd(Point p, bool copyAdd = false)
            {
                AssureInitialized(p);

                return _tree.GetOrAdd(p, copyAdd);
            }

            /// <summary>
            /// The edge is taken by ref so the tree's SnapPoints can replace the caller's edge
            /// value.
            /// </summary>
            public void SnapPoints<TEdge>(ref TEdge e)
                where TEdge : IEdge
            {
                AssureInitialized(e);

                _tree.SnapPoints(ref e);
            }

            public void SnapPointsByRef(ref Triangle t)
            {
                AssureInitialized(t);
                _tree.SnapPointsByRef(ref t);
            }

            /// <summary>
            /// Unlike SnapPointsByRef this returns the tree's result instead of changing the
            /// caller's reference; every TriangleLookupItem operation uses this form before it
            /// touches its hash set.
            /// </summary>
            public Triangle SnapPointCoordinates(Triangle t)
            {
                AssureInitialized(t);
                return _tree.SnapPointCoordinates(t);
            }
        }

        #region entities

        /// <summary>
        /// Gives an object that does not implement IGraphicsSelectable a selection category; Value
        /// holds the wrapped object.
        /// </summary>
        public sealed class GraphicsSelectableWrapper : IGraphicsSelectable
        {
            public GraphicsSelectableWrapper(SelectionCategories categories, object realObject)
            {
                Category = categories;
                Value = realObject;
            }

            public SelectionCategories Category { get; }
            public object Value { get; }
        }

        /// <summary>
        /// Base of every tree entry the editor draws: it owns a DrawDataBuffer holding visibility
        /// and the redraw-next-time flag, and the main-selection state that only the editor changes
        /// through IMainSelectable.
        /// </summary>
        public abstract class Item : garvotor_interface_bufferedDrawable, IMainSelectable, IGraphicsSelectable
        {
            private readonly DrawDataBuffer _drawDataBuffer;

            public abstract SelectionCategories Category { get; }

            public abstract bool drawObject(localDisplayList GL);

            public Item(BaseTriangulationEditor editor)
            {
                // Editor must be set before derived constructors run, because TriangleLookupItem
                // reaches the shared snapping tree through it.
                Editor = editor ?? throw new ArgumentNullException();
                _drawDataBuffer = new DrawDataBuffer();
                SelectedAsMain = false;
            }

            /// <summary>
            /// Backed by the buffer's own visibility flag; setting the current value does nothing,
            /// otherwise the flag changes and SignalRedraw3D runs, which for a MasterItem also
            /// pushes the value to its children.
            /// </summary>
            public bool Visible
            {
                get => _drawDataBuffer.GetOwnVisibilityFlag();
                set
                {
                    if (Visible == value)
                    {
                        return;
                    }

                    _drawDataBuffer.SetVisibility(value);
                    SignalRedraw3D();
                }
            }

            public bool SelectedAsMain { get; private set; }
            public BaseTriangulationEditor Editor { get; }

            public void RemoveDrawDataBuffer()
            {
                _drawDataBuffer.RemoveIrrevocably();
            }

            /// <summary>
            /// Both the 3D and 2D display lists of the buffer are tied to the same module;
            /// AddBuffered calls this before registering the item.
            /// </summary>
            public void SetGraphicsModule(graphicDataSourceModule graphicModule)
            {
                _drawDataBuffer.OwnGL3D.ModuleGraphic = graphicModule;
                _drawDataBuffer.OwnGL2D.ModuleGraphic = graphicModule;
            }

            /// <summary>
            /// Only sets the buffer's redraw flag; the overrides here call this base first and then
            /// rebuild geometry derived from their triangles.
            /// </summary>
            public virtual void SignalRedraw3D()
            {
                _drawDataBuffer.RedrawNextTime3D = true;
            }

            /// <summary>
            /// Explicit implementation, so the buffer is reached only through the interface, as
            /// MasterItem does for its children.
            /// </summary>
            DrawDataBuffer garvotor_interface_bufferedDrawable.GetDrawDataBuffer()
            {
                return _drawDataBuffer;
            }

            /// <summary>
            /// Flags a redraw because EditableItem draws its main selection fully opaque.
            /// </summary>
            void IMainSelectable.Select()
            {
                SelectedAsMain = true;
                SignalRedraw3D();
            }

            void IMainSelectable.Unselect()
            {
                SelectedAsMain = false;
                SignalRedraw3D();
            }
        }

        /// <summary>
        /// Triangle store shared by live and trash items: a hash set of triangles plus a count of
        /// how many stored triangles use each point. Each adding, removing and lookup operation
        /// first passes the triangle through the editor's shared snapping tree, so the set compares
        /// snapped coordinates rather than the caller's.
        /// </summary>
        public abstract class TriangleLookupItem : Item
        {
            /// <summary>
            /// Membership is decided by Triangle.OrderInvariantTriangleEquality, not by reference;
            /// an EditableItem hands this same set instance to its Wireframe and NormalsIndicator.
            /// </summary>
            protected readonly HashSet<Triangle> _triangulation;
            /// <summary>
            /// Keys are deep copies made when a point is first counted, compared with exact point
            /// equality. Entries stay at count zero after their last triangle is removed, so
            /// GetPointRefCount gives 0 either way while PointCount and GetZExtents still see them
            /// until Clear, Rebuild or SetTriangulation resets the table.
            /// </summary>
            protected readonly Dictionary<Point, int> _pointReferences;

            /// <summary>
            /// Returns the triangles that use the given edge; EditableItem asks its wireframe and
            /// TrashCanItem its own lookup, both rebuilt on SignalRedraw3D.
            /// </summary>
            public abstract IEnumerable<Triangle> LookupEdge(Edge edge);

            public TriangleLookupItem(BaseTriangulationEditor editor) : base(editor)
            {
                _triangulation = new HashSet<Triangle>(Triangle.OrderInvariantTriangleEquality);
                _pointReferences = new Dictionary<Point, int>(Point.ExactPointEquality);
            }

            protected LazySnapping PointSnapping => Editor._pointSnapping;

            /// <summary>
            /// Called only right after a successful removal from the set, so every vertex is
            /// already a key; a missing key would make the indexer throw.
            /// </summary>
            protected void DecreasePointRefs(Triangle t)
            {
                foreach (Point tP in t.Points)
                {
                    _pointReferences[tP]--;
                }
            }

            /// <summary>
            /// Counts each vertex once per triangle; a new point is stored as a deep copy, so later
            /// changes to the caller's point object do not move a dictionary key.
            /// </summary>
            protected void IncreasePointRefs(Triangle t)
            {
                foreach (Point tP in t.Points)
                {
                    if (_pointReferences.ContainsKey(tP))
                    {
                        _pointReferences[tP]++;
                    }
                    else
                    {
                        _pointReferences[tP.DeepCopy()] = 1;
                    }
                }
            }

            /// <summary>
            /// No snapping here, unlike EditableItem.Contains(t, includeTrash); a null triangle
            /// throws.
            /// </summary>
            public bool Contains(Triangle triangle)
            {
                return _triangulation.Contains(triangle ?? throw new ArgumentNullException(nameof(triangle)));
            }

            public int GetPointRefCount(Point p)
            {
                if (p == default)
                {
                    throw new ArgumentNullException(nameof(p));
                }

                return _pointReferences.TryGetValue(p, out int refCount) ? refCount : 0;
            }


            /// <summary>
            /// Empties both the set and the counts and flags a redraw; through the virtual
            /// SignalRedraw3D an EditableItem also rebuilds wireframe and normals and a trash item
            /// its edge lookup.
            /// </summary>
            public virtual void Clear()
            {
                _triangulation.Clear();
                _pointReferences.Clear();

                SignalRedraw3D();
            }

            /// <summary>
            /// Deep clones, so callers can change the result without touching stored triangles; the
            /// Select is lazy and reads the set only when enumerated.
            /// </summary>
            public IEnumerable<Triangle> CloneTriangles()
            {
                return _triangulation.Select(t => t.DeepCloneGARVOTOR());
            }

            /// <summary>
            /// Shares vertices between the returned triangles through FinalizeTriangulation, unlike
            /// the other overloads, which clone each triangle on its own.
            /// </summary>
            public IEnumerable<Triangle> CloneTriangles(IPointFactory factory)
            {
                return FinalizeTriangulation(_triangulation, factory ?? throw new ArgumentNullException(nameof(factory)));
            }

            public IEnumerable<Triangle> CloneTriangles(Func<Triangle, bool> predicate)
            {
                return _triangulation.Where(predicate).Select(t => t.DeepCloneGARVOTOR());
            }

            /// <summary>
            /// Snaps t, then looks for the stored equal triangle; on success existingClone is a
            /// deep clone of the stored one, and on failure it holds the default that TryGetValue
            /// writes.
            /// </summary>
            public bool TryGetTriangle(Triangle t, out Triangle existingClone)
            {
                t = PointSnapping.SnapPointCoordinates(t);
                if (!_triangulation.TryGetValue(t, out existingClone))
                {
                    return false;
                }

                existingClone = existingClone.DeepCloneGARVOTOR();

                return true;
            }
        }

        /// <summary>
        /// Wraps any drawable as a tree item in the Display category: drawing is delegated to it, a
        /// changing drawable's TriangulationChanged flags this item for redraw, and scaling is
        /// passed on when the drawable supports it.
        /// </summary>
        public sealed class DisplayItem : Item, IScalableMesh, IItemDependency<DisplayItem>
        {
            public DisplayItem(garvotor_interface_drawable display, BaseTriangulationEditor editor) : base(editor)
            {
                // Registration comes first, so a drawable that already has a DisplayItem makes
                // Dictionary.Add throw before anything else is set up.
                editor._displayItemMap.Add(display, this);
                Display = display;

                if (display is IChangingTriangulation c)
                {
                    // From here on each TriangulationChanged of the drawable sets this item's
                    // redraw flag.
                    c.TriangulationChanged += SignalRedraw3D;
                }
            }

            public garvotor_interface_drawable Display { get; }

            public override SelectionCategories Category => SelectionCategories.Display;

            DisplayItem IItemDependency<DisplayItem>.RelatedItem => this;

            /// <summary>
            /// Reports true whatever the wrapped drawable returns.
            /// </summary>
            public override bool drawObject(localDisplayList GL)
            {
                Display.drawObject(GL);
                return true;
            }

            public void ScaleMesh(double s)
            {
                if (Display is IScalableMesh sc)
                {
                    sc.ScaleMesh(s);
                }
            }
        }

        /// <summary>
        /// Live, editable copy of one TriangulationContainer. Edits act on the snapped triangle
        /// set, removed triangles go to the paired TrashCanItem and can be restored, and nothing
        /// reaches the container until ApplyChanges. A Wireframe and a NormalsIndicator are rebuilt
        /// from the live set on every SignalRedraw3D.
        /// </summary>
        public sealed class EditableItem : TriangleLookupItem, IItemDependency<EditableItem>, garvotor_interface_objectInformation
        {
            private readonly zalroRia.TriangulationContainer
                _container;

            private readonly Color _col;
            private readonly TrashCanItem _trashCan;
            private readonly Wireframe _wireFrame;
            private readonly NormalsIndicator _normals;
            private readonly BaseTriangulationEditor _owner;
            private readonly List<string> _viewerProperties;

            /// <summary>
            /// Triangles are snapped and deduplicated through the set, so a triangle listed twice
            /// in the container is kept and counted once. Trash, wireframe and normals are created
            /// only after the set is filled, and wireframe and normals receive the set itself.
            /// </summary>
            public EditableItem(zalroRia.TriangulationContainer triangulation, Color col, string name,
                BaseTriangulationEditor editor, double opacity = .6) : base(editor)
            {
                Opacity = opacity;
                _container = triangulation;
                foreach (Triangle t in triangulation.EnumerateAllTriangles())
                {
                    Triangle nt = PointSnapping.SnapPointCoordinates(t);
                    if (_triangulation.Add(nt))
                    {
                        IncreasePointRefs(nt);
                    }
                }

                _owner = editor;
                _col = col;
                _trashCan = new TrashCanItem(this, Color.Red, editor);
                // Default edges black, free edges blue, complex edges crimson, at the editor's
                // UI3DScale.
                _wireFrame = new Wireframe(this, _triangulation, 0.02, Color.Black, Color.Blue, Color.Crimson,
                    _owner.UI3DScale);
                // Normal lines are yellow and 0.5 × UI3DScale long.
                _normals = new NormalsIndicator(_triangulation, Color.Yellow, 0.5, _owner.UI3DScale);
                _viewerProperties = new List<string>();

                Name = name;
            }

            public TrashCanItem Trash => _trashCan;
            public Wireframe WireFrame => _wireFrame;
            public NormalsIndicator Normals => _normals;

            public string Name { get; }

            public override SelectionCategories Category => SelectionCategories.Editable;
            /// <summary>
            /// Set only by the constructor, 0.6 by default; drawObject uses 1 instead while the
            /// item is the main selection.
            /// </summary>
            public double Opacity { get; private set; }
            public Color Color => _col;
            public int TriangleCount => _triangulation.Count;
            public int PointCount => _pointReferences.Keys.Count;

            EditableItem IItemDependency<EditableItem>.RelatedItem => this;

            /// <summary>
            /// Besides flagging the buffer, rebuilds the wireframe edge classes and the normals
            /// from the whole live set, so its cost grows with the triangle count; batch methods
            /// pass suppressUpdate and signal once at the end.
            /// </summary>
            public override void SignalRedraw3D()
            {
                base.SignalRedraw3D();
                _wireFrame.UpdateTriangulation(_triangulation);
                _normals.UpdateTriangulation(_triangulation);
            }

            /// <summary>
            /// Builds a fresh container from the live set on every draw and emits the item colour
            /// just before it.
            /// </summary>
            public override bool drawObject(localDisplayList GL)
            {
                TriangulationContainer tri = new TriangulationContainer();
                tri.GetStandardSolidgroup().AddTriangles(_triangulation.ToList());

                GL.AddColorDef3D(_col);

                GL.AddTriangulationContainer3DOnly3D(tri, false,
                    SelectedAsMain ? 1 : Opacity, this);
                return true;
            }

            /// <summary>
            /// Re-inserts every stored triangle into the emptied set, which recomputes hash
            /// positions for triangles whose points were changed in place, then recounts all point
            /// references from scratch and flags a redraw.
            /// </summary>
            public void Rebuild()
            {
                List<Triangle> copy = _triangulation.ToList();
                _triangulation.Clear();
                _triangulation.UnionWith(copy);
                _pointReferences.Clear();
                copy.ForEach(IncreasePointRefs);
                SignalRedraw3D();
            }

            /// <summary>
            /// Snaps t once, then checks the live set, or with includeTrash the trash first and
            /// then the live set.
            /// </summary>
            public bool Contains(Triangle t, bool includeTrash)
            {
                t = PointSnapping.SnapPointCoordinates(t);
                return !includeTrash ? Contains(t) : _trashCan.Contains(t) || Contains(t);
            }

            /// <summary>
            /// Adds both counts, so a point used by two live triangles and one trashed triangle
            /// reports 3.
            /// </summary>
            public int GetPointRefCount(Point p, bool includeTrash)
            {
                return !includeTrash
                    ? GetPointRefCount(p)
                    : _trashCan.GetPointRefCount(p) + GetPointRefCount(p);
            }

            /// <summary>
            /// Zero, one or two triangles count as planar without a test; otherwise the plane of
            /// whichever triangle the set yields first is taken and every other triangle must pass
            /// that plane's Contains check.
            /// </summary>
            public bool IsPlanar()
            {
                if (_triangulation.Count <= 2)
                {
                    return true;
                }

                Plane p = _triangulation.First().GetPlane();
                return _triangulation.Skip(1).All(p.Contains);
            }

            /// <summary>
            /// Works on a snapshot because RemoveTriangle changes the set; redraws per triangle are
            /// suppressed and one signal follows when at least one triangle went, unless
            /// suppressUpdate is set. The count is the number of triangles the predicate matched.
            /// </summary>
            public int RemoveTriangles(Func<Triangle, bool> predicate, bool addToTrash = true,
                bool suppressUpdate = false)
            {
                int count = 0;
                foreach (Triangle t in _triangulation.ToList())
                {
                    if (predicate(t))
                    {
                        RemoveTriangle(t, addToTrash, true);
                        count++;
                    }
                }

                if (count > 0 && !suppressUpdate)
                {
                    SignalRedraw3D();
                }

                return count;
            }

            /// <summary>
            /// Returns false when no equal triangle is live; otherwise the point counts drop, the
            /// snapped triangle goes to the trash when addToTrash is set, and a redraw is flagged
            /// unless suppressed.
            /// </summary>
            public bool RemoveTriangle(Triangle t, bool addToTrash = true, bool suppressUpdate = false)
            {
                if (t == default)
                {
                    throw new ArgumentNullException(nameof(t));
                }

                t = PointSnapping.SnapPointCoordinates(t);
                if (!_triangulation.Remove(t))
                {
                    return false;
                }

                DecreasePointRefs(t);

                if (addToTrash)
                {
                    // suppressUpdate is not passed here, so the trash flags its own redraw for
                    // each added triangle.
                    bool x = _trashCan.AddTrash(t);
                }

                if (!suppressUpdate)
                {
                    SignalRedraw3D();
                }

                return true;
            }

            /// <summary>
            /// Unlike the predicate overload, suppressUpdate is passed on to the trash as well;
            /// triangles that are not live are skipped and not counted.
            /// </summary>
            public int RemoveTriangles(IEnumerable<Triangle> triangles, bool addToTrash = true,
                bool suppressUpdate = false)
            {
                if (triangles == default)
                {
                    throw new ArgumentNullException(nameof(triangles));
                }

                int count = 0;
                foreach (Triangle t in triangles)
                {
                    Triangle nt = PointSnapping.SnapPointCoordinates(t);
                    if (_triangulation.Remove(nt))
                    {
                        DecreasePointRefs(nt);

                        if (addToTrash)
                        {
                            _trashCan.AddTrash(nt, suppressUpdate);
                        }

                        count++;
                    }
                }

                if (count > 0 && !suppressUpdate)
                {
                    SignalRedraw3D();
                }

                return count;
            }

            /// <summary>
            /// Only a triangle found in the trash is restored; it still returns true when an equal
            /// triangle was already live, in which case the live set and the counts stay as they
            /// were.
            /// </summary>
            public bool RestoreTriangle(Triangle t, bool suppressUpdate = false)
            {
                t = PointSnapping.SnapPointCoordinates(t);
                if (!_trashCan.RemoveTrash(t))
                {
                    return false;
                }

                if (_triangulation.Add(t))
                {
                    IncreasePointRefs(t);
                }

                if (!suppressUpdate)
                {
                    SignalRedraw3D();
                }

                return true;
            }

            /// <summary>
            /// Counts triangles taken out of the trash, including those whose equal was already
            /// live.
            /// </summary>
            public int RestoreTriangles(IEnumerable<Triangle> triangles, bool suppressUpdate = false)
            {
                if (triangles == default)
                {
                    throw new ArgumentNullException(nameof(triangles));
                }

                int count = 0;
                foreach (Triangle t in triangles)
                {
                    Triangle nt = PointSnapping.SnapPointCoordinates(t);
                    if (_trashCan.RemoveTrash(nt))
                    {
                        if (_triangulation.Add(nt))
                        {
                            IncreasePointRefs(nt);
                        }

                        count++;
                    }
                }

                if (count > 0 && !suppressUpdate)
                {
                    SignalRedraw3D();
                }

                return count;
            }

            /// <summary>
            /// Returns false for a triangle that is already live, leaving counts and redraw flag
            /// untouched.
            /// </summary>
            public bool AddTriangle(Triangle t, bool suppressUpdate = false)
            {
                t = PointSnapping.SnapPointCoordinates(t);
                if (!_triangulation.Add(t))
                {
                    return false;
                }

                IncreasePointRefs(t);

                if (!suppressUpdate)
                {
                    SignalRedraw3D();
                }

                return true;
            }

            /// <summary>
            /// Unlike the other edits, t is neither snapped nor removed: the stored instance has
            /// its vertex order switched in place, so the set keeps the same object. before and
            /// after are deep clones taken around the switch, and both are null when t is not live.
            /// </summary>
            public bool InvertNormal(Triangle t, out Triangle before, out Triangle after)
            {
                if (!_triangulation.TryGetValue(t, out t))
                {
                    before = null;
                    after = null;
                    return false;
                }

                before = t.DeepCloneGARVOTOR();
                t.InvertNormalVectorByVertexSwitching();

                after = t.DeepCloneGARVOTOR();

                SignalRedraw3D();

                return true;
            }

            /// <summary>
            /// Count runs the adding predicate once per element and counts the triangles that were
            /// new; each add flags its own redraw unless suppressUpdate is set.
            /// </summary>
            public int AddTriangles(IEnumerable<Triangle> triangles, bool suppressUpdate = false)
            {
                return triangles.Count(t => AddTriangle(t, suppressUpdate));
            }

            /// <summary>
            /// Replaces the live set and the counts from scratch while the trash keeps its
            /// triangles; triangles equal after snapping are kept once.
            /// </summary>
            public void SetTriangulation(IEnumerable<Triangle> triangles, bool suppressUpdates = false)
            {
                if (triangles == default)
                {
                    throw new ArgumentNullException(nameof(triangles));
                }

                _triangulation.Clear();
                _pointReferences.Clear();
                foreach (Triangle t in triangles.Select(PointSnapping.SnapPointCoordinates))
                {
                    if (_triangulation.Add(t))
                    {
                        IncreasePointRefs(t);
                    }
                }

                if (!suppressUpdates)
                {
                    SignalRedraw3D();
                }
            }

            /// <summary>
            /// Extra words appended to the name that IF_GetObjectInformation reports; the list only
            /// grows.
            /// </summary>
            public void AddViewerProperties(IEnumerable<string> viewerData)
            {
                _viewerProperties.AddRange(viewerData);
            }

            /// <summary>
            /// Discards the trash, clears the source container and fills it with the live triangles
            /// copied through the factory, so vertices shared in the set stay shared in the
            /// container.
            /// </summary>
            public void ApplyChanges(IPointFactory factory)
            {
                _trashCan.Clear();
                _container.Clear();

                _container.ApplyData(FinalizeTriangulation(_triangulation, factory));
            }

            /// <summary>
            /// Moves every vertex equal to a, after snapping, onto the snapped b. Each affected
            /// triangle leaves the set while it still has its old coordinates, its counts drop, the
            /// vertex is replaced, and it returns only if its three points are still distinct and
            /// no equal triangle is live. Moving a onto b turns (a,b,c) into (b,b,c), which is
            /// dropped without going to the trash, while (a,c,d) becomes (b,c,d). beforeMove lists
            /// all touched triangles, afterMove only those put back.
            /// </summary>
            public bool MovePoints(Point a, Point b, out IReadOnlyList<Triangle> beforeMove,
                out IReadOnlyList<Triangle> afterMove)
            {
                // Both points go through the shared tree with copyAdd set, and the returned points
                // are the ones compared and assigned below.
                a = PointSnapping.GetOrAdd(a, copyAdd: true);
                b = PointSnapping.GetOrAdd(b, copyAdd: true);
                // Tuples of (vertex, triangle, vertex index) for each vertex exactly equal to a,
                // materialized before the loop changes the set.
                List<(Point, Triangle, int)> toMove = _triangulation.SelectMany(t =>
                        t.Points.Select((p, index) => (p, t, index)))
                    .Where(tuple => Point.ExactPointEquality.Equals(tuple.Item1, a)).ToList();
                if (toMove.Count == 0)
                {
                    beforeMove = null;
                    afterMove = null;
                    return false;
                }

                List<Triangle> copiedPre = new List<Triangle>();
                List<Triangle> copiedPost = new List<Triangle>();
                foreach ((_, Triangle t, int index) in toMove)
                {
                    copiedPre.Add(t.DeepCloneGARVOTOR());
                    bool removed = _triangulation.Remove(t); //Needs triangle still to have old coords
                    DecreasePointRefs(t);
                    t[index] = b;
                    // Fewer than three distinct points means the move collapsed the triangle.
                    if (t.Points.Distinct(Point.ExactPointEquality).Count() == 3)
                    {
                        if (_triangulation.Add(t))
                        {
                            IncreasePointRefs(t);
                            copiedPost.Add(t.DeepCloneGARVOTOR());
                        }
                    }
                }

                SignalRedraw3D();
                beforeMove = copiedPre.AsReadOnly();
                afterMove = copiedPost.AsReadOnly();
                return true;
            }

            /// <summary>
            /// Live triangles first, then trashed ones from the trash's own predicate overload.
            /// </summary>
            public IEnumerable<Triangle> CloneTriangles(Func<Triangle, bool> predicate, bool includeTrash)
            {
                IEnumerable<Triangle> t = _triangulation.Where(predicate).Select(tri => tri.DeepCloneGARVOTOR());
                IEnumerable<Triangle> tt = includeTrash ? _trashCan.CloneTriangles(predicate) : Enumerable.Empty<Triangle>();

                return t.Concat(tt);
            }

            /// <summary>
            /// Points come from the live triangles themselves, so table entries at count zero do
            /// not appear; each point appears once under exact equality, as a copy.
            /// </summary>
            public IEnumerable<Point> ClonePoints(Func<Point, bool> predicate)
            {
                return _triangulation.SelectMany(t => t.Points).Distinct(Point.ExactPointEquality).Where(predicate).Select(p => p.DeepCopy());
            }

            public override string ToString()
            {
                return Name;
            }

            /// <summary>
            /// Answered by the wireframe's edge lookup, which reflects the live set as of the last
            /// SignalRedraw3D; edits made with suppressUpdate are not seen until then.
            /// </summary>
            public override IEnumerable<Triangle> LookupEdge(Edge edge)
            {
                return _wireFrame.LookupEdge(edge);
            }

            public IEnumerable<Triangle> LookupEdge(Edge edge, bool includeTrash)
            {
                return !includeTrash ? LookupEdge(edge) : LookupEdge(edge).Concat(_trashCan.LookupEdge(edge));
            }

            /// <summary>
            /// Checks the live set first and falls back to the trash only when that fails.
            /// </summary>
            public bool TryGetTriangle(Triangle t, bool includeTrash, out Triangle existingClone)
            {
                if (!includeTrash)
                {
                    return TryGetTriangle(t, out existingClone);
                }

                return TryGetTriangle(t, out existingClone) || Trash.TryGetTriangle(t, out existingClone);
            }

            /// <summary>
            /// Z range over the reference table's keys, which can include points no longer used by
            /// any triangle.
            /// </summary>
            internal (double, double) GetZExtents()
            {
                return _pointReferences.Keys.Select(p => p.Z).MinMax();
            }

            /// <summary>
            /// Name 'Part' with viewer properties 'a' and 'b' gives the object name 'Part a b';
            /// without properties the plain name is used.
            /// </summary>
            public void IF_GetObjectInformation(garvotor_interface_objectInformationCallback cb)
            {
                string objectName = Name;
                if (_viewerProperties.Count > 0)
                {
                    objectName += $" {string.Join(" ", _viewerProperties)}";
                }
                cb.IF_SetObjectName(objectName);
            }
        }

        /// <summary>
        /// Holds triangles removed from its parent EditableItem and draws them in its own colour at
        /// opacity 0.5. Its edge lookup is rebuilt on every SignalRedraw3D and answers LookupEdge.
        /// </summary>
        public sealed class TrashCanItem : TriangleLookupItem, IItemDependency<TrashCanItem>
        {
            private readonly Color _col;
            /// <summary>
            /// Null until the first SignalRedraw3D; LookupEdge yields nothing until then.
            /// </summary>
            private ILookup<Edge, Triangle> _lookup;

            public TrashCanItem(EditableItem parent, Color col, BaseTriangulationEditor editor) : base(editor)
            {
                _col = col;

                Parent = parent ?? throw new ArgumentNullException(nameof(parent));
            }

            public EditableItem Parent { get; }
            public override SelectionCategories Category => SelectionCategories.Trash;

            TrashCanItem IItemDependency<TrashCanItem>.RelatedItem => this;

            /// <summary>
            /// Snaps t, ignores a triangle already in the trash, and otherwise counts its points;
            /// returns whether it was new.
            /// </summary>
            public bool AddTrash(Triangle t, bool suppressUpdate = false)
            {
                t = PointSnapping.SnapPointCoordinates(t);
                if (!_triangulation.Add(t))
                {
                    return false;
                }

                IncreasePointRefs(t);

                if (!suppressUpdate)
                {
                    SignalRedraw3D();
                }

                return true;
            }

            /// <summary>
            /// Adds each triangle with its update suppressed, then flags one redraw even when
            /// nothing was new.
            /// </summary>
            public int AddTrash(IEnumerable<Triangle> triangles)
            {
                if (triangles == default)
                {
                    throw new ArgumentNullException(nameof(triangles));
                }

                int count = triangles.Count(t => AddTrash(t, true));

                SignalRedraw3D();
                return count;
            }

            public override void SignalRedraw3D()
            {
                base.SignalRedraw3D();
                _lookup = lorsaTra.Basis.Filter.Util.VolumeObjectFilterUIUtilities.GetEdgeLookup(_triangulation);
            }

            public override bool drawObject(localDisplayList GL)
            {
                TriangulationContainer tri = new TriangulationContainer();
                tri.GetStandardSolidgroup().AddTriangles(_triangulation.ToList());

                GL.AddColorDef3D(_col);

                GL.AddTriangulationContainer3DOnly3D(tri, false, .5, this);
                return true;
            }

            /// <summary>
            /// Returns false when no equal triangle is in the trash.
            /// </summary>
            public bool RemoveTrash(Triangle t, bool suppressUpdate = false)
            {
                t = PointSnapping.SnapPointCoordinates(t);
                if (!_triangulation.Remove(t))
                {
                    return false;
                }

                if (!suppressUpdate)
                {
                    SignalRedraw3D();
                }

                DecreasePointRefs(t);
                return true;
            }

            /// <summary>
            /// Counts only triangles that were in the trash; one redraw follows unless suppressed
            /// or nothing changed.
            /// </summary>
            public int RemoveTrash(IEnumerable<Triangle> triangles, bool suppressUpdate = false)
            {
                if (triangles == default)
                {
                    throw new ArgumentNullException(nameof(triangles));
                }

                int count = 0;
                foreach (Triangle t in triangles.Select(PointSnapping.SnapPointCoordinates))
                {
                    if (_triangulation.Remove(t))
                    {
                        count++;
                        DecreasePointRefs(t);
                    }
                }

                if (count > 0 && !suppressUpdate)
                {
                    SignalRedraw3D();
                }

                return count;
            }

            /// <summary>
            /// Removes every trashed triangle with a vertex exactly equal to p, without snapping p,
            /// and hands them out in restored; this method does not add them anywhere else. With no
            /// match it returns false and an empty array.
            /// </summary>
            public bool RemoveTrash(Point p, out Triangle[] restored)
            {
                restored = _triangulation.Where(t => t.Points.Any(tp => Point.ExactPointEquality.Equals(p, tp)))
                    .ToArray();
                if (restored.Length == 0)
                {
                    return false;
                }

                foreach (Triangle t in restored)
                {
                    bool removed = _triangulation.Remove(t);
                    DecreasePointRefs(t);
                }

                SignalRedraw3D();
                return true;
            }

            /// <summary>
            /// ILookup gives an empty sequence for an edge it does not know, and a lookup not yet
            /// built also gives an empty sequence.
            /// </summary>
            public override IEnumerable<Triangle> LookupEdge(Edge edge)
            {
                return _lookup?[edge] ?? Enumerable.Empty<Triangle>();
            }
        }

        /// <summary>
        /// Groups other items under one tree entry: it draws nothing itself, and its own visibility
        /// is pushed to every child as their main visibility on each SignalRedraw3D and on
        /// AddChild.
        /// </summary>
        public sealed class MasterItem : Item, IItemDependency<MasterItem>
        {
            private readonly List<Item> _children;

            public MasterItem(BaseTriangulationEditor editor) : base(editor)
            {
                _children = new List<Item>();
            }

            public MasterItem(IEnumerable<Item> children, BaseTriangulationEditor editor) : base(editor)
            {
                if (children == default)
                {
                    throw new ArgumentNullException(nameof(children));
                }

                _children = new List<Item>();
                foreach (Item c in children)
                {
                    AddChild(c);
                }
            }

            public override SelectionCategories Category => SelectionCategories.Master;

            MasterItem IItemDependency<MasterItem>.RelatedItem => this;

            public override bool drawObject(localDisplayList GL)
            {
                return true;
            }

            /// <summary>
            /// Runs whenever Visible changes, through the Item setter, so hiding the master hides
            /// each child through its main visibility flag and flags each child for redraw.
            /// </summary>
            public override void SignalRedraw3D()
            {
                base.SignalRedraw3D();

                foreach (Item c in _children)
                {
                    ((garvotor_interface_bufferedDrawable)c).GetDrawDataBuffer().SetMainVisibility(Visible);
                    c.SignalRedraw3D();
                }
            }

            /// <summary>
            /// The child takes the master's current visibility at once.
            /// </summary>
            public void AddChild(Item child)
            {
                if (child == default)
                {
                    throw new ArgumentNullException(nameof(child));
                }

                _children.Add(child);

                ((garvotor_interface_bufferedDrawable)child).GetDrawDataBuffer().SetMainVisibility(Visible);
            }

            public void AddChildren(IEnumerable<Item> children)
            {
                if (children == default)
                {
                    throw new ArgumentNullException(nameof(children));
                }

                foreach (Item c in children)
                {
                    AddChild(c);
                }
            }
        }

        #endregion

        #region IndicatorEntities

        /// <summary>
        /// Common base of the indicators: it starts disabled, tracks the current and previous
        /// scale, and raises TriangulationChanged for its listeners. Enable and ScaleMesh both go
        /// through OnScaleIndicator, where each subclass rebuilds or only re-raises as it needs.
        /// </summary>
        public abstract class BaseChangingTriangulation : IChangingTriangulation, IScalableMesh
        {
            private bool _enabled;
            private double _scale;

            /// <summary>
            /// The Scale setter first copies the old backing value, 0, into PreviousScale, so the
            /// next line makes both equal to initialScale.
            /// </summary>
            public BaseChangingTriangulation(double initialScale)
            {
                Scale = initialScale;
                PreviousScale = Scale;
            }

            /// <summary>
            /// Every assignment shifts the old value into PreviousScale, even when unchanged:
            /// ScaleMesh(2) after scale 1 leaves Scale 2 and PreviousScale 1, and a second
            /// ScaleMesh(2) leaves both at 2.
            /// </summary>
            protected double Scale
            {
                get => _scale;
                private set
                {
                    PreviousScale = _scale;
                    _scale = value;
                }
            }

            protected double PreviousScale { get; private set; }

            /// <summary>
            /// Setting the property calls Enable or Disable only on a real change, so overrides of
            /// those run for it too.
            /// </summary>
            public bool Enabled
            {
                get => _enabled;
                set
                {
                    if (value == _enabled)
                    {
                        return;
                    }

                    if (value)
                    {
                        Enable();
                    }
                    else
                    {
                        Disable();
                    }
                }
            }

            /// <summary>
            /// OnScaleIndicator receives the new and old scale; subclasses differ in whether they
            /// act while disabled or when both are equal.
            /// </summary>
            public void ScaleMesh(double s)
            {
                Scale = s;
                OnScaleIndicator(Scale, PreviousScale);
            }

            /// <summary>
            /// Meaning differs per subclass, such as an origin being set or points being present;
            /// the drawObject methods of the indicators that check it draw nothing while it is
            /// false.
            /// </summary>
            public abstract bool Initialized { get; }

            public event Action TriangulationChanged;

            /// <summary>
            /// Raises TriangulationChanged so listeners redraw without this indicator.
            /// </summary>
            public virtual void Disable()
            {
                if (!Enabled)
                {
                    return;
                }

                _enabled = false;
                RaiseTriangulationChanged();
            }

            /// <summary>
            /// Before raising, OnScaleIndicator runs with Scale as both current and previous value,
            /// so subclasses that skip work while disabled can rebuild now.
            /// </summary>
            public virtual void Enable()
            {
                if (Enabled)
                {
                    return;
                }

                _enabled = true;
                OnScaleIndicator(Scale, Scale);
                RaiseTriangulationChanged();
            }

            protected void RaiseTriangulationChanged()
            {
                TriangulationChanged?.Invoke();
            }

            protected abstract void OnScaleIndicator(double scale, double prevScale);
        }

        /// <summary>
        /// Draws one point marker of size baseSideLength × Scale, e.g. 5 × 2 = 10 at scale 2, and
        /// offers itself for selection as a ProxyPoint when Selectable is set.
        /// </summary>
        public sealed class PointIndicator : BaseChangingTriangulation, garvotor_interface_drawable, IPointMesh
        {
            private readonly Color _col;
            private readonly float _baseLength;
            /// <summary>
            /// One instance for the indicator's lifetime; Update overwrites its coordinates, so the
            /// Point property hands out copies.
            /// </summary>
            private readonly Point _center;
            private readonly bool _topMost, _basePlateRelevant;
            private bool _initialized;

            public PointIndicator(Color col, double initialScale, float baseSideLength = 5f, bool topMost = true,
                bool basePlateRelevant = false) : base(initialScale)
            {
                _col = col;
                _baseLength = baseSideLength;
                _center = new Point();
                _initialized = false;
                _topMost = topMost;
                _basePlateRelevant = basePlateRelevant;
            }

            /// <summary>
            /// Chains to the other constructor, then sets the point and enables the indicator so it
            /// draws at once; basePlateRelevant is assigned last, replacing the false passed in the
            /// chain.
            /// </summary>
            public PointIndicator(Color col, Point point, double initialScale, float baseSideLength = 5f,
                bool topMost = true, bool basePlateRelevant = false) : this(col, initialScale,
                baseSideLength, topMost, false)
            {
                if (point == default)
                {
                    throw new ArgumentNullException(nameof(point));
                }

                Update(point);
                Enable();

                _basePlateRelevant = basePlateRelevant;
            }

            public bool Selectable { get; set; }

            public SelectionCategories Category => Selectable ? SelectionCategories.ProxyPoint : SelectionCategories.None;

            public Point Point => _center.DeepCopy();

            public override bool Initialized => _initialized;

            /// <summary>
            /// Marks the indicator initialized on the first call and raises TriangulationChanged
            /// even when the point did not move.
            /// </summary>
            public void Update(Point centerPoint)
            {
                if (centerPoint == default)
                {
                    throw new ArgumentNullException(nameof(centerPoint));
                }

                _initialized = true;
                _center.SetCoord(centerPoint);

                RaiseTriangulationChanged();
            }

            public bool drawObject(localDisplayList GL)
            {
                if (!Initialized || !Enabled)
                {
                    return true;
                }

                double scaled = _baseLength * Scale;
                GL.AddPoints3D(_center.ToMediaPoint().Yield(), (float)scaled, _col, this,
                    new TopMostGroupSpace(_topMost), _basePlateRelevant);
                return true;
            }

            /// <summary>
            /// Reapplies the same centre only to raise TriangulationChanged, since the marker size
            /// is computed at draw time.
            /// </summary>
            protected override void OnScaleIndicator(double scale, double prevScale)
            {
                if (!Enabled || !Initialized)
                {
                    return;
                }

                Update(_center);
            }
        }

        /// <summary>
        /// Draws a single edge of width Scale between two stored Media3D points.
        /// </summary>
        public sealed class SimpleEdgeIndicator : BaseChangingTriangulation, garvotor_interface_drawable
        {
            private readonly Color _col;
            private readonly double _size;
            private readonly bool _topMost;
            private Point3D _start;
            private Point3D _end;
            private bool _initialized;

            public SimpleEdgeIndicator(Color col, double initialScale, double size, bool topMost = true) : base(
                initialScale)
            {
                _initialized = false;
                _col = col;
                _size = size / 2;
                _topMost = topMost;
            }

            public SimpleEdgeIndicator(Point start, Point end, Color col, double initialScale, double size, bool topMost = true) : this(col, initialScale, size, topMost)
            {
                SetEdge(start, end);
            }

            public override bool Initialized => _initialized;

            public bool drawObject(localDisplayList GL)
            {
                if (!Initialized || !Enabled)
                {
                    return true;
                }

                GL.AddEdgeCollection3D(new[] {(_start, _end)}, _col, 1 * Scale,
                    groupSpace: new TopMostGroupSpace(_topMost));
                return true;
            }

            public void SetEdge(Point start, Point end)
            {
                SetEdge(start.ToMediaPoint(), end.ToMediaPoint());
            }

            public void SetEdge(Point3D start, Point3D end)
            {
                _start = start;
                _end = end;
                RaiseTriangulationChanged();

                _initialized = true;
            }

            /// <summary>
            /// Reapplies the stored points only to raise TriangulationChanged; the width follows
            /// Scale at draw time.
            /// </summary>
            protected override void OnScaleIndicator(double scale, double prevScale)
            {
                if (!Enabled || !Initialized)
                {
                    return;
                }

                SetEdge(_start, _end);
            }
        }

        /// <summary>
        /// Shows one triangle as a prefab mesh with border and glow effects, optionally with a
        /// second mesh of reversed winding in a back colour. Positions are stored relative to a
        /// base offset and moved back by a translation at draw time.
        /// </summary>
        public sealed class TriangleIndicator : BaseChangingTriangulation, garvotor_interface_drawable
        {
            private readonly MeshGeometry3D _geometry;
            private readonly MeshGeometry3D _invertedGeometry;
            private readonly bool _doubleSided;
            private Point _baseOffset;

            private Color _col;
            private Color _backColor;
            private bool _initialized;

            public TriangleIndicator(Color col, double initialScale, bool doubleSided = true, Color backColor = default) : base(initialScale)
            {
                _col = col;
                _initialized = false;
                _geometry = new MeshGeometry3D
                {
                    Indices = new IntCollection { 0, 1, 2 },
                    Positions = new Vector3Collection()
                };
                _doubleSided = doubleSided;
                // A default colour means no back colour was given, so the back side uses the front
                // colour.
                _backColor = backColor == default ? col : backColor;
                if (_doubleSided)
                {
                    // Shares the Positions collection with the front mesh, so SetTriangle updates
                    // both; only the index order 0,2,1 differs, which reverses the winding.
                    _invertedGeometry = new MeshGeometry3D()
                    {
                        Positions = _geometry.Positions,
                        Indices = new IntCollection() { 0, 2, 1 }
                    };
                }
            }

            public override bool Initialized => _initialized;

            public void SetColor(Color color)
            {
                _col = color;

                RaiseTriangulationChanged();
            }

            public void SetBackColor(Color color)
            {
                _backColor = color;

                // A single-sided indicator never draws the back colour, so no redraw is requested.
                if (!_doubleSided)
                {
                    return;
                }

                RaiseTriangulationChanged();
            }

            public bool drawObject(localDisplayList GL)
            {
                if (!Initialized || !Enabled)
                {
                    return true;
                }

                // The effect string is rebuilt on every draw from the current colour.
                string effect = new EffectBuilder()
                    .AddBorder(_col.ToMediaColor())
                    .AddGlow(_col.ToMediaColor()).Build();

                System.Windows.Media.Media3D.Transform3DGroup t = Transforms3D.Group(Transforms3D.Translate(_baseOffset));
                GL.AddModelPrefab(t, _geometry, _col,
                    null, postEffects: effect, cullMode: CullMode.None, depthBias: -100);
                if (!_doubleSided)
                {
                    return true;
                }

                GL.AddModelPrefab(t, _invertedGeometry, _backColor, null, postEffects: effect,
                    cullMode: CullMode.None, depthBias: -100);
                return true;
            }

            /// <summary>
            /// Rejects a null triangle and one failing CheckIsValid before changing any state.
            /// Positions are stored minus the offset: with offset (100,0,0) the vertex (101,5,0)
            /// becomes (1,5,0), and drawObject translates by the offset again.
            /// </summary>
            public void SetTriangle(Triangle triangle, Point baseOffset)
            {
                if (triangle == default)
                {
                    throw new ArgumentNullException(nameof(triangle));
                }

                if (!triangle.CheckIsValid())
                {
                    throw new ArgumentException(nameof(triangle));
                }

                _initialized = true;
                _baseOffset = baseOffset.DeepCopy();
                _geometry.Positions.Clear();
                _geometry.Positions.AddRange(triangle.Points.Select(p => (p - _baseOffset).ToVector3()));

                RaiseTriangulationChanged();
            }

            /// <summary>
            /// Scale does not change this geometry; the indicator only asks for a redraw, even
            /// while disabled.
            /// </summary>
            protected override void OnScaleIndicator(double scale, double prevScale)
            {
                if (!Initialized)
                {
                    return;
                }

                RaiseTriangulationChanged();
            }
        }

        /// <summary>
        /// Like TriangleIndicator but for a whole set of triangles converted into one mesh, with an
        /// optional reversed-winding copy and a replaceable post effect string.
        /// </summary>
        public sealed class TriangulationIndicator : BaseChangingTriangulation, garvotor_interface_drawable
        {
            private readonly bool _doubleSided;
            private string _postEffects;
            private Color _col;
            private bool _initialized;
            private MeshGeometry3D _geometry;
            private MeshGeometry3D _invertedGeometry;
            private Point _baseOffset;

            public TriangulationIndicator(Color bottomCol, double initialScale,
                string postEffects = default, bool doubleSided = false) : base(initialScale)
            {
                _initialized = false;
                _col = bottomCol;
                _postEffects = postEffects;
                _doubleSided = doubleSided;
            }

            public override bool Initialized => _initialized;

            /// <summary>
            /// SetColor and SetPostEffect raise TriangulationChanged only when the value actually
            /// changes.
            /// </summary>
            public void SetColor(Color col)
            {
                if (col == _col)
                {
                    return;
                }

                _col = col;
                RaiseTriangulationChanged();
            }

            public void SetPostEffect(string postEffect)
            {
                if (_postEffects == postEffect)
                {
                    return;
                }

                _postEffects = postEffect;
                RaiseTriangulationChanged();
            }

            public bool drawObject(localDisplayList GL)
            {
                if (!Initialized || !Enabled)
                {
                    return true;
                }

                if (!_doubleSided)
                {
                    GL.AddModelPrefab(Transforms3D.Group(Transforms3D.Translate(_baseOffset)), _geometry,
                 _col, null, postEffects: _postEffects, cullMode: CullMode.None, depthBias: -99);
                    return true;
                }

                GL.AddModelPrefab(Transforms3D.Group(Transforms3D.Translate(_baseOffset)), _geometry,
                    _col, null, postEffects: _postEffects, cullMode: CullMode.None, depthBias: -100);
                GL.AddModelPrefab(Transforms3D.Group(Transforms3D.Translate(_baseOffset)), _invertedGeometry,
                    _col, null, postEffects: _postEffects, cullMode: CullMode.None, depthBias: -100);
                return true;
            }

            /// <summary>
            /// Converts the triangles into a mesh relative to the offset. For the double-sided case
            /// each index triple (a,b,c) becomes (a,c,b), so indices 0,1,2,2,1,3 turn into
            /// 0,2,1,2,3,1, and the copy shares Positions with the front mesh.
            /// </summary>
            public void SetTriangulation(IEnumerable<Triangle> triangulation, Point baseOffset)
            {
                if (triangulation == default)
                {
                    throw new ArgumentNullException(nameof(triangulation));
                }

                _baseOffset = baseOffset.DeepCopy();
                _geometry = triangulation.ToMeshGeometry(_baseOffset);
                if (_doubleSided)
                {
                    _invertedGeometry = new MeshGeometry3D()
                    {
                        Positions = _geometry.Positions,
                        Indices = new IntCollection()
                    };

                    for (int i = 0; i < _geometry.Indices.Count; i += 3)
                    {
                        _invertedGeometry.Indices.Add(_geometry.Indices[i]);
                        _invertedGeometry.Indices.Add(_geometry.Indices[i + 2]);
                        _invertedGeometry.Indices.Add(_geometry.Indices[i + 1]);
                    }
                }

                _initialized = true;

                RaiseTriangulationChanged();
            }

            protected override void OnScaleIndicator(double scale, double prevScale)
            {
                if (!Enabled || !Initialized)
                {
                    return;
                }

                RaiseTriangulationChanged();
            }
        }

        /// <summary>
        /// Draws a chain of points as edges, with an optional closing edge and an optional preview
        /// edge from the last point to a separately set point.
        /// </summary>
        public sealed class PolyLineIndicator : BaseChangingTriangulation, garvotor_interface_drawable, IEdgeCollection
        {
            private readonly List<Point> _points;
            private readonly Color _col;
            private readonly Color _previewCol;
            private readonly bool _loop;
            private readonly double _scaleMultiplier;
            private Point _previewPoint;
            private bool _initialized;

            public PolyLineIndicator(Color col, Color previewCol, double initialScale, double scaleMultiplier = 0.5,
                bool allowSelection = default,
                bool topMost = true, bool basePlateRelevant = default, bool loop = false) : base(initialScale)
            {
                _points = new List<Point>();
                _previewPoint = null;

                _col = col;
                _previewCol = previewCol;
                _initialized = false;
                _loop = loop;
                TopMost = topMost;
                Selectable = allowSelection;
                BasePlateRelevant = basePlateRelevant;
                _scaleMultiplier = scaleMultiplier;
            }

            public PolyLineIndicator(Color col, double initialScale, double scaleMultiplier = 0.5,
                bool allowSelection = default, bool topMost = true,
                bool basePlateRelevant = default) : this(col, col, initialScale, scaleMultiplier, allowSelection, topMost, basePlateRelevant)
            {
            }

            public bool TopMost { get; }

            public bool Selectable { get; }

            public bool BasePlateRelevant { get; }

            public override bool Initialized => _initialized;

            /// <summary>
            /// Copies of the points; Edges likewise builds new Edge objects and never includes the
            /// closing edge that drawObject adds for a loop.
            /// </summary>
            public IReadOnlyList<Point> Points => _points.Select(p => p.DeepCopy()).AsReadOnly();

            public Point Last => _points.LastOrDefault()?.DeepCopy();

            public Point First => _points.FirstOrDefault()?.DeepCopy();

            public int PointCount => _points.Count;

            public IReadOnlyList<Edge> Edges =>
                _points.Count < 2
                    ? new List<Edge>().AsReadOnly()
                    : _points.Zip(_points.Skip(1), (s, e) => new Edge(s, e)).ToList().AsReadOnly();

            /// <summary>
            /// A point equal to the last one is ignored. The very first point marks the indicator
            /// initialized but raises no event, and a single point draws no edge.
            /// </summary>
            public void AddPoint(Point point)
            {
                _initialized = true;
                if (_points.Count == 0)
                {
                    _points.Add(point);
                    return;
                }

                Point last = _points.Last();
                if (Point.ExactPointEquality.Equals(point, last))
                {
                    return;
                }

                _points.Add(point);

                RaiseTriangulationChanged();
            }

            /// <summary>
            /// An empty list changes nothing, not even the initialized flag. Duplicates are skipped
            /// against the last accepted point: appending A, A, B to a list ending in A adds only
            /// B.
            /// </summary>
            public void AddPoints(IReadOnlyList<Point> points)
            {
                if (points.Count == 0)
                {
                    return;
                }

                _initialized = true;
                if (_points.Count == 0 && points.Count == 1)
                {
                    _points.Add(points[0]);
                    return;
                }

                Point last = _points.LastOrDefault();
                foreach (Point p in points)
                {
                    if (last != null && Point.ExactPointEquality.Equals(p, last))
                    {
                        continue;
                    }

                    _points.Add(p);
                    last = p;
                }

                RaiseTriangulationChanged();
            }

            /// <summary>
            /// Removing the only point returns the indicator to uninitialized. Otherwise the
            /// preview point is applied again, which clears it when it now equals the new last
            /// point.
            /// </summary>
            public void RemoveLastPoint()
            {
                if (_points.Count == 0)
                {
                    throw new InvalidOperationException(
                        "A polylineindicator cannot have less than zero points, sorry");
                }

                if (_points.Count <= 1)
                {
                    _points.RemoveAt(_points.Count - 1);
                    _initialized = false;
                    RaiseTriangulationChanged();
                    return;
                }

                _points.RemoveAt(_points.Count - 1);
                SetPreviewPoint(_previewPoint);
                RaiseTriangulationChanged();
            }

            /// <summary>
            /// Takes the points as given, without skipping duplicates, and marks initialized even
            /// for an empty sequence.
            /// </summary>
            public void SetPoints(IEnumerable<Point> points)
            {
                _points.Clear();
                _points.AddRange(points);
                _initialized = true;
                RaiseTriangulationChanged();
            }

            /// <summary>
            /// The preview is cleared when there is no point to draw it from, when p is null or
            /// when p equals the last point; an event is raised then only if a preview existed.
            /// Otherwise a copy of p is stored.
            /// </summary>
            public void SetPreviewPoint(Point p)
            {
                if (_points.Count == 0 || p == default || Point.ExactPointEquality.Equals(_points.Last(), p))
                {
                    bool prev = _previewPoint != default;

                    _previewPoint = null;

                    if (prev)
                    {
                        RaiseTriangulationChanged();
                    }

                    return;
                }

                _previewPoint = p.DeepCopy();
                RaiseTriangulationChanged();
            }

            protected override void OnScaleIndicator(double scale, double prevScale)
            {
                if (!Enabled || !Initialized)
                {
                    return;
                }

                RaiseTriangulationChanged();
            }

            public void Clear()
            {
                _points.Clear();
                _previewPoint = null;
                _initialized = false;

                RaiseTriangulationChanged();
            }

            public bool drawObject(localDisplayList GL)
            {
                if (!Enabled || !Initialized)
                {
                    return true;
                }

                // Consecutive pairs give n - 1 edges; a loop adds the closing edge only from three
                // points on, so two points never draw the same edge twice.
                List<(Point3D, Point3D)> edges = _points
                    .Zip(_points.Skip(1),
                        (a, b) => (a.ToMediaPoint(), b.ToMediaPoint())).ToList();

                if (_loop && _points.Count > 2)
                {
                    edges.Add((_points.Last().ToMediaPoint(), _points.First().ToMediaPoint()));
                }

                // Line width is the multiplier times the scale, 0.5 × 2 = 1 at scale 2; the
                // indicator passes itself as pick target only when Selectable.
                GL.AddEdgeCollection3D(edges, _col, _scaleMultiplier * Scale,
                    Selectable ? this : null, new TopMostGroupSpace(TopMost), basePlateRelevant: true);
                if (_previewPoint != default)
                {
                    GL.AddEdgeCollection3D((_points.Last().ToMediaPoint(), _previewPoint.ToMediaPoint()).Yield(),
                        _previewCol, _scaleMultiplier * Scale, Selectable ? this : null,
                        new TopMostGroupSpace(TopMost), DashStyle.Solid, ArrowTips.None, 0.04, true,basePlateRelevant: BasePlateRelevant);
                }

                return true;
            }
        }

        /// <summary>
        /// Move and rotate gizmo around one origin point: a centre sphere for free moves, plus a
        /// translation arrow and a rotation disc per axis, coloured red, green and blue. The parts
        /// share the parent's _origin and Options, and the parent forwards their
        /// TriangulationChanged, Enable, Disable and scaling. A drag runs MouseDown, which makes
        /// the part active, then MouseMove for preview geometry, then MouseUp, which returns the
        /// Action&lt;Point&gt; to apply to each point being moved, or null when nothing happened.
        /// </summary>
        public sealed class TransformControllerIndicator : BaseChangingTriangulation, garvotor_interface_drawable
        {
            /// <summary>
            /// Centre sphere for free moves: the target comes from the snapped hit or from a plane
            /// through the origin facing the camera, and a preview arrow plus support beams show
            /// the move.
            /// </summary>
            public sealed class CenterPointIndicator : BaseChangingTriangulation, IPartialTransformController,
                IGraphicsSelectable
            {
                /// <summary>
                /// Primary holds the sphere and is drawn as the pick target; secondary holds the
                /// preview arrow and beams and is drawn without a connected object.
                /// </summary>
                private readonly TriangulationContainer _primaryTriangulation;
                private readonly TriangulationContainer _secondaryTriangulation;
                private readonly double _radius;
                private readonly double _cylinderRadius;
                private readonly double _tipLength;
                private readonly Color _col;

                private Point _moveTarget;

                public CenterPointIndicator(TransformControllerIndicator parent, double initialScale, double globeRadius,
                    double cylcinderRadius, double tipLength, Color col) : base(initialScale)
                {
                    Parent = parent;
                    _radius = globeRadius;
                    _cylinderRadius = cylcinderRadius;
                    _tipLength = tipLength;
                    _col = col;
                    _moveTarget = null;

                    _primaryTriangulation = new TriangulationContainer();
                    _secondaryTriangulation = new TriangulationContainer();
                }

                /// <summary>
                /// Initialized as soon as the parent has an origin, independent of this part's own
                /// state.
                /// </summary>
                public override bool Initialized => Parent._origin != default;

                public TransformControllerIndicator Parent { get; }

                public SelectionCategories Category => SelectionCategories.Control;

                public string CurrentToolTip => GetTooltip();

                /// <summary>
                /// Null when no move is in progress. Origin (0,0,0) and target (3,4,0) give
                /// Distance 5, dx 3, dy 4, dz 0; the deltas are absolute values.
                /// </summary>
                private string GetTooltip()
                {
                    if (_moveTarget == default)
                    {
                        return default;
                    }

                    Vector3d dif = new Vector3d(Parent._origin - _moveTarget);

                    return $"{_moveTarget.X:0.###}, {_moveTarget.Y:0.###}, {_moveTarget.Z:0.###}\n" +
                           $"Distance {dif.Norm:0.###}\n" +
                           $"dx: {Math.Abs(dif.X):0.###}\n" +
                           $"dy: {Math.Abs(dif.Y):0.###}\n" +
                           $"dz: {Math.Abs(dif.Z):0.###}";
                }


                public bool drawObject(localDisplayList GL)
                {
                    if (!Enabled || !Initialized)
                    {
                        return true;
                    }

                    GL.AddColorDef3D(_col);

                    GL.AddTriangulationContainer3DOnly3D(_primaryTriangulation, false, opacity: .75,
                        connectedObject: this);

                    GL.AddColorDef3D(_col);

                    GL.AddTriangulationContainer3DOnly3D(_secondaryTriangulation, false, .75,
                        connectedObject: default);

                    return true;
                }

                /// <summary>
                /// Only makes this part active; the target is set by MouseMove.
                /// </summary>
                public void MouseDown(Point p)
                {
                    Parent.ActivePartial = this;
                }

                /// <summary>
                /// Without a snapped hit the target is where the camera ray meets the plane through
                /// the origin whose normal is the ray direction. With rounding on, world mode
                /// rounds the absolute coordinates, while relative mode rounds the offset from the
                /// origin and adds it back, anchoring the rounding grid at the origin.
                /// </summary>
                private Point GetNonHitPoint(Line cameraRay)
                {
                    Plane plane = new Plane(Parent._origin, cameraRay.DirectionVector);
                    Point intersection = plane.Intersect3d(cameraRay);
                    TransformControllerIndicator.ITransformControllerOptions options = Parent.Options;
                    if (options.RoundingActive)
                    {
                        if (options.RoundTranslationToWorld)
                        {
                            intersection.Round(options.RoundingDigits);
                        }
                        else
                        {
                            Point diff = intersection - Parent._origin;
                            diff.Round(options.RoundingDigits);
                            intersection = Parent._origin + diff;
                        }
                    }

                    return intersection;
                }

                /// <summary>
                /// For each coordinate plane through the origin (XY, XZ, YZ) the perpendicular from
                /// the target to that plane becomes two flat strips, one widened along each plane
                /// axis, each strip two triangles: 12 triangles in all, with a strip half-width of
                /// 0.005 × Scale.
                /// </summary>
                private IEnumerable<Triangle> ConstructSupportBeams(Point origin, Point target)
                {
                    double cylindricRadius = 0.005 * Scale;
                    (Vector3d, Vector3d)[] tuples = new (Vector3d, Vector3d)[]
                    {
                        (Vector3d.XAxis, Vector3d.YAxis),
                        (Vector3d.XAxis, Vector3d.ZAxis),
                        (Vector3d.YAxis, Vector3d.ZAxis),
                    };
                    foreach ((Vector3d dim1, Vector3d dim2) in tuples)
                    {
                        Plane plane = new Plane(origin, dim1, dim2);
                        Edge perpendicular = target.PerpendicularOn(plane);

                        Point o1 = perpendicular.StartPoint - dim1 * cylindricRadius;
                        Point e1 = perpendicular.EndPoint - dim1 * cylindricRadius;
                        Point s1 = perpendicular.EndPoint + dim1 * cylindricRadius;
                        Point i1 = perpendicular.StartPoint + dim1 * cylindricRadius;

                        Point o2 = perpendicular.StartPoint - dim2 * cylindricRadius;
                        Point e2 = perpendicular.EndPoint - dim2 * cylindricRadius;
                        Point s2 = perpendicular.EndPoint + dim2 * cylindricRadius;
                        Point i2 = perpendicular.StartPoint + dim2 * cylindricRadius;

                        yield return new Triangle(o1, e1, s1, false);
                        yield return new Triangle(s1, i1, o1, false);
                        yield return new Triangle(o2, e2, s2, false);
                        yield return new Triangle(s2, i2, o2, false);
                    }
                }

                /// <summary>
                /// A snapped hit wins over the plane intersection; the preview is rebuilt from
                /// scratch on every move.
                /// </summary>
                public void MouseMove(Line cameraRay, Point realHit, Point snappedHitPoint)
                {
                    if (snappedHitPoint == default)
                    {
                        _moveTarget = GetNonHitPoint(cameraRay);
                    }
                    else
                    {
                        _moveTarget = snappedHitPoint;
                    }

                    _secondaryTriangulation.Clear();
                    _secondaryTriangulation.ApplyData(
                        ConstructContinuousArrowTriangulation(Parent._origin, _moveTarget, _cylinderRadius,
                                _tipLength).Concat(
                            ConstructSupportBeams(Parent._origin, _moveTarget)).ToList());

                    RaiseTriangulationChanged();
                }

                /// <summary>
                /// Refresh rebuilds the sphere and drops the preview, and the offset is taken
                /// before SetPoint moves the origin; the returned action adds that offset to each
                /// point it is given.
                /// </summary>
                public Action<Point> MouseUp(TransformControllerIndicator.ITransformControllerOptions options)
                {
                    Parent.ActivePartial = null;
                    if (_moveTarget == default)
                    {
                        return null;
                    }

                    Refresh();
                    Vector3d offsetVector = new Vector3d(_moveTarget - Parent._origin);
                    Parent.SetPoint(_moveTarget);
                    _moveTarget = null;
                    return p => p.MoveSelf(offsetVector);
                }

                /// <summary>
                /// Sphere radius is _radius × Scale, 0.1 × 2 = 0.2 at scale 2 with the parent's
                /// value.
                /// </summary>
                private void Refresh()
                {
                    _primaryTriangulation.Clear();
                    _primaryTriangulation.ApplyData(
                        Parent._origin.ConstructCubeSphere(_radius * Scale));

                    _secondaryTriangulation.Clear();

                    RaiseTriangulationChanged();
                }


                /// <summary>
                /// Rebuilds even while disabled, as long as the parent has an origin.
                /// </summary>
                protected override void OnScaleIndicator(double scale, double prevScale)
                {
                    if (!Initialized)
                    {
                        return;
                    }

                    Refresh();
                }

                public void OptionsChanged(object sender, PropertyChangedEventArgs args)
                {
                }
            }

            /// <summary>
            /// Rotation disc around one axis: the first pick on MouseDown and the current pick from
            /// MouseMove, both pushed out to the disc's outer radius, define a signed angle that
            /// MouseUp turns into a rotation about the origin.
            /// </summary>
            public sealed class RotationalAxisIndicator : BaseChangingTriangulation, IPartialTransformController,
                IGraphicsSelectable
            {
                private readonly Vector3d _axis;
                private readonly double _minRadius;
                private readonly double _maxRadius;
                private readonly TriangulationContainer _primaryTriangulation;
                private readonly TriangulationContainer _secondaryTriangulation;
                private readonly Color _col;
                private readonly Dimensions _axisDimension;
                private const int STEPS = 40;

                private Point _firstPick;
                private Point _secondPick;

                public RotationalAxisIndicator(double initialScale, TransformControllerIndicator parent,
                    Dimensions axisDimension,
                    double minRadius, double maxRadius, Color col) : base(initialScale)
                {
                    Parent = parent ?? throw new ArgumentNullException(nameof(parent));
                    // Only an axis vector with exactly one relevant dimension is accepted;
                    // anything else throws.
                    _axis = axisDimension.ToVector();
                    if (_axis.RelevantDimensionCount != 1)
                    {
                        throw new ArgumentException();
                    }

                    _axisDimension = axisDimension;
                    _minRadius = minRadius;
                    _maxRadius = maxRadius;
                    _col = col;
                    _firstPick = null;
                    _secondPick = null;

                    _primaryTriangulation = new TriangulationContainer();
                    _secondaryTriangulation = new TriangulationContainer();
                }

                /// <summary>
                /// Plane through the current origin with the axis as normal, recomputed on every
                /// use so it follows origin changes.
                /// </summary>
                private Plane AxisPlane => new Plane(Parent._origin, _axis);

                public TransformControllerIndicator Parent { get; }

                public override bool Initialized => Parent.Initialized;

                public SelectionCategories Category => SelectionCategories.Control;

                public string CurrentToolTip => GetTooltip();

                /// <summary>
                /// Null unless both picks exist; degrees are formatted with '+0.#;-#', so 12.34
                /// shows as +12.3, -12.34 as -12 and 0 as +0.
                /// </summary>
                private string GetTooltip()
                {
                    if (_firstPick == default || _secondPick == default)
                    {
                        return default;
                    }

                    Angle angle = Angle.FromRAD(GetEffectiveAngle());
                    return $"{angle.DEG:+0.#;-#}";
                }

                /// <summary>
                /// The size comes from π minus Vector3d.Angle over first pick, origin and second
                /// pick; the result is made negative when the cross product of origin-minus-first
                /// and second-minus-origin has a positive component along the axis.
                /// </summary>
                private double GetEffectiveAngle()
                {
                    Vector3d v1 = new Vector3d(Parent._origin - _firstPick);
                    Vector3d v2 = new Vector3d(_secondPick - Parent._origin);
                    double angle = Math.PI - Vector3d.Angle(_firstPick, Parent._origin, _secondPick);
                    if (Vector3d.Cross(v1, v2)[_axisDimension] > 0)
                    {
                        angle = -angle;
                    }

                    return angle;
                }

                public bool drawObject(localDisplayList GL)
                {
                    if (!Enabled || !Initialized)
                    {
                        return true;
                    }

                    GL.AddColorDef3D(_col);

                    GL.AddTriangulationContainer3DOnly3D(_primaryTriangulation, false, opacity: .75,
                        connectedObject: this);

                    GL.AddColorDef3D(_col);

                    GL.AddTriangulationContainer3DOnly3D(_secondaryTriangulation, false, 1,
                        connectedObject: default);

                    return true;
                }

                /// <summary>
                /// Disc from _minRadius × scale to _maxRadius × scale in 40 segments, 0.3 to 0.55
                /// at scale 1 with the parent's values; no event is raised here, the parent raises
                /// after scaling all parts.
                /// </summary>
                protected override void OnScaleIndicator(double scale, double prevScale)
                {
                    if (!Initialized || !Enabled || Parent._origin == default)
                    {
                        return;
                    }

                    _primaryTriangulation.Clear();
                    _primaryTriangulation.ApplyData(
                        PrimitiveTriangulations.ConstructDisc(_minRadius * scale, _maxRadius * scale, STEPS, AxisPlane));
                }

                /// <summary>
                /// Keeps only the direction from the origin to raw and sets the length to the outer
                /// radius, 0.55 × 2 = 1.1 at scale 2.
                /// </summary>
                private Point GetPointOnDisc(Point raw)
                {
                    Vector3d orth = new Vector3d(raw - Parent._origin).Normalize() * _maxRadius * Scale;

                    return Parent._origin + orth;
                }

                /// <summary>
                /// Records the first pick on the outer radius; p is not projected onto the axis
                /// plane here.
                /// </summary>
                public void MouseDown(Point p)
                {
                    Parent.ActivePartial = this;
                    _firstPick = GetPointOnDisc(p);
                }

                /// <summary>
                /// Without both picks the drag is discarded and null is returned. Otherwise the
                /// angle is fixed now and the action captures a copy of the origin and of the axis,
                /// so it keeps rotating around this drag's origin even if the controller moves
                /// later: each point is shifted to the origin, rotated and shifted back.
                /// </summary>
                public Action<Point> MouseUp(TransformControllerIndicator.ITransformControllerOptions options)
                {
                    Parent.ActivePartial = null;
                    if (_firstPick == default || _secondPick == default)
                    {
                        _firstPick = null;
                        _secondPick = null;
                        _secondaryTriangulation.Clear();
                        RaiseTriangulationChanged();
                        return default;
                    }

                    double angle = GetEffectiveAngle();

                    _firstPick = null;
                    _secondPick = null;

                    Vector3d offset = new Vector3d(Parent._origin);
                    Vector3d rotationNormal = _axis.DeepCopy();
                    Action<Point> toReturn = p =>
                    {
                        p.MoveSelf(-offset);
                        p.SetCoord(new Vector3d(p).RotateAroundNormal(angle, rotationNormal)
                            .ToPoint());
                        p.MoveSelf(offset);
                    };
                    _secondaryTriangulation.Clear();
                    RaiseTriangulationChanged();
                    return toReturn;
                }

                /// <summary>
                /// The current pick is where the camera ray meets the axis plane; no intersection
                /// leaves the previous state. With rounding on, the angle in degrees is rounded
                /// with SignedRound and the second pick is recomputed by rotating the first pick
                /// about the axis by that angle.
                /// </summary>
                public void MouseMove(Line cameraRay, Point realHit, Point snappedHitPoint)
                {
                    Point inter = AxisPlane.Intersect3d(cameraRay);
                    if (inter == default)
                    {
                        return;
                    }

                    TransformControllerIndicator.ITransformControllerOptions options = Parent.Options;

                    _secondPick = GetPointOnDisc(inter);
                    if (options.RoundingActive)
                    {
                        Angle angle = Angle.FromRAD(GetEffectiveAngle());
                        double deg = angle.DEG.SignedRound(options.RoundingDigits);
                        angle = Angle.FromDEG(deg);
                        Vector3d v1 = new Vector3d(_firstPick - Parent._origin);
                        Vector3d rot = v1.RotateAroundNormal(angle.RAD, _axis);
                        _secondPick = Parent._origin + rot;
                    }

                    // When origin and both picks cannot form a triangle, the previous preview
                    // stays as it is.
                    if (!Triangle.TryCreate(Parent._origin, _firstPick, _secondPick, out Triangle test))
                    {
                        return;
                    }

                    _secondaryTriangulation.Clear();
                    // Preview sector from radius 0 to the outer radius in 36 steps, between the
                    // two picks.
                    _secondaryTriangulation.ApplyData(PrimitiveTriangulations.ConstructPartialDisc(0, _maxRadius * Scale, 36,
                        Parent._origin, _firstPick, _secondPick));

                    RaiseTriangulationChanged();
                }

                public void OptionsChanged(object sender, PropertyChangedEventArgs args)
                {
                }
            }

            /// <summary>
            /// Arrow along one axis that drags the origin along that axis; an optional grid of
            /// rings along the axis shows the rounding steps.
            /// </summary>
            public sealed class TranslationArrowIndicator : BaseChangingTriangulation, IPartialTransformController,
                IGraphicsSelectable
            {
                private readonly TriangulationContainer _arrowTriangulation;
                private readonly TriangulationContainer _gridTriangulation;
                private readonly Vector3d _axis;
                private readonly double _minRadius;
                private readonly double _gapRadiusStart;
                private readonly double _gapRadiusEnd;
                private readonly double _cylinderLength;
                private readonly double _cylinderRadius;
                private readonly double _tipLength;
                private readonly Color _col;
                private readonly Dimensions _axisDimension;
                private Point _currentDraggingPoint;

                public TranslationArrowIndicator(TransformControllerIndicator parent, double initialScale,
                    Dimensions axisDimension,
                    double minRadius, double gapRadiusStart,
                    double gapRadiusEnd, double cylinderLength, double cylinderRadius, double tipLength,
                    Color col) : base(initialScale)
                {
                    Parent = parent ?? throw new ArgumentNullException(nameof(parent));
                    _axis = axisDimension.ToVector();
                    if (_axis.RelevantDimensionCount != 1)
                    {
                        throw new ArgumentException();
                    }

                    _axisDimension = axisDimension;
                    _minRadius = minRadius;
                    _gapRadiusStart = gapRadiusStart;
                    _gapRadiusEnd = gapRadiusEnd;
                    _cylinderLength = cylinderLength;
                    _cylinderRadius = cylinderRadius;
                    _tipLength = tipLength;
                    _col = col;

                    _currentDraggingPoint = null;

                    _arrowTriangulation = new TriangulationContainer();
                    _gridTriangulation = new TriangulationContainer();
                }

                public override bool Initialized => Parent.Initialized;

                public TransformControllerIndicator Parent { get; }

                public SelectionCategories Category => SelectionCategories.Control;

                public string CurrentToolTip => GetToolTip();

                public bool DrawGrid { get; set; }

                /// <summary>
                /// Builds a split shaft and a tip: cylinders from minRadius to gapRadiusStart and
                /// from gapRadiusEnd to cylinderLength, then a cone of twice the shaft radius
                /// reaching tipLength further. With the controller's values at scale 1 that is
                /// 0.1–0.3, 0.55–0.8 and a tip ending at 1.0; the gap 0.3–0.55 matches the rotation
                /// discs' radii.
                /// </summary>
                private IEnumerable<Triangle> ConstructArrowTriangulation(Point center, double minRadius,
                    double gapRadiusStart, double gapRadiusEnd, double cylinderLength, double cylinderRadius,
                    double tipLength)
                {
                    Point cylinderStart = center + _axis * minRadius;
                    Point gapRadiusStartPoint = center + _axis * gapRadiusStart;
                    Point gapRadiusEndPoint = center + _axis * gapRadiusEnd;

                    Point cylinderEnd = center + _axis * cylinderLength;
                    Point arrowTip = cylinderEnd + _axis * tipLength;

                    IEnumerable<Triangle> c1 =
                        PrimitiveTriangulations.ConstructCylinder(cylinderStart, gapRadiusStartPoint, cylinderRadius, 8);
                    IEnumerable<Triangle> c3 =
                        PrimitiveTriangulations.ConstructCylinder(gapRadiusEndPoint, cylinderEnd, cylinderRadius, 8);

                    IEnumerable<Triangle> c2 =
                        PrimitiveTriangulations.ConstructCone(cylinderEnd, arrowTip, cylinderRadius * 2, 8);

                    return c1.Concat(c3).Concat(c2);
                }

                /// <summary>
                /// Null while not dragging; Distance is measured from the origin and the
                /// coordinates are the absolute drag target.
                /// </summary>
                private string GetToolTip()
                {
                    if (_currentDraggingPoint == default)
                    {
                        return default;
                    }

                    Vector3d dif = new Vector3d(Parent._origin - _currentDraggingPoint);

                    return $"Distance {dif.Norm:0.###}\n" +
                           $"x: {_currentDraggingPoint.X:0.###}\n" +
                           $"y: {_currentDraggingPoint.Y:0.###}\n" +
                           $"z: {_currentDraggingPoint.Z:0.###}";
                }

                public bool drawObject(localDisplayList GL)
                {
                    if (!Initialized || !Enabled)
                    {
                        return true;
                    }

                    GL.AddColorDef3D(_col);

                    GL.AddTriangulationContainer3DOnly3D(_arrowTriangulation, false, opacity: .75,
                        connectedObject: this);

                    GL.AddColorDef3D(_col);

                    // The grid is drawn at 0.25 opacity and is also connected to this part, so it
                    // is a pick target too.
                    GL.AddTriangulationContainer3DOnly3D(_gridTriangulation, false, .25, this);

                    return true;
                }

                /// <summary>
                /// Rebuilds the resting arrow and, when the options ask for it, the grid; skipped
                /// while disabled or before the parent has an origin.
                /// </summary>
                protected override void OnScaleIndicator(double scale, double prevScale)
                {
                    if (!Enabled || !Initialized || Parent._origin == default)
                    {
                        return;
                    }

                    _arrowTriangulation.Clear();
                    _arrowTriangulation.ApplyData(
                        ConstructArrowTriangulation(Parent._origin, _minRadius * scale, _gapRadiusStart * scale,
                            _gapRadiusEnd * scale,
                            _cylinderLength * scale, _cylinderRadius * scale, _tipLength * scale).ToList());

                    _gridTriangulation.Clear();
                    if (Parent.Options.DrawGrid)
                    {
                        _gridTriangulation.ApplyData(ConstructSnappingGrid(Parent.Options).ToList());
                    }

                    RaiseTriangulationChanged();
                }

                public void MouseDown(Point p)
                {
                    Parent.ActivePartial = this;
                }

                /// <summary>
                /// OnScaleIndicator puts the resting arrow back in place of the drag preview, and
                /// the offset is taken before SetPoint, whose own rebuild then draws the arrow at
                /// the new origin.
                /// </summary>
                public Action<Point> MouseUp(TransformControllerIndicator.ITransformControllerOptions options)
                {
                    Parent.ActivePartial = null;
                    if (_currentDraggingPoint == null)
                    {
                        return null;
                    }

                    OnScaleIndicator(Scale, Scale);

                    Vector3d offsetVector = new Vector3d(_currentDraggingPoint - Parent._origin);
                    Parent.SetPoint(_currentDraggingPoint);
                    _currentDraggingPoint = null;
                    return p => p.MoveSelf(offsetVector);
                }

                /// <summary>
                /// A ray parallel to the axis is ignored, since zeroing its axis component would
                /// leave no plane normal. The plane through the origin uses the ray direction with
                /// its axis component zeroed as normal, and its hit is projected onto the axis
                /// line. World rounding rounds only the axis coordinate; relative rounding rounds
                /// the distance from the origin and keeps the direction, and a zero distance leaves
                /// the state unchanged.
                /// </summary>
                public void MouseMove(Line cameraRay, Point realHit, Point snappedHitPoint)
                {
                    if (cameraRay.DirectionVector.isRelativ(_axis))
                    {
                        return;
                    }

                    Point start = Parent._origin;
                    Vector3d crayDir = cameraRay.DirectionVector.DeepCopy();
                    crayDir[_axisDimension] = 0;
                    Plane plane = new Plane(start, crayDir);
                    Point planeIntersection = plane.Intersect3d(cameraRay);
                    if (planeIntersection == default)
                    {
                        return;
                    }

                    Line axis = new Line(start, _axis);
                    TransformControllerIndicator.ITransformControllerOptions options = Parent.Options;
                    planeIntersection = planeIntersection.PerpendicularOn(axis).EndPoint;
                    if (options.RoundingActive)
                    {
                        if (options.RoundTranslationToWorld)
                        {
                            planeIntersection.Round(_axisDimension, options.RoundingDigits);
                        }
                        else
                        {
                            Vector3d diff = new Vector3d(planeIntersection - Parent._origin);
                            double dist = diff.Norm;
                            if (dist < double.Epsilon)
                            {
                                return;
                            }

                            diff = diff.Normalize();
                            planeIntersection = Parent._origin + diff * dist.SignedRound(options.RoundingDigits);
                        }
                    }

                    _arrowTriangulation.Clear();
                    _arrowTriangulation.ApplyData(ConstructContinuousArrowTriangulation(start, planeIntersection,
                        _cylinderRadius * Scale, _tipLength * Scale).ToList());

                    _currentDraggingPoint = planeIntersection;
                    RaiseTriangulationChanged();
                }

                private IEnumerable<Triangle> ConstructSnappingGrid(TransformControllerIndicator.ITransformControllerOptions options)
                {
                    int gridStepCount = options.GridRadius;
                    // This is the half length of the grid along the axis. With RoundingDigits 2,
                    // GridRadius 3 and cylinder radius 0.05, the interval is 2 * ((3 + 1) * 2 + 1)
                    // * 0.05 = 0.9. The step is 2 * 0.05 = 0.1, so 19 grid rings are drawn from
                    // -0.9 to 0.9. If RoundingDigits is 0, the step would be zero, so no grid is
                    // drawn.
                    if (options.RoundingDigits == 0)
                    {
                        yield break;
                    }

                    double distInterval =
                        options.RoundingDigits * ((gridStepCount + 1) * 2 + 1) * _cylinderRadius;
                    for (double i = -distInterval; i <= distInterval; i += options.RoundingDigits * _cylinderRadius)
                    {
                        // Each ring is built at its own centre with radius _cylinderRadius ×
                        // (Scale / 2 + 0.4), 0.05 × 0.9 = 0.045 at scale 1; ring positions use the
                        // unscaled cylinder radius, so their spacing does not follow Scale.
                        Point center = Parent._origin + _axis * i;
                        IEnumerable<Triangle> gridLines = center.PerpendicularOn(new Plane(center, _axis))
                            .ConstructCylinder(_cylinderRadius * ((Scale / 2) + 0.4), 8);
                        foreach (Triangle triangle in gridLines)
                        {
                            yield return triangle;
                        }
                    }
                }

                /// <summary>
                /// Rebuilds only the grid when an option changes; the arrow geometry stays as it
                /// is.
                /// </summary>
                public void OptionsChanged(object sender, PropertyChangedEventArgs args)
                {
                    if (!Enabled || !Initialized)
                    {
                        return;
                    }

                    _gridTriangulation.Clear();
                    if (Parent.Options.DrawGrid)
                    {
                        _gridTriangulation.ApplyData(ConstructSnappingGrid(Parent.Options).ToList());
                    }

                    RaiseTriangulationChanged();
                }
            }

            /// <summary>
            /// Contract between the gizmo and its parts: the three drag calls, a tooltip for the
            /// current state and a handler hooked to the options' PropertyChanged.
            /// </summary>
            public interface IPartialTransformController : IChangingTriangulation, garvotor_interface_drawable, IScalableMesh
            {
                TransformControllerIndicator Parent { get; }

                void MouseDown(Point p);
                Action<Point> MouseUp(TransformControllerIndicator.ITransformControllerOptions options);
                void MouseMove(Line cameraRay, Point realHit, Point snappedHitPoint);

                string CurrentToolTip { get; }
                void OptionsChanged(object sender, PropertyChangedEventArgs args);
            }

            /// <summary>
            /// Shared by all parts; RoundingDigits also sets the grid step in
            /// TranslationArrowIndicator and GridRadius how many steps the grid extends.
            /// </summary>
            public interface ITransformControllerOptions : INotifyPropertyChanged
            {
                bool RoundingActive { get; set; }
                int RoundingDigits { get; set; }
                bool RoundTranslationToWorld { get; set; }
                bool DrawGrid { get; set; }

                int GridRadius { get; set; }
            }

            /// <summary>
            /// Null until SetPoint; Initialized of the controller and of every part depends on it.
            /// </summary>
            private Point _origin;
            private readonly TranslationArrowIndicator _translationAxisX;
            private readonly TranslationArrowIndicator _translationAxisY;
            private readonly TranslationArrowIndicator _translationAxisZ;
            private readonly RotationalAxisIndicator _rotationalAxisX;
            private readonly RotationalAxisIndicator _rotationalAxisY;
            private readonly RotationalAxisIndicator _rotationalAxisZ;
            private readonly CenterPointIndicator _center;
            private readonly TriangulationEditor _editor;
            private readonly IReadOnlyList<IPartialTransformController> _allTransformIndicators;

            /// <summary>
            /// Part sizes are in scale units: sphere 0.1 with shaft 0.05 and tip 0.2 for the
            /// centre, discs from 0.3 to 0.55, and arrows with shaft from 0.1, gap 0.3–0.55, shaft
            /// end 0.8, radius 0.05 and tip 0.2.
            /// </summary>
            public TransformControllerIndicator(double initialScale, ITransformControllerOptions options,
                TriangulationEditor editor) : base(initialScale)
            {
                Color colX = Color.Red;
                Color colY = Color.Green;
                Color colZ = Color.Blue;

                _editor = editor ?? throw new ArgumentNullException(nameof(editor));

                _center = new CenterPointIndicator(this, initialScale, .1, .05, .2, Color.Yellow);

                _rotationalAxisX = new RotationalAxisIndicator(initialScale, this, Dimensions.X, .3, .55, colX);

                _rotationalAxisY = new RotationalAxisIndicator(initialScale, this, Dimensions.Y, .3, .55, colY);

                _rotationalAxisZ = new RotationalAxisIndicator(initialScale, this, Dimensions.Z, .3, .55, colZ);

                _translationAxisX = new TranslationArrowIndicator(this, initialScale, Dimensions.X, .1, .3, .55,
                    .8, 0.05, .2, colX);

                _translationAxisY = new TranslationArrowIndicator(this, initialScale, Dimensions.Y, .1, .3, .55,
                    .8, 0.05, .2, colY);

                _translationAxisZ = new TranslationArrowIndicator(this, initialScale, Dimensions.Z, .1, .3, .55,
                    .8, 0.05, .2, colZ);

                _allTransformIndicators = new List<IPartialTransformController>
                {
                    _center,
                    _rotationalAxisX, _rotationalAxisY, _rotationalAxisZ,
                    _translationAxisX, _translationAxisY, _translationAxisZ
                }.AsReadOnly();
                Options = options;

                // Each part's changes are forwarded as this controller's TriangulationChanged, and
                // each part listens to the options directly.
                foreach (IPartialTransformController t in _allTransformIndicators)
                {
                    t.TriangulationChanged += RaiseTriangulationChanged;
                    options.PropertyChanged += t.OptionsChanged;
                }
            }

            /// <summary>
            /// Set by a part's MouseDown and cleared by its MouseUp.
            /// </summary>
            public IPartialTransformController ActivePartial { get; private set; }
            public ITransformControllerOptions Options { get; }
            public override bool Initialized => _origin != default;

            /// <summary>
            /// The base runs first, so the controller rebuild reaches the arrows and discs while
            /// they are still disabled and they skip it; each part's own Enable then rebuilds it
            /// with the current scale.
            /// </summary>
            public override void Enable()
            {
                base.Enable();
                foreach (IPartialTransformController t in _allTransformIndicators)
                {
                    t.Enable();
                }
            }

            public override void Disable()
            {
                base.Disable();
                foreach (IPartialTransformController t in _allTransformIndicators)
                {
                    t.Disable();
                }
            }

            /// <summary>
            /// Passes the same scale to every part, each of which then rebuilds around the current
            /// origin.
            /// </summary>
            protected override void OnScaleIndicator(double scale, double prevScale)
            {
                if (!Initialized || !Enabled)
                {
                    return;
                }

                foreach (IPartialTransformController t in _allTransformIndicators)
                {
                    t.ScaleMesh(scale);
                }

                RaiseTriangulationChanged();
            }

            /// <summary>
            /// An exactly equal point is ignored. Otherwise the origin changes and ScaleMesh(Scale)
            /// rebuilds all parts around it, provided the controller is enabled; while disabled the
            /// rebuild waits for Enable.
            /// </summary>
            public void SetPoint(Point p)
            {
                if (p == default)
                {
                    throw new ArgumentNullException(nameof(p));
                }

                if (_origin != default)
                {
                    if (Point.ExactPointEquality.Equals(p, _origin))
                    {
                        return;
                    }
                }

                _origin = p;
                ScaleMesh(Scale);
            }

            /// <summary>
            /// Draws nothing until the origin is set or while disabled; each part then applies its
            /// own checks.
            /// </summary>
            public bool drawObject(localDisplayList GL)
            {
                if (!Initialized || !Enabled)
                {
                    return true;
                }

                foreach (IPartialTransformController t in _allTransformIndicators)
                {
                    _ = t.drawObject(GL);
                }

                return true;
            }

            /// <summary>
            /// Zero length gives nothing, a length under tipLength gives only the cone, and
            /// otherwise the shaft ends tipLength before end: length 1 with tip 0.2 gives a 0.8
            /// shaft and a 0.2 cone of twice the shaft radius.
            /// </summary>
            private static IEnumerable<Triangle> ConstructContinuousArrowTriangulation(Point start, Point end,
                double cylinderRadius, double tipLength)
            {
                Vector3d diff = (end - start).ToVector3d();
                double norm = diff.Norm;
                if (norm < double.Epsilon)
                {
                    return Enumerable.Empty<Triangle>();
                }

                if (norm < tipLength)
                {
                    return PrimitiveTriangulations.ConstructCone(start, end, cylinderRadius * 2, 8);
                }

                Point hit = start + diff.Normalize() * (norm - tipLength);
                IEnumerable<Triangle> cylinder = PrimitiveTriangulations.ConstructCylinder(start, hit, cylinderRadius, 8);
                IEnumerable<Triangle> tip =
                    PrimitiveTriangulations.ConstructCone(hit, end, cylinderRadius * 2, 8);

                return cylinder.Concat(tip);
            }
        }

        /// <summary>
        /// Arbitrary list of edges drawn with width Scale × multiplier, optionally with arrowheads
        /// and as a pick target in the EdgeCollection category.
        /// </summary>
        public sealed class EdgeCollectionIndicator : BaseChangingTriangulation, garvotor_interface_drawable,
            IGraphicsSelectable, IEdgeCollection
        {
            /// <summary>
            /// Converts the stored Media3D pairs back into new Edge objects on every read.
            /// </summary>
            public IReadOnlyList<Edge> Edges =>
                _edges.Select(e =>
                        new Edge(solvino.drareTra.PointExtensions.ToValtenia(e.Item1),
                            solvino.drareTra.PointExtensions.ToValtenia(e.Item2)))
                    .ToList().AsReadOnly();

            public bool Selectable { get; set; }
            public bool TopMost { get; set; }
            public bool BasePlateRelevant { get; }

            private readonly Color _color;
            private readonly List<(Point3D, Point3D)> _edges;
            private bool _initialized;

            private readonly double _scaleMultiplier = .5;

            public EdgeCollectionIndicator(Color col, double initialScale, double scaleMultiplier = .5,
                bool asArrow = false, bool topMost = false, bool basePlateRelevant = true) : base(initialScale)
            {
                _color = col;
                _scaleMultiplier = scaleMultiplier;
                _edges = new List<(Point3D, Point3D)>();

                _initialized = false;

                AsArrow = asArrow;
                TopMost = topMost;
                BasePlateRelevant = basePlateRelevant;
            }

            public EdgeCollectionIndicator(Color col, double initialScale, double scaleMultiplier,
                IReadOnlyList<Edge> edges, bool basePlateRelevant = true) : this(col, initialScale, scaleMultiplier, false, false, basePlateRelevant)
            {
                SetEdges(edges);
            }

            public bool AsArrow { get; }

            public override bool Initialized => _initialized;

            public int EdgeCount => _edges.Count;
            public SelectionCategories Category => Selectable ? SelectionCategories.EdgeCollection : SelectionCategories.None;

            /// <summary>
            /// Clear raises one event and marks uninitialized, then the new edges are stored and a
            /// second event follows; an empty sequence still ends initialized.
            /// </summary>
            public void SetEdges(IEnumerable<Edge> edges)
            {
                if (edges == default)
                {
                    throw new ArgumentNullException(nameof(edges));
                }

                Clear();
                _edges.AddRange(edges.Select(e => (e.StartPoint.ToMediaPoint(), e.EndPoint.ToMediaPoint())));

                _initialized = true;
                RaiseTriangulationChanged();
            }

            public void AddEdge(Edge edge)
            {
                if (edge == default)
                {
                    throw new ArgumentNullException(nameof(edge));
                }

                _edges.Add((edge.StartPoint.ToMediaPoint(), edge.EndPoint.ToMediaPoint()));

                _initialized = true;
                RaiseTriangulationChanged();
            }

            public void AddEdges(IEnumerable<Edge> edges)
            {
                if (edges == default)
                {
                    throw new ArgumentNullException(nameof(edges));
                }

                _edges.AddRange(edges.Select(e => (e.StartPoint.ToMediaPoint(), e.EndPoint.ToMediaPoint())));

                _initialized = true;
                RaiseTriangulationChanged();
            }

            public void Clear()
            {
                _edges.Clear();
                _initialized = false;
                RaiseTriangulationChanged();
            }

            public bool drawObject(localDisplayList GL)
            {
                if (!Enabled || !Initialized)
                {
                    return true;
                }

                GL.AddEdgeCollection3D(_edges, _color, Scale * _scaleMultiplier,
                    Selectable ? this : default, new TopMostGroupSpace(TopMost), DashStyle.Solid,
                    AsArrow ? ArrowTips.Head : ArrowTips.None, basePlateRelevant: BasePlateRelevant);

                return true;
            }

            /// <summary>
            /// Only a real scale change raises an event; Enable's call with equal values raises
            /// nothing here, but Enable raises afterwards anyway.
            /// </summary>
            protected override void OnScaleIndicator(double scale, double prevScale)
            {
                if (scale == prevScale)
                {
                    return;
                }

                RaiseTriangulationChanged();
            }
        }

        /// <summary>
        /// Billboard text at a point, sized Scale × multiplier, 0.5 at scale 1 with the default
        /// multiplier.
        /// </summary>
        public sealed class TextIndicator : BaseChangingTriangulation, garvotor_interface_drawable, IGraphicsSelectable
        {
            private string _text;
            private Point _position;
            private bool _initialized;
            private readonly double _scaleMultiplier = .5;

            public TextIndicator(double initialScale, double scaleMultiplier = 0.5,
                bool topMost = false) : base(initialScale)
            {
                _position = null;
                _scaleMultiplier = scaleMultiplier;
                _initialized = false;

                TopMost = topMost;
            }

            public TextIndicator(string text, Point position, double initialScale, double scaleMultiplier) : this(
                initialScale, scaleMultiplier)
            {
                _text = text;
                _position = position?.DeepCopy();
                _initialized = true;
            }

            public override bool Initialized => _initialized;

            public bool TopMost { get; set; }

            public SelectionCategories Category => SelectionCategories.Text;

            /// <summary>
            /// The indicator counts as initialized only while both text and position are set;
            /// setting either to null makes it uninitialized.
            /// </summary>
            public void SetText(string text)
            {
                _text = text;
                _initialized = _text != null && _position != default;

                RaiseTriangulationChanged();
            }

            public void SetPosition(Point position)
            {
                _position = position?.DeepCopy();
                _initialized = _text != null && _position != default;

                RaiseTriangulationChanged();
            }

            /// <summary>
            /// Clears only the text; the position stays, so a later SetText shows text there again.
            /// </summary>
            public void Clear()
            {
                _text = null;
                _initialized = false;

                RaiseTriangulationChanged();
            }

            public bool drawObject(localDisplayList GL)
            {
                if (!Enabled || !Initialized)
                {
                    return true;
                }

                GL.AddText3D(_text, _position.ToMediaPoint(), this, (float)(Scale * _scaleMultiplier),
                    HelixToolkit.Wpf.SharpDX.BillboardVerticalAlignment.Bottom, HelixToolkit.Wpf.SharpDX.BillboardHorizontalAlignment.Right,
                    new TopMostGroupSpace(true));
                return true;
            }

            protected override void OnScaleIndicator(double scale, double prevScale)
            {
                if (scale == prevScale)
                {
                    return;
                }

                RaiseTriangulationChanged();
            }
        }

        /// <summary>
        /// Splits the edges of a triangle set into free, complex and default classes using
        /// GetEdgeLookup and GetEdgeFaults, and shows each class through its own
        /// PartialWireFrameIndicator. It also keeps the edge-to-triangle lookup that
        /// EditableItem.LookupEdge uses.
        /// </summary>
        public sealed class Wireframe : IUpdateableTriangulation
        {
            /// <summary>
            /// Draws one edge class of a wireframe; Initialized is always true, so only Enabled
            /// decides whether it draws.
            /// </summary>
            public class PartialWireFrameIndicator : BaseChangingTriangulation, garvotor_interface_drawable,
                IGraphicsSelectable, IItemDependency<EditableItem>
            {
                private readonly Color _col;
                private readonly Wireframe _mainWireFrame;
                private readonly List<(Point3D, Point3D)> _edges;
                private readonly bool _xRay;

                public PartialWireFrameIndicator(Wireframe wireframe, Color col, double initialScale, bool xRay) : base(
                    initialScale)
                {
                    _mainWireFrame = wireframe;
                    _col = col;
                    _xRay = xRay;
                    _edges = new List<(Point3D, Point3D)>();
                }

                public GeometrieManager.GeoExtents3D Extents { get; private set; }

                public override bool Initialized => true;

                public EditableItem Item => _mainWireFrame.Item;

                public SelectionCategories Category => SelectionCategories.WireFrame;

                EditableItem IItemDependency<EditableItem>.RelatedItem => Item;

                /// <summary>
                /// Setting edges enables the indicator and then raises through OnScaleIndicator and
                /// directly, so one call raises two events, or four the first time, when enabling
                /// adds its own two.
                /// </summary>
                public void SetEdges(IEnumerable<Edge> edges)
                {
                    if (edges == default)
                    {
                        throw new ArgumentNullException(nameof(edges));
                    }

                    _edges.Clear();
                    _edges.AddRange(edges.Select(e => (e.StartPoint.ToMediaPoint(), e.EndPoint.ToMediaPoint())));
                    Enabled = true;

                    OnScaleIndicator(Scale, Scale);

                    RaiseTriangulationChanged();
                }

                public bool drawObject(localDisplayList GL)
                {
                    if (!Enabled)
                    {
                        return true;
                    }

                    // Edge width is twice the scale; the free and complex parts are drawn with
                    // xRay set.
                    GL.AddEdgeCollection3D(_edges, _col, Scale * 2,
                        connectedObject: this, xRay: _xRay);
                    return true;
                }

                public void NotifyTriangulationUpdated()
                {
                    RaiseTriangulationChanged();
                }

                protected override void OnScaleIndicator(double scale, double prevScale)
                {
                    if (!Enabled || !Initialized)
                    {
                        return;
                    }

                    RaiseTriangulationChanged();
                }
            }

            private readonly PartialWireFrameIndicator _defaultIndicator;
            private readonly PartialWireFrameIndicator _freeIndicator;
            private readonly PartialWireFrameIndicator _complexIndicator;
            private readonly IReadOnlyList<PartialWireFrameIndicator> _partials;
            private readonly HashSet<Edge> _freeEdges;
            private readonly HashSet<Edge> _complexEdges;
            private readonly HashSet<Edge> _defaultEdges;
            private readonly double _height;

            private ILookup<Edge, Triangle> _lookup;

            public Wireframe(EditableItem parent, IEnumerable<Triangle> triangulation, double height, Color defaultCol,
                Color freeCol, Color complexCol, double initialScale)
            {
                _height = height;
                Item = parent;
                _defaultIndicator = new PartialWireFrameIndicator(this, defaultCol, initialScale, false);
                _freeIndicator = new PartialWireFrameIndicator(this, freeCol, initialScale, true);
                _complexIndicator = new PartialWireFrameIndicator(this, complexCol, initialScale, true);

                _partials = new List<PartialWireFrameIndicator>
                {
                    _defaultIndicator, _freeIndicator, _complexIndicator
                };

                _freeEdges = new HashSet<Edge>(Edge.TwoWayEquality);
                _complexEdges = new HashSet<Edge>(Edge.TwoWayEquality);
                _defaultEdges = new HashSet<Edge>(Edge.TwoWayEquality);
                UpdateTriangulation(triangulation);
            }

            public EditableItem Item { get; }

            public garvotor_interface_drawable DefaultIndicator => _defaultIndicator;
            public garvotor_interface_drawable FreeIndicator => _freeIndicator;
            public garvotor_interface_drawable ComplexIndicator => _complexIndicator;

            /// <summary>
            /// Rebuilds the lookup, then the classes: free and complex edges as GetEdgeFaults
            /// reports them, and default as every looked-up edge minus those two sets.
            /// </summary>
            public void UpdateTriangulation(IEnumerable<Triangle> triangulation)
            {
                if (triangulation == default)
                {
                    throw new ArgumentNullException(nameof(triangulation));
                }

                _lookup = lorsaTra.Basis.Filter.Util.VolumeObjectFilterUIUtilities.GetEdgeLookup(triangulation);

                (List<(Edge, Triangle)> freeEdges, List<(Edge, List<Triangle>)> complexEdges) =
                    lorsaTra.Basis.Filter.Util.VolumeObjectFilterUIUtilities.GetEdgeFaults(_lookup);
                HashSet<Edge> freeEdgeSet = freeEdges.Select(f => f.Item1).ToHashSet(Edge.TwoWayEquality);
                HashSet<Edge> complexEdgeSet = complexEdges.Select(c => c.Item1).ToHashSet(Edge.TwoWayEquality);

                _freeEdges.Clear();
                _freeEdges.UnionWith(freeEdgeSet);
                _complexEdges.Clear();
                _complexEdges.UnionWith(complexEdgeSet);
                _defaultEdges.Clear();
                _defaultEdges.UnionWith(_lookup.Select(g => g.Key));
                _defaultEdges.ExceptWith(_freeEdges);
                _defaultEdges.ExceptWith(_complexEdges);

                _defaultIndicator.SetEdges(_defaultEdges);
                _freeIndicator.SetEdges(_freeEdges);
                _complexIndicator.SetEdges(_complexEdges);
            }

            /// <summary>
            /// The Get methods return copies with the same comparer, so callers can change them
            /// freely.
            /// </summary>
            public HashSet<Edge> GetDefaultEdges()
            {
                return _defaultEdges.ToHashSet(_defaultEdges.Comparer);
            }

            public HashSet<Edge> GetFreeEdges()
            {
                return _freeEdges.ToHashSet(_freeEdges.Comparer);
            }

            public HashSet<Edge> GetComplexEdges()
            {
                return _complexEdges.ToHashSet(_complexEdges.Comparer);
            }

            public bool ContainsFreeEdge(IEdge edge)
            {
                return _freeEdges.Contains(edge);
            }

            public bool ContainsComplexEdge(IEdge edge)
            {
                return _complexEdges.Contains(edge);
            }

            public bool ContainsDefaultEdge(IEdge edge)
            {
                return _defaultEdges.Contains(edge);
            }

            public bool ContainsEdge(IEdge edge)
            {
                return ContainsDefaultEdge(edge) || ContainsFreeEdge(edge) || ContainsComplexEdge(edge);
            }

            /// <summary>
            /// Deep clones of the triangles using e; ILookup gives an empty sequence for an unknown
            /// edge.
            /// </summary>
            public IEnumerable<Triangle> LookupEdge(Edge e)
            {
                return _lookup[e].Select(t => t.DeepCloneGARVOTOR());
            }
        }

        /// <summary>
        /// Draws, for every valid triangle, a line from its Center along the normalized normal,
        /// height × Scale long, 0.5 at scale 1 for EditableItem.
        /// </summary>
        public sealed class NormalsIndicator : BaseChangingTriangulation, garvotor_interface_drawable,
            IUpdateableTriangulation
        {
            private readonly List<(Point3D, Point3D)> _normals;
            private readonly Color _col;
            private readonly double _height;
            private IReadOnlyList<Triangle> _source;

            public NormalsIndicator(IEnumerable<Triangle> triangles, Color col, double height, double initialScale) :
                base(initialScale)
            {
                _height = height;
                _col = col;
                _normals = new List<(Point3D, Point3D)>();
                UpdateTriangulation(triangles);
            }

            public override bool Initialized => true;

            public bool drawObject(localDisplayList GL)
            {
                if (!Enabled)
                {
                    return true;
                }

                GL.AddEdgeCollection3D(_normals, _col, 1 * Scale);
                return true;
            }

            /// <summary>
            /// Invalid triangles are skipped and left out of _source too; the valid ones are kept
            /// so a rescale can recompute the lines. The method ends by enabling the indicator, so
            /// any update shows it even after Disable, and on the first enable Enable's
            /// OnScaleIndicator call runs this method once more over _source.
            /// </summary>
            public void UpdateTriangulation(IEnumerable<Triangle> triangles)
            {
                List<Triangle> copy = new List<Triangle>();
                _normals.Clear();
                foreach (Triangle t in triangles)
                {
                    if (!t.CheckIsValid()) continue;
                    {
                        copy.Add(t);
                        Point center = t.Center;
                        Point endNormal = center + t.NormalVector.Normalize() * _height * Scale;
                        _normals.Add((center.ToMediaPoint(), endNormal.ToMediaPoint()));
                    }
                }

                _source = copy.AsReadOnly();
                RaiseTriangulationChanged();
                Enable();
            }

            protected override void OnScaleIndicator(double scale, double prevScale)
            {
                if (!Enabled || !Initialized)
                {
                    return;
                }

                UpdateTriangulation(_source);
            }
        }

        /// <summary>
        /// Single arrow between two stored points, with a head at the end or at both ends.
        /// </summary>
        public sealed class ArrowIndicator : BaseChangingTriangulation, garvotor_interface_drawable
        {
            private readonly Point _startpoint;
            private readonly Point _endPoint;
            private readonly bool _topMost;
            private readonly bool _biDrectional;
            private Color _col;
            private bool _initialized;

            public ArrowIndicator(Color col, double initialScale, bool topMost = true, bool biDirectional = default) :
                base(initialScale)
            {
                _startpoint = new Point();
                _endPoint = new Point();

                _col = col;
                _initialized = false;
                _topMost = topMost;
                _biDrectional = biDirectional;
            }

            public override bool Initialized => _initialized;

            /// <summary>
            /// Coordinates are copied into the indicator's own points; equal start and end are
            /// stored but neither mark the indicator initialized nor raise an event.
            /// </summary>
            public void SetPoints(Point start, Point end)
            {
                _startpoint.SetCoord(start);
                _endPoint.SetCoord(end);
                if (Point.ExactPointEquality.Equals(start, end))
                {
                    return;
                }

                _initialized = true;
                RaiseTriangulationChanged();
            }

            public void SetPoints(IEdge edge)
            {
                SetPoints(edge.StartPoint, edge.EndPoint);
            }

            public void SetColor(Color col)
            {
                _col = col;
                RaiseTriangulationChanged();
            }

            /// <summary>
            /// Resets only the initialized flag; points and colour remain.
            /// </summary>
            public void Clear()
            {
                _initialized = false;
            }

            public bool drawObject(localDisplayList GL)
            {
                if (!Enabled || !Initialized)
                {
                    return true;
                }

                GL.AddEdgeCollection3D((_startpoint.ToMediaPoint(), _endPoint.ToMediaPoint()).Yield(), _col,
                    1 * Scale,
                    groupSpace: new TopMostGroupSpace(_topMost),
                    arrowTip: _biDrectional ? ArrowTips.HeadAndTail : ArrowTips.Head);
                return true;
            }

            /// <summary>
            /// Reapplies the stored points to raise TriangulationChanged; the width follows Scale
            /// at draw time.
            /// </summary>
            protected override void OnScaleIndicator(double scale, double prevScale)
            {
                if (!Enabled || !_initialized)
                {
                    return;
                }

                SetPoints(_startpoint, _endPoint);
            }
        }

        /// <summary>
        /// Composite indicator holding solid triangulations with their colours and child drawables;
        /// it starts enabled and keeps the children's enabled state, scale and change events in
        /// step with its own.
        /// </summary>
        public sealed class Drawable : BaseChangingTriangulation, garvotor_interface_drawable
        {
            private readonly List<(TriangulationContainer, Color)> _triangulations;
            private readonly List<garvotor_interface_drawable> _drawables;

            public Drawable(double initialScale) : base(initialScale)
            {
                // Both lists must exist before Enable, since the Enable override walks _drawables.
                _triangulations = new List<(TriangulationContainer, Color)>();
                _drawables = new List<garvotor_interface_drawable>();
                Enable();
            }

            public Drawable(IEnumerable<Triangle> triangles, Color col, double initialScale) : this(initialScale)
            {
                AddTriangles(triangles, col);
            }

            public Drawable(TriangulationContainer triangulation, Color col, double initialScale) : this(initialScale)
            {
                AddTriangulation(triangulation, col);
            }

            public Drawable(garvotor_interface_drawable drawable, double initialScale) : this(initialScale)
            {
                AddDrawable(drawable);
            }

            public override bool Initialized => true;

            /// <summary>
            /// The container is stored by reference, not copied.
            /// </summary>
            public void AddTriangulation(TriangulationContainer container, Color col)
            {
                if (container == default)
                {
                    throw new ArgumentNullException(nameof(container));
                }

                _triangulations.Add((container, col));

                RaiseTriangulationChanged();
            }

            /// <summary>
            /// Wraps the triangles into a new container owned by this drawable.
            /// </summary>
            public void AddTriangles(IEnumerable<Triangle> triangles, Color col)
            {
                if (triangles == default)
                {
                    throw new ArgumentNullException(nameof(triangles));
                }

                TriangulationContainer tri = new TriangulationContainer();
                tri.ApplyData(triangles);
                _triangulations.Add((tri, col));

                RaiseTriangulationChanged();
            }

            /// <summary>
            /// The child is switched to this drawable's enabled state before its change events are
            /// forwarded.
            /// </summary>
            public void AddDrawable(garvotor_interface_drawable drawable)
            {
                if (drawable == null)
                {
                    throw new ArgumentNullException(nameof(drawable));
                }

                _drawables.Add(drawable);
                if (drawable is IChangingTriangulation c)
                {
                    if (Enabled)
                    {
                        c.Enable();
                    }
                    else
                    {
                        c.Disable();
                    }

                    c.TriangulationChanged += RaiseTriangulationChanged;
                }

                RaiseTriangulationChanged();
            }

            /// <summary>
            /// Null or unknown drawables return false; known ones are unhooked before removal, and
            /// their enabled state is left as it is.
            /// </summary>
            public bool RemoveDrawable(garvotor_interface_drawable drawable)
            {
                if (drawable == null)
                {
                    return false;
                }

                int index = _drawables.IndexOf(drawable);
                if (index == -1)
                {
                    return false;
                }

                if (drawable is IChangingTriangulation c)
                {
                    c.TriangulationChanged -= RaiseTriangulationChanged;
                }

                _drawables.RemoveAt(index);
                RaiseTriangulationChanged();
                return true;
            }

            /// <summary>
            /// Unhooks every changing child before forgetting it.
            /// </summary>
            public void Clear()
            {
                foreach (IChangingTriangulation changing in _drawables.OfType<IChangingTriangulation>())
                {
                    changing.TriangulationChanged -= RaiseTriangulationChanged;
                }

                _drawables.Clear();
                _triangulations.Clear();
                RaiseTriangulationChanged();
            }

            public bool drawObject(localDisplayList GL)
            {
                if (!Enabled)
                {
                    return true;
                }

                // Opacity comes from the colour's alpha: 255 is opaque and 128 gives 128 / 255 ≈
                // 0.50.
                foreach ((TriangulationContainer container, Color col) in _triangulations)
                {
                    GL.AddColorDef3D(col);
                    GL.AddTriangulationContainer3DOnly3D(container, false,
                        col.A / (double)byte.MaxValue, this);
                }

                foreach (garvotor_interface_drawable t in _drawables)
                {
                    _ = t.drawObject(GL);
                }

                return true;
            }

            /// <summary>
            /// Runs even while disabled, forwarding the scale to every scalable child.
            /// </summary>
            protected override void OnScaleIndicator(double scale, double prevScale)
            {
                foreach (IScalableMesh c in _drawables.OfType<IScalableMesh>())
                {
                    c.ScaleMesh(scale);
                }

                RaiseTriangulationChanged();
            }

            public override void Enable()
            {
                base.Enable();
                foreach (IChangingTriangulation c in _drawables.OfType<IChangingTriangulation>())
                {
                    c.Enable();
                }
            }

            public override void Disable()
            {
                base.Disable();
                foreach (IChangingTriangulation c in _drawables.OfType<IChangingTriangulation>())
                {
                    c.Disable();
                }
            }
        }

        /// <summary>
        /// Plain set of triangles drawn as one solid with an optional material and override colour,
        /// connected to a caller-given object for picking; it does not react to scale.
        /// </summary>
        public class SimpleDrawable : BaseChangingTriangulation, garvotor_interface_drawable
        {
            private readonly HashSet<Triangle> _triangles;
            private readonly object _connectedObject;

            public SimpleDrawable(object connectedObject = default) : base(1)
            {
                // Adding a triangle equal under this comparer to one already held leaves the set
                // unchanged.
                _triangles = new HashSet<Triangle>(Triangle.OrderInvariantTriangleEquality);
                _connectedObject = connectedObject;
            }

            public SimpleDrawable(IEnumerable<Triangle> triangles, object connectedObject = default) : this(connectedObject)
            {
                AddTriangles(triangles);
            }

            public ObreDex.GARVOTORMaterial Material { get; set; }
            public Color OverrideColor { get; set; }

            /// <summary>
            /// True while at least one triangle is held; drawObject also skips the empty case.
            /// </summary>
            public override bool Initialized => _triangles.Count > 0;

            public void AddTriangles(IEnumerable<Triangle> triangles)
            {
                _triangles.UnionWith(triangles);
                RaiseTriangulationChanged();
            }

            public void RemoveTriangles(IEnumerable<Triangle> triangles)
            {
                _triangles.ExceptWith(triangles);
                RaiseTriangulationChanged();
            }


            protected override void OnScaleIndicator(double scale, double prevScale)
            {
            }

            public bool drawObject(localDisplayList GL)
            {
                if (_triangles.Count == 0)
                {
                    return true;
                }
                TriangulationContainer tri = new TriangulationContainer();
                tri.GetStandardSolidgroup().AddTriangles(_triangles);

                // NoneMaterial is the fallback when no Material is set.
                _ = tri.drawObjectOnly3D(GL, _connectedObject, Material ?? ObreDex.StyleManagement.NoneMaterial, OverrideColor);

                return true;
            }
        }

        #endregion
    }
}
