/*
 * Lets the user reassign the quantity surface types of a volume's triangulation and pick its
 * linear representation in a triangulation editor, then writes both back after a yes/no question.
 * AssignQtyParams builds two editor modes over the volume's extended container. QtyAreaPainter
 * keeps one QtyPartition of triangles per quantity type and moves triangles between them by clicks
 * with optional flood fill. QtyLengthRepresentationPicker builds a polyline on the mesh, either
 * point by point or by A* path search over edge graphs in which break edges get their own cost
 * factor. Each mode has a nested Options class shown in the property grid, whose setters raise
 * events the mode uses to recolor or recompute. The container's groups and length representation
 * change only after the editor form returns and the user answers Yes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using solvino;
using solvino.drareTra;
using solvino.zalroRia;
using lorlaZa;
using caltaBex;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using drareTra;
using lorsaTra.Common;
using lorsaTra.Common.TriangulationEditor;
using gardeZo.Interactive;
using static alveRo.Control3D;
using torvaRel;
using System.Windows.Input;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;
using fenreNo;

namespace lorsaTra.Basis.Filter.Util
{
    public static partial class VolumeObjectAssignQty
    {
        /// <summary>
        /// Stellt eine UI breit, um mithilfe von <see cref="TriangulationEditor"/> die verschiedenen
        /// Flächenarten eines <see cref="VolumeObject3D"/> neu zu rechnen.
        /// </summary>
        /// <param name="volume">Volume, dessen <see cref="Triangle"/> neu berechnet werden.</param>
        /// <param name="owner">Oberfläche für <see cref="MessageBox"/>.</param>
        public static void AssignQtyParams(VolumeObject3D volume, IWin32Window owner)
        {
            var container = volume.AssureExtendedTriangulation();
            // The volume's container is cast to TriangulationContainerExtended, and the cast
            // throws if it is another type; this object is what both modes read and what is
            // written back at the end.
            var editContainerC = volume._Container;
            var editContainer = (TriangulationContainerExtended)editContainerC;
            List<valtenia.VectorGeometry.Point> ILOperationLine;

            // Without a stored length representation the picker starts from an empty line;
            // otherwise the stored polyline points are wrapped in new Point objects for the
            // editor.
            if (!editContainer.HasLengthRepresentation)
                ILOperationLine = new List<valtenia.VectorGeometry.Point>();
            else
                ILOperationLine = (editContainer.LengthRepresentation.PL.Select(p => new valtenia.VectorGeometry.Point(p))).ToList();

            // Both modes share this editor; the painter gets the container so it can read and
            // later rewrite its groups, while the picker only gets its triangles and the start
            // line.
            var editor = new TriangulationEditor();

            var qtyPainter = new QtyAreaPainter(editor,editContainer);
            var lenPicker = new QtyLengthRepresentationPicker(editor, editContainer.EnumerateAllTriangles(), ILOperationLine);

            // The modes are registered in this order, so index 0 in WithPreSelectedMode selects
            // the area painter; the code after this chain runs only once ShowForm has returned.
            editor
                .WithoutDataAccess()
                .WithoutVisiblityToggles()
                .WithEditorModes(qtyPainter, lenPicker)
                .WithPreSelectedMode(0)
                .UpdateEditor()
                .ShowForm("Einmessung", owner, true);

            // Any answer but Yes leaves the container's groups and length representation untouched
            // and drops what was painted or picked.
            var result = garvotorMessageBox.ShowMessage("Flächentypen übernehmen?", owner);
            if (result != DialogResult.Yes)
                return;

            // Groups are rewritten first, then the committed polyline of the picker is stored as
            // the length representation.
            qtyPainter.ApplyChanges();
            editContainer.SetLengthRepresentation(lenPicker.Points.ToGeoLine3D().PL);
        }

        private sealed partial class QtyAreaPainter : TriangulationEditor.BaseEditorMode
        {
            /// <summary>
            /// Chooses how far a click paints: Disabled paints only the hit triangle, Absolute
            /// grows over neighbours whose normal stays within tolerance of the clicked triangle,
            /// and Relative compares each neighbour with the triangle it was reached from, so the
            /// fill may drift across gently curved areas.
            /// </summary>
            private enum FloodFillModes
            {
                [Description("Aus")]
                Disabled,

                [Description("Absolut")]
                Absolute,

                [Description("Relativ")]
                Relative,
            }

            /// <summary>
            /// Property-grid settings of the area painter: Current is the target type for clicks,
            /// the flood settings feed GetJumpPredicate, and the two thresholds are passed to
            /// GetAutoQtyType for automatic coloring; AutoColorChanged and AngleThresholdChanged
            /// let the Automatic partition react.
            /// </summary>
            private sealed class Options : BaseOptions
            {
                /// <summary>
                /// <see cref="Current"/>
                /// </summary>
                [DisplayName("Flächentyp")]
                [Category("Auswahl")]
                public TriangleGroupQuantityTypes? Current { get; set; }

                /// <summary>
                /// <see cref="FloodFillMode"/>
                /// </summary>
                [DisplayName("Modus")]
                [Category("Floodfill")]
                public FloodFillModes FloodFillMode { get; set; }

                /// <summary>
                /// <see cref="AngleToleranceDeg"/>
                /// </summary>
                [DisplayName("Winkeltoleranz°")]
                [Category("Floodfill")]
                public double AngleToleranceDeg { get; set; }

                public event Action<bool> AutoColorChanged;
                public event Action AngleThresholdChanged;

                private bool _autoColor;
                [DisplayName("Effektive Farbe zeichnen")]
                [Category("Gerechnete Flächen")]
                public bool AutoColor
                {
                    get => _autoColor;
                    set
                    {
                        // Assigning the same value returns early, so subscribers are only told
                        // about real changes.
                        if (_autoColor == value)
                            return;

                        _autoColor = value;
                        AutoColorChanged?.Invoke(value);
                    }
                }

                private double _angleTopToShell;

                [DisplayName("Winkel° Oben zu Seite")]
                [Category("Gerechnete Flächen")]
                public double AngleTopToShell
                {
                    get => _angleTopToShell;
                    set
                    {
                        // Equal values return early; a value above the current shell-to-bottom
                        // threshold throws, so top-to-shell never exceeds shell-to-bottom after a
                        // successful set, while equal thresholds are allowed.
                        if (value == _angleTopToShell)
                            return;

                        if (value > _angleShellToBottom)
                            throw new Exception("Oben->Seite muss kleiner sein als Seite->Boden.");

                        _angleTopToShell = value;
                        AngleThresholdChanged?.Invoke();
                    }
                }

                private double _angleShellToBottom;

                [DisplayName("Winkel° Seite zu Boden")]
                [Category("Gerechnete Flächen")]
                public double AngleShellToBottom
                {
                    get => _angleShellToBottom;
                    set
                    {
                        if (value == _angleShellToBottom)
                            return;

                        // Mirror of the top check: a value below the current top-to-shell angle
                        // throws. With the defaults 45 and 135, setting this to 40 fails, while 45
                        // is accepted.
                        if (value < _angleTopToShell)
                            throw new Exception("Seite->Boden muss größer sein als Oben->Seite.");

                        _angleShellToBottom = value;
                        AngleThresholdChanged?.Invoke();
                    }
                }

                /// <summary>
                /// Combo box editor for Current, filled in the constructor and handed to the grid
                /// by CustomRecordCellEdit.
                /// </summary>
                private readonly RepositoryItemComboBox _groupTypeEdit;

                public Options()
                {
                    // Backing fields are set directly, so the constructor skips the order checks
                    // and raises no events; defaults are 45° top-to-shell, 135° shell-to-bottom,
                    // 15° flood tolerance and relative flood fill.
                    _angleShellToBottom = 135;
                    _angleTopToShell = 45;
                    _autoColor = false;
                    AngleToleranceDeg = 15;
                    FloodFillMode = FloodFillModes.Relative;
                    _groupTypeEdit = new RepositoryItemComboBox
                    {
                        AllowNullInput = DevExpress.Utils.DefaultBoolean.True,
                        TextEditStyle = TextEditStyles.DisableTextEditor,
                    };
                    // The list offers every quantity type except None; the items are enum values,
                    // so the selected value reaches Current as a TriangleGroupQuantityTypes.
                    _groupTypeEdit.Items.AddRange(Enum
                        .GetValues(typeof(TriangleGroupQuantityTypes))
                        .Cast<TriangleGroupQuantityTypes>()
                        .Except(TriangleGroupQuantityTypes.None)
                        .ToArray());
                    // Both display handlers show an item's Description attribute and "Keine" for
                    // null, once for the edit box and once for the drop-down items.
                    _groupTypeEdit.CustomDisplayText += (s, e) => e.DisplayText = e.Value == null ? "Keine" : ((Enum)e.Value).GetAttribute<DescriptionAttribute>().Description;
                    _groupTypeEdit.CustomItemDisplayText += (object s, CustomItemDisplayTextEventArgs e) => e.DisplayText = e.Value == null ? "Keine" :
                            ((Enum)e.Value).GetAttribute<DescriptionAttribute>().Description;
                }

                public override void CustomRecordCellEdit(GetCustomRowCellEditEventArgs e)
                {
                    // Only the Current row gets the combo box; other rows keep the editor the grid
                    // picks.
                    if (e.Row.Properties.FieldName == nameof(Current))
                        e.RepositoryItem = _groupTypeEdit;
                }

                public override void ValidatingEditor(string fieldName, BaseContainerValidateEditorEventArgs e, PropertyGridControl propertyGrid)
                {
                    // A null or non-enum value fails validation, so an empty selection is not
                    // accepted for Current.
                    if (fieldName == nameof(Current)) //Aktuell gewählte Gruppe
                        e.Valid = e.Value is TriangleGroupQuantityTypes;
                }

                public Predicate<(Triangle prev, Triangle curr, Triangle n)> GetJumpPredicate()
                {
                    // Returns null for Disabled; GetTriangles stops after the seed in that mode
                    // and never calls the predicate, so the null is not invoked. An unknown enum
                    // value throws.
                    switch (FloodFillMode)
                    {
                        case FloodFillModes.Disabled:
                        return null;

                        case FloodFillModes.Absolute:
                        return AbsolutePredicate;

                        case FloodFillModes.Relative:
                        return RelativePredicate;

                        default:
                        throw new InvalidOperationException();
                    }
                }

                /// <summary>
                /// Compares the neighbour n with prev, which GetTriangles fills with the flood's
                /// seed, so every painted triangle stays within AngleToleranceDeg of the clicked
                /// one. Triangles with a zero normal never pass. Example: the 15° default is
                /// compared as about 0.2618 rad, so a neighbour 20° off the seed ends the fill
                /// there.
                /// </summary>
                private bool AbsolutePredicate((Triangle prev, Triangle curr, Triangle n) t)
                {
                    var v1 = t.prev.NormalVector;
                    var v2 = t.n.NormalVector;

                    if (v1.Norm == 0 || v2.Norm == 0)
                        return false;

                    return Vector3d.Angle(v1, v2) <= Angle.FromDEG(AngleToleranceDeg).RAD;
                }

                /// <summary>
                /// Compares n with curr, the triangle the neighbour was reached from. A chain of
                /// faces each turning 10° keeps passing with the 15° default, while in absolute
                /// mode the second face, 20° from the seed, would already be rejected.
                /// </summary>
                private bool RelativePredicate((Triangle prev, Triangle curr, Triangle n) t)
                {
                    var v1 = t.curr.NormalVector;
                    var v2 = t.n.NormalVector;

                    if (v1.Norm == 0 || v2.Norm == 0)
                        return false;

                    return Vector3d.Angle(v1, v2) <= Angle.FromDEG(AngleToleranceDeg).RAD;
                }
            }

            /// <summary>
            /// Triangle set holding one quantity type while the editor is open. It is drawable,
            /// writes its type's color into each triangle it holds, and notifies the editor through
            /// RaiseTriangulationChanged after each change; the set comparer decides which
            /// triangles count as the same for adding and removing.
            /// </summary>
            private sealed class QtyPartition : BaseTriangulationEditor.BaseChangingTriangulation, garvotor_interface_drawable
            {
                private readonly HashSet<Triangle> _triangles;
                private readonly Options _options;
                private bool _autoColor;

                public QtyPartition(Options options, double initialScale, TriangleGroupQuantityTypes type, IEnumerable<Triangle> triangles, bool autoColor = false) : base(initialScale)
                {
                    _options = options;
                    QuantityType = type;
                    // Only the Automatic partition follows option changes: its AutoColor mirrors
                    // the option, and a threshold change recolors its triangles and asks for a
                    // redraw. Other partitions keep one fixed color.
                    if (type == TriangleGroupQuantityTypes.Automatic)
                    {
                        options.AutoColorChanged += val => AutoColor = val;
                        options.AngleThresholdChanged += () =>
                        {
                            RefreshColors();
                            RaiseTriangulationChanged();
                        };
                    }

                    // The triangles' own Color property is overwritten here, and drawObject later
                    // groups by it.
                    _triangles = triangles.ToHashSet(Triangle.OrderInvariantTriangleEquality);
                    _triangles.ForEach(t => t.Color = GetColor(t));
                }

                public int TriangleCount => _triangles.Count;

                public TriangleGroupQuantityTypes QuantityType { get; }

                /// <summary>
                /// A partition without triangles reports itself as not initialized.
                /// </summary>
                public override bool Initialized => _triangles.Count > 0;

                public bool AutoColor
                {
                    get => _autoColor;
                    set
                    {
                        // Ignored for every type but Automatic, the only partition whose colors
                        // can differ per triangle.
                        if (QuantityType != TriangleGroupQuantityTypes.Automatic)
                            return;

                        if (_autoColor == value)
                            return;

                        _autoColor = value;
                        RaiseTriangulationChanged();
                        RefreshColors();
                    }
                }

                //Für Triangle.GetAutoQtyType 
                public void RefreshColors()
                {
                    // Runs GetColor on each triangle again, which for automatic coloring
                    // reclassifies it with the current thresholds.
                    _triangles.ForEach(t => t.Color = GetColor(t));
                }

                /// <inheritdoc />
                public bool drawObject(localDisplayList GL)
                {
                    // Draws one temporary container per distinct color, since drawObjectOnly3D
                    // takes a single color; an auto-colored partition thus draws one batch per
                    // derived type.
                    foreach (var group in _triangles.GroupBy(t => t.Color))
                    {
                        var container = new TriangulationContainer();
                        container.GetStandardSolidgroup().AddTriangles(group);
                        container.drawObjectOnly3D(GL, this, ObreDex.StyleManagement.NoneMaterial, group.Key);
                    }
                    return true;
                }

                /// <summary>
                /// Fixed color per type; a type without a case, such as None, is gray.
                /// </summary>
                public static Color GetColor(TriangleGroupQuantityTypes type)
                {
                    switch (type)
                    {
                        case TriangleGroupQuantityTypes.SideOuter:
                        return Color.Red;

                        case TriangleGroupQuantityTypes.Top:
                        return Color.Blue;

                        case TriangleGroupQuantityTypes.Bottom:
                        return Color.Green;

                        case TriangleGroupQuantityTypes.SideFront:
                        return Color.Yellow;

                        case TriangleGroupQuantityTypes.SideInner:
                        return Color.Cyan;

                        case TriangleGroupQuantityTypes.Automatic:
                        return Color.Violet;

                        default:
                        return Color.Gray;
                    }
                }

                /// <summary>
                /// With AutoColor on, an Automatic triangle gets the color of the type
                /// GetAutoQtyType derives from it and the two thresholds; otherwise the partition's
                /// own type color is used.
                /// </summary>
                private Color GetColor(Triangle t)
                {
                    if (QuantityType == TriangleGroupQuantityTypes.Automatic && AutoColor)
                        return GetColor(t.GetAutoQtyType(_options.AngleTopToShell, _options.AngleShellToBottom));
                    else
                        return GetColor(QuantityType);
                }

                public void AddTriangles(IEnumerable<Triangle> triangles)
                {
                    // Same rule as GetColor(Triangle), with the fixed color looked up once.
                    // Triangles are recolored even if the set already holds them, and one change
                    // event is raised per call, not per triangle.
                    if (QuantityType == TriangleGroupQuantityTypes.Automatic && AutoColor)
                    {                       
                        foreach (var t in triangles)
                        {
                            t.Color = GetColor(t);
                            _ = _triangles.Add(t);
                        }
                    }
                    else
                    {
                        var color = GetColor(QuantityType);
                        foreach (var t in triangles)
                        {
                            t.Color = color;
                            _ = _triangles.Add(t);
                        }                        
                    }
                    RaiseTriangulationChanged();
                }

                public void RemoveTriangles(IEnumerable<Triangle> triangles)
                {
                    // Removal uses the set's comparer and ignores triangles not held; removed
                    // triangles keep their color until another partition recolors them.
                    _triangles.ExceptWith(triangles);
                    RaiseTriangulationChanged();
                }

                /// <summary>
                /// Left empty, so a scale change needs no reaction here.
                /// </summary>
                protected override void OnScaleIndicator(double scale, double prevScale)
                {
                }

                public void Clear()
                {
                    _triangles.Clear();
                    RaiseTriangulationChanged();
                }

                /// <summary>
                /// Hands all triangles to other, which recolors them, then empties this one. Moving
                /// into itself is rejected because the Clear after adding would empty the
                /// partition.
                /// </summary>
                public void MoveTriangles(QtyPartition other)
                {
                    if (other == null)
                        throw new ArgumentNullException(nameof(other));

                    if (this == other)
                        throw new ArgumentException();

                    other.AddTriangles(_triangles);
                    Clear();
                }

                public TriangleGroup ToGroup()
                {
                    // The stored group is named by the type's Description, except Automatic which
                    // gets a fixed name, and keeps the type as its QuantityType.
                    var g = new TriangleGroup
                    {
                        Name = QuantityType != TriangleGroupQuantityTypes.Automatic ? QuantityType.GetAttribute<DescriptionAttribute>().Description : "Automatisch",
                        QuantityType = QuantityType
                    };
                    g.AddTriangles(_triangles);
                    return g;
                }
            }

            /// <summary>
            /// _snap holds all container points for GetTriangle, _edgeLookup maps each edge to the
            /// triangles on it and drives the flood fill, and _qtyTriangulations has one partition
            /// per quantity type except None.
            /// </summary>
            private readonly BaseTriangulationEditor.LazySnapping _snap;
            private readonly Options _options;
            private readonly IReadOnlyDictionary<TriangleGroupQuantityTypes, QtyPartition> _qtyTriangulations;
            private readonly TriangulationContainer _container;
            private readonly ILookup<IEdge, Triangle> _edgeLookup;

            public QtyAreaPainter(TriangulationEditor editor, TriangulationContainer container) : base(editor)
            {
                _container = container;
                // Shell-to-bottom first, so the stored thresholds pass the setters' order checks.
                _options = new Options
                {
                    AngleShellToBottom = container.AngleThresholdShellToBottom,
                    AngleTopToShell = container.AngleThresholdTopToShell,
                };
                // The triangle list is taken once and feeds both the snapping points and the edge
                // lookup.
                var triangles = container.EnumerateAllTriangles().AsReadOnly();
                // Hit triangles snap onto the container's own points, so they match the
                // partitions' triangles and the edge lookup.
                _snap = new BaseTriangulationEditor.LazySnapping(BaseTriangulationEditor.SNAPPING_DISTANCE);
                _snap.Initialize(container);
                triangles.SelectMany(t => t.Points).ForEach(p => _ = _snap.Add(p));
                // An edge shared by two triangles keys both of them, so the flood steps from a
                // triangle to its neighbours across shared edges; a border edge keys only one.
                _edgeLookup = triangles.ToEdgeLookup(Edge.TwoWayEquality);
                // One partition per type except None, filled from the stored groups as "Zurücksetzen" does.
                _qtyTriangulations = Enum.GetValues(typeof(TriangleGroupQuantityTypes))
                    .Cast<TriangleGroupQuantityTypes>()
                    .Except(TriangleGroupQuantityTypes.None)
                    .ToDictionary(type => type, type => new QtyPartition(_options, editor.UI3DScale, type, container.GetTrianglesByQtyType(type, false)));
            }

            public override TriangulationEditor.IEditorModeOptions EditorOptions => _options;
            /// <summary>
            /// Each access builds new buttons with fresh click handlers.
            /// </summary>
            public override IReadOnlyList<Control> AdditionalControls => CreateControls();

            /// <summary>
            /// Each entry pairs a partition with its label; the dictionary indexer throws if one of
            /// these types has no partition.
            /// </summary>
            public override IReadOnlyList<(garvotor_interface_drawable Item, string DisplayName)> DisplayItems => new (garvotor_interface_drawable drawable, string name)[]
            {
                (_qtyTriangulations[TriangleGroupQuantityTypes.Automatic],"Gerechnete Flächen"),
                (_qtyTriangulations[TriangleGroupQuantityTypes.SideOuter],"Wand"),
                (_qtyTriangulations[TriangleGroupQuantityTypes.Top],"Plane"),
                (_qtyTriangulations[TriangleGroupQuantityTypes.Bottom],"Sohle"),
                (_qtyTriangulations[TriangleGroupQuantityTypes.SideFront],"Anschnitt"),
                (_qtyTriangulations[TriangleGroupQuantityTypes.SideInner],"Gegensohle")
            };

            public override string ToolTip => "Flächenart neu berechnen";

            public override string ImageKey => null;

            public override TriangulationEditor.ModeCategories EditorCategory => TriangulationEditor.ModeCategories.Edit;

            public override DevExpress.Utils.Svg.SvgImage AdditionalImage => garvotor_Imagemanagement.Management._Instance.GetDxSvgImage("arrow.ico");

            private IReadOnlyList<Control> CreateControls()
            {
                var autoBtn = new SimpleButton
                {
                    Text = "Automatisch"
                };
                autoBtn.Click += AutoBtn_Click;
                var resetBtn = new SimpleButton
                {
                    Text = "Zurücksetzen"
                };
                resetBtn.Click += ResetBtn_Click;
                return new SimpleButton[] { autoBtn, resetBtn };
            }

            /// <summary>
            /// Throws away all painting: each partition is emptied and refilled from the
            /// container's stored groups, which also recolors the triangles.
            /// </summary>
            private void ResetBtn_Click(object sender, EventArgs e)
            {
                foreach (var kv in _qtyTriangulations)
                {
                    kv.Value.Clear();
                    kv.Value.AddTriangles(_container.GetTrianglesByQtyType(kv.Key, false));
                }
            }

            /// <summary>
            /// Moves every triangle from the fixed-type partitions into Automatic, so if nothing
            /// else is painted, ApplyChanges stores the whole surface as one automatic group.
            /// </summary>
            private void AutoBtn_Click(object sender, EventArgs e)
            {
                var auto = _qtyTriangulations[TriangleGroupQuantityTypes.Automatic];

                //Automatisch einsortieren
                foreach (var o in _qtyTriangulations.Where(kv => kv.Key != TriangleGroupQuantityTypes.Automatic))
                    o.Value.MoveTriangles(auto);
            }

            /// <summary>
            /// Clicks take effect at once, so there is no pending state to discard.
            /// </summary>
            public override void Abort()
            {
            }

            public override Func<object, bool> GetFilter()
            {
                // Accepts an object only when it is one of the partitions; MouseDown reads the
                // hit's ConnectedObject as a QtyPartition.
                return o => _qtyTriangulations.Values.Any(v => v == o);
            }

            /// <summary>
            /// Lazily yields the seed, then in flood modes walks breadth-first over shared edges: a
            /// neighbour that the predicate accepts, given the seed, the current triangle and
            /// itself, is yielded, marked visited and queued.
            /// </summary>
            private IEnumerable<Triangle> GetTriangles(Triangle seed,
                Predicate<(Triangle prev, Triangle curr, Triangle n)> jumpPredicate)
            {
                yield return seed;

                // Disabled ends right after the seed.
                switch (_options.FloodFillMode)
                {
                    case FloodFillModes.Disabled:
                    yield break;

                    default:
                    {
                        var queue = new Queue<Triangle>();
                        var visited = new HashSet<Triangle>(Triangle.OrderInvariantTriangleEquality);
                        queue.Enqueue(seed);

                        while (queue.Count > 0)
                        {
                            var current = queue.Dequeue();

                            foreach (var edge in current.Edges)
                            {
                                // Neighbours come from the edge lookup over all container
                                // triangles, so the walk crosses into triangles of any partition;
                                // already visited ones are dropped before the predicate runs.
                                var neigbours = _edgeLookup[edge]
                                    .Except(visited, visited.Comparer)
                                    .Where(n => jumpPredicate((seed, current, n)));

                                foreach (var n in neigbours)
                                {
                                    yield return n;
                                    // Marking and queueing happen only as the caller consumes the
                                    // sequence, one triangle at a time.
                                    _ = visited.Add(n);
                                    queue.Enqueue(n);
                                }
                            }
                        }
                        break;
                    }
                }
            }

            public override TriangulationEditor.IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit,
                System.Windows.Input.MouseEventArgs args)
            {
                var hovered = GetTriangle(rayHit, _snap);
                var current = rayHit.ConnectedObject as QtyPartition;

                // Without a chosen type the click only shows a hint and changes nothing.
                if (_options.Current == null)
                {
                    _ = garvotorMessageBox.ShowMessage("Flächentyp muss zuerst im Eigenschaften-Grid bestimmt werden", "Modus inaktiv", default(IconTypes), _editor);
                    return default;
                }

                // The flood result leaves the clicked partition and joins the one for Current,
                // each with one change event; as both are sets, a repeated triangle in the result
                // does no harm, and clicking into the same type only recolors. No undo entry is
                // returned.
                var dest = _qtyTriangulations[_options.Current.Value];

                var paint = GetTriangles(hovered, _options.GetJumpPredicate()).AsReadOnly();
                current.RemoveTriangles(paint);
                dest.AddTriangles(paint);

                return default;
            }

            public override string ToString()
            {
                return "Flächenarten berechnen";
            }

            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
            }

            /// <summary>
            /// Replaces all groups of the container: each partition that holds triangles becomes
            /// one group, empty partitions are skipped, and the edited angle thresholds are stored
            /// on the container.
            /// </summary>
            public void ApplyChanges()
            {
                //Alte Gruppen löschen
                _container.Groups.Clear();

                //Neue Gruppen hinzufügen
                foreach (var kv in _qtyTriangulations.Values)
                {
                    if (kv.TriangleCount == 0)
                        continue;

                    _container.Groups.AddTriangleGroup(kv.ToGroup());
                }

                //Parameter
                _container.AngleThresholdTopToShell = _options.AngleTopToShell;
                _container.AngleThresholdShellToBottom = _options.AngleShellToBottom;
            }
        }

        /// <summary>
        /// Editor mode that builds the length representation polyline on the mesh. Clicks either
        /// add points directly or, with path finding, compute an A* path over mesh edges into a
        /// pending green line, which is committed into the black set line on the next click or
        /// Return; break edges change the cost of paths along them by SignificantEdgeMultiplier.
        /// </summary>
        private sealed class QtyLengthRepresentationPicker : TriangulationEditor.BaseEditorMode
        {
            /// <summary>
            /// _graphs are edge graphs built from the mesh edges, _graphLookup finds the graph and
            /// node for an exact node point, and _snapping snaps picked points onto those node
            /// points.
            /// </summary>
            private readonly IReadOnlyList<EdgeGraph> _graphs;
            private readonly LineOffsetTriangulator.PointSnappingTree _snapping;
            private readonly Dictionary<valtenia.VectorGeometry.Point, (EdgeGraph graph, EdgeGraph.EdgeNode node)> _graphLookup;
            private readonly ILookup<IEdge, Triangle> _triangleLookup;
            /// <summary>
            /// _significantEdges is rebuilt whenever the options change; _borderEdges is fixed at
            /// construction.
            /// </summary>
            private readonly HashSet<Edge> _significantEdges;
            private readonly HashSet<Edge> _borderEdges;
            private readonly BaseTriangulationEditor.PolyLineIndicator _setLineIndicator;
            private readonly BaseTriangulationEditor.PolyLineIndicator _currentLineIndicator;
            private readonly BaseTriangulationEditor.SimpleDrawable _mesh;
            private readonly BaseTriangulationEditor.EdgeCollectionIndicator _significantEdgesIndicator;
            private readonly BaseTriangulationEditor.PointIndicator _currentCursorIndicator;
            /// <summary>
            /// _meshKey tags the mesh drawable, and GetFilter accepts only that key.
            /// </summary>
            private readonly object _meshKey;
            private readonly Options _options;
            private readonly HashSet<Triangle> _originalTriangles;
            private readonly IReadOnlyList<valtenia.VectorGeometry.Point> _originalLine;

            public QtyLengthRepresentationPicker(TriangulationEditor editor, IEnumerable<Triangle> triangles, IReadOnlyList<valtenia.VectorGeometry.Point> line) : base(editor)
            {
                _originalLine = line.AsReadOnly();
                _originalTriangles = triangles.ToHashSet(Triangle.ExactTriangleEquality);
                _options = new Options();
                // Option changes feed back: edge-parameter changes rebuild the break edges,
                // path-option changes recompute the pending path.
                _options.SignificantEdgeParamsChanged += v => RefreshSignificantEdges(v.threshold, v.minVert, v.maxVert);
                _options.PathFindingChanged += PathFindingChanged;
                _currentCursorIndicator = new BaseTriangulationEditor.PointIndicator(Color.Black,
                    editor.UI3DScale, 5f, true, false);
                _triangleLookup = _originalTriangles.ToEdgeLookup(Edge.TwoWayEquality);
                // An edge bordered by exactly one triangle lies on the mesh border.
                var borderEdges = _triangleLookup.Where(g => g.Count() == 1)
                    .Select(g => new Edge(g.Key.StartPoint, g.Key.EndPoint));
                _borderEdges = borderEdges.ToHashSet(Edge.TwoWayEquality); //Nach original Kanten, sodass EdgeEquality stimmt
                _significantEdges = new HashSet<Edge>(Edge.TwoWayEquality);
                _significantEdgesIndicator = new BaseTriangulationEditor.EdgeCollectionIndicator(Color.Orange,
                    editor.UI3DScale, 1.5, false, false, true);
                // Initial computation, since the event only fires on later changes.
                RefreshSignificantEdges(_options.SignificantEdgeThresholdDeg, _options.SignificantEdgeMinVerticalityDeg, _options.SignificantEdgeMaxVerticalityDeg);
                // Distinct mesh edges are split into graphs by ToGraphs; _graphs[0] must exist, so
                // the mode needs a mesh with at least one edge.
                _graphs = _originalTriangles.SelectMany(t => t.Edges).Distinct().ToGraphs();
                _snapping = new LineOffsetTriangulator.PointSnappingTree(1, _graphs[0].Root.Point);
                _graphLookup = new Dictionary<valtenia.VectorGeometry.Point, (EdgeGraph graph, EdgeGraph.EdgeNode node)>(valtenia.VectorGeometry.Point.ExactPointEquality);

                // Every node of every graph becomes snappable and findable; Dictionary.Add throws
                // if one point occurs as a node twice under exact equality, so graphs must not
                // share points.
                foreach (var graph in _graphs)
                {
                    foreach (var n in graph.Root.Traverse())
                    {
                        _ = _snapping.Add(n.Point);
                        _graphLookup.Add(n.Point, (graph, n));
                    }
                }

                _meshKey = new object();
                // The mesh is drawn pale green under the lines and is the only hit target.
                _mesh = new BaseTriangulationEditor.SimpleDrawable(_originalTriangles, _meshKey)
                {
                    OverrideColor = Color.PaleGreen
                };
                // The black set line is the committed polyline; the slightly wider green line
                // holds the pending path.
                _setLineIndicator = new BaseTriangulationEditor.PolyLineIndicator(Color.Black,
                    editor.UI3DScale, 1, false, true, false);
                _setLineIndicator.Enable();
                _currentLineIndicator = new BaseTriangulationEditor.PolyLineIndicator(Color.ForestGreen,
                    editor.UI3DScale, 1.35, false, true, false);
                _currentLineIndicator.Enable();
                // Starts with the stored line, if there is one.
                InitializePoly();
            }

            /// <summary>
            /// Only the committed line; a pending path that was never flushed is not part of what
            /// AssignQtyParams stores.
            /// </summary>
            public IReadOnlyList<valtenia.VectorGeometry.Point> Points => _setLineIndicator.Points;

            public override IReadOnlyList<(garvotor_interface_drawable Item, string DisplayName)> DisplayItems => new (garvotor_interface_drawable drawable, string name)[]
            {
                (_currentCursorIndicator,"Aktuelle Cursorposition"),
                (_setLineIndicator,"Linearrepräsentation"),
                (_currentLineIndicator,"Aktuelle Linie"),
                (_significantEdgesIndicator,"Bruchkanten"),
                (_mesh,"Netz"),
            };

            public override string ToolTip => "Linearrepräsentation bestimmen";

            public override string ImageKey => "";

            public override TriangulationEditor.ModeCategories EditorCategory => TriangulationEditor.ModeCategories.Edit;

            public override TriangulationEditor.IEditorModeOptions EditorOptions => _options;

            public override IReadOnlyList<Control> AdditionalControls => CreateControls().AsReadOnly();

            public override DevExpress.Utils.Svg.SvgImage AdditionalImage => garvotor_Imagemanagement.Management._Instance.GetDxSvgImage("sketch_64.ico");

            /// <summary>
            /// Recomputes the pending path between its first and last point with the new costs; it
            /// needs at least two points, and the undo returned by UpdatePath is not used.
            /// </summary>
            private void PathFindingChanged()
            {
                if (_currentLineIndicator.PointCount < 2)
                    return;
                var s = _currentLineIndicator.First;
                var e = _currentLineIndicator.Last;
                var rek = UpdatePath(s, e);
                _editor.RedrawTriangulation();
            }

            /// <summary>
            /// Rebuilds the break edges. Only edges shared by exactly two triangles are tested,
            /// border edges are added unconditionally when enabled, and then only edges in
            /// connected groups of at least three nodes are kept, so a lone edge with just two end
            /// points is dropped.
            /// </summary>
            private void RefreshSignificantEdges(double threshold, double minVert, double maxVert)
            {
                var edges = new HashSet<Edge>(_significantEdges.Comparer);

                foreach (var g in _triangleLookup
                    .Where(g => g.Count() == 2))
                {
                    var first = g.First();
                    var secon = g.Skip(1).First();

                    var v1 = first.NormalVector;
                    var v2 = secon.NormalVector;

                    if (v1.Norm == 0 || v2.Norm == 0)
                        continue;

                    // Edges whose two face normals differ by less than the threshold are not
                    // breaks; with the 25° default a fold of 30° qualifies and one of 20° does
                    // not.
                    if (Vector3d.Angle(v1, v2) < Angle.FromDEG(_options.SignificantEdgeThresholdDeg).RAD)
                        continue;

                    // Verticality is the angle between the edge direction and up, in degrees: 0 is
                    // straight up, 90 horizontal, 180 straight down. Example: (0,0,0) to (1,0,1)
                    // gives 45°; with min 0 and max 180 every edge passes.
                    var vertical = Angle.FromRAD(Vector3d.Up.Angle(new Vector3d(g.Key.StartPoint, g.Key.EndPoint))).DEG;
                    if (vertical < minVert || vertical > maxVert)
                        continue;

                    //Kante ist nicht signifikant, wenn Bedingung nicht zutrifft
                    _ = edges.Add(new Edge(g.Key.StartPoint, g.Key.EndPoint));
                }

                //Ränder aufnehmen
                if (_options.IncludeBorderAsSignificant)
                {
                    edges.UnionWith(_borderEdges);
                }

                _significantEdges.Clear();
                // Border edges take part in the graph building, so a border edge can join
                // neighbouring breaks into a group of three or more nodes.
                _significantEdges.UnionWith(edges.ToGraphs().Where(g => g.Root.Traverse().AtLeast(3)).SelectMany(g => g.Root.GetAllEdges()));

                _significantEdgesIndicator.Clear();
                _significantEdgesIndicator.AddEdges(_significantEdges);
                // The indicator is hidden when no edge qualifies.
                _significantEdgesIndicator.Enabled = _significantEdges.Count > 0;
            }

            /// <summary>
            /// Yields fresh buttons on each call; the reset button is disabled when no line was
            /// stored.
            /// </summary>
            private IEnumerable<Control> CreateControls()
            {
                var undoBtn = new SimpleButton
                {
                    Text = "Letzte Linie löschen"
                };
                // Empties both the pending and the committed line; no undo entry is pushed.
                undoBtn.Click += (x, y) => Options_ClearClick();

                var clearBtn = new SimpleButton
                {
                    Text = "Zurücksetzen",
                    Enabled = _originalLine.Count > 0
                };
                // Restores the stored line and drops the pending one.
                clearBtn.Click += (x, y) => Options_ResetClick();

                var simplBtn = new SimpleButton
                {
                    Text = "Glätten"
                };
                simplBtn.Click += SimplifyBtn_Click;


                var exportBtn = new SimpleButton
                {
                    Text = "Linie exportieren"
                };
                exportBtn.Click += ExportCurrentToLineSource_Click;


                yield return undoBtn;
                yield return clearBtn;
                yield return simplBtn;
                yield return exportBtn;
            }

            /// <summary>
            /// Adds the committed line to the project's line source as a new named line, in a group
            /// found or created by name; when a popup returns no result, "Linien" and "Linie" are
            /// used.
            /// </summary>
            private void ExportCurrentToLineSource_Click(object sender, EventArgs e)
            {
                var current = _setLineIndicator.Points;
                if (current.Count == 0)
                    return;

                //Eingaben
                var linegroup = ReusablePopup.TryGetResult("Export Linienquelle", "Linienquelle", out string t1)
                    ? t1 : "Linien";

                var name = ReusablePopup.TryGetResult("Export Linienquelle", "Name", out string t2)
                    ? t2 : "Linie";

                var group = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(linegroup);
                group.LineList.Add(new CommonDataNamedLine
                {
                    Name = name,
                    VertexList = current.Select(p => new CommonDataLineVertex(p)).ToList()
                });

                // After the add, the group's drawing, the line group UI and the project nodes are
                // refreshed.
                group.GetDrawDataBuffer().Redraw();

                caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
                CommonDataLineTool.UpdateProjectDataNodes();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            }

            /// <summary>
            /// Needs at least two points and a distance from the popup. The result keeps at least
            /// two points: if the simplifier returns fewer, the first and last original points are
            /// used. No undo entry is made.
            /// </summary>
            private void SimplifyBtn_Click(object sender, EventArgs e)
            {
                var current = _setLineIndicator.Points;
                if (current.Count < 2)
                    return;

                if (!ReusablePopup.TryGetResult("Linie glätten", "Maximale Distanz", double.Parse, out double dist, MaskType.Numeric))
                    return;

                var simplified = LineOffsetTriangulator.PolySimplifier.SimplifyPoints(current, dist).ToPointSequence().ToList();
                if (simplified.Count < 2)
                    simplified = new List<valtenia.VectorGeometry.Point> { current.First(), current.Last() };

                _setLineIndicator.SetPoints(simplified);
            }

            private void InitializePoly()
            {
                if (_originalLine.Count == 0)
                    return;

                foreach (var p in _originalLine)
                    _setLineIndicator.AddPoint(p);
            }

            private void Options_ResetClick()
            {
                // Both lines are cleared before reloading, so the stored line is not appended to
                // what was there.
                _setLineIndicator.Clear();
                _currentLineIndicator.Clear();
                InitializePoly();
            }

            private void Options_ClearClick()
            {
                _currentLineIndicator.Clear();
                _setLineIndicator.Clear();
            }

            /// <summary>
            /// Only the pending path is dropped; committed points stay.
            /// </summary>
            public override void Abort()
            {
                _currentLineIndicator.Clear();
            }

            public override Func<object, bool> GetFilter()
            {
                return o => _meshKey == o;
            }

            /// <summary>
            /// Edge cost for A*. Significance is checked on the unscaled copies, since the set
            /// holds real coordinates, and only then is Z scaled by ZPenalty; DeepCopy keeps the
            /// scaling off the graph's own points. Example: (0,0,0) to (3,0,0.8) with ZPenalty 5
            /// gives length sqrt(9+16) = 5, and 1.5 with the 0.3 multiplier on a break edge.
            /// </summary>
            public double JumpDistance(EdgeGraph.EdgeNode a, EdgeGraph.EdgeNode b)
            {
                var weightEdge = new Edge(a.Point.DeepCopy(), b.Point.DeepCopy());
                var isSignificant = _significantEdges.Contains(weightEdge);
                weightEdge.StartPoint.Z *= _options.ZPenalty;
                weightEdge.EndPoint.Z *= _options.ZPenalty;
                var length = weightEdge.Length;

                if (!isSignificant)
                    return length;

                return length * _options.SignificantEdgeMultiplier;
            }

            /// <summary>
            /// Straight 3D distance to the target, without the Z scaling or the break multiplier
            /// used by JumpDistance.
            /// </summary>
            public double HeuristicDistance(EdgeGraph.EdgeNode a, EdgeGraph.EdgeNode pathDestination)
            {
                var length = a.Point.DistanceTo(pathDestination.Point);

                return length;
            }

            /// <summary>
            /// One action sets the committed line back to old, the other appends the added points
            /// again.
            /// </summary>
            private TriangulationEditor.IUndoRedo GetUndoRedo(IReadOnlyList<valtenia.VectorGeometry.Point> old, IReadOnlyList<valtenia.VectorGeometry.Point> added)
            {
                return new TriangulationEditor.RelayUndoRedo(() => _setLineIndicator.SetPoints(old),
                    () => _setLineIndicator.AddPoints(added), "Wegfindung");
            }

            private TriangulationEditor.IUndoRedo AddPolyPoint(valtenia.VectorGeometry.Point added)
            {
                return AddPolyPoints(new[] { added });
            }

            /// <summary>
            /// The undo record is built before the points are added, so it refers to the line as it
            /// was before.
            /// </summary>
            private TriangulationEditor.IUndoRedo AddPolyPoints(IReadOnlyList<valtenia.VectorGeometry.Point> added)
            {
                var rek = GetUndoRedo(_setLineIndicator.Points, PointExtensions.Clone(added));
                _setLineIndicator.AddPoints(added);
                return rek;
            }

            /// <summary>
            /// Computes a path between two exact node points into the pending line only and returns
            /// no undo; the undo comes when FlushCurrentLine commits it. If either point is no
            /// graph node, a message is shown and the pending line stays as it was.
            /// </summary>
            private TriangulationEditor.IUndoRedo UpdatePath(valtenia.VectorGeometry.Point from, valtenia.VectorGeometry.Point to)
            {
                if (!_graphLookup.TryGetValue(from, out var snapFrom) || !_graphLookup.TryGetValue(to, out var snapTo))
                {
                    _ = garvotorMessageBox.ShowMessage("Ankerpunkte liegen nicht snappbar im Netz", "Wegfindung inaktiv", _editor);
                    return default;
                }

                // Ends in different graphs: the first search runs in the start graph toward the
                // target node and its last node becomes the meeting point; the second runs in the
                // target's graph from the target to that node and is reversed, so the joined line
                // runs from start to target.
                if (snapFrom.graph != snapTo.graph)
                {
                    var pathA = snapFrom.graph.AStarNodes(snapFrom.node, snapTo.node, JumpDistance, HeuristicDistance);
                    var end = pathA.path.Last();
                    var pathB = snapTo.graph.AStar(snapTo.node, end, JumpDistance, HeuristicDistance);
                    var pathSummed = pathA.path.Select(n => n.Point).Concat(pathB.path.Reverse()).AsReadOnly();

                    _currentLineIndicator.SetPoints(pathSummed);
                    return default;
                }

                // Both ends lie in one graph, so a single search suffices.
                var path = snapFrom.graph.AStar(snapFrom.node, snapTo.node, JumpDistance, HeuristicDistance);

                _currentLineIndicator.SetPoints(path.path);
                return default;
            }

            public override TriangulationEditor.IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, System.Windows.Input.MouseEventArgs args)
            {
                // Each click first commits the pending path and pushes that undo on the editor;
                // the value this method returns is a separate undo entry.
                _editor.PushUndo(FlushCurrentLine());

                var last = _setLineIndicator.Points.LastOrDefault();
                var hover = PickPoint(rayHit, Control.ModifierKeys);

                // Direct mode, or the first point of the line: the picked point is added as is,
                // with the modifier keys choosing how it is picked.
                if (!_options.UsePathFinding || last == null)
                {
                    return AddPolyPoint(hover);
                }
                else
                {
                    // Path mode: the hit and the last committed point are snapped to graph nodes
                    // and the path between them becomes the pending line. Example: click one adds
                    // A, click two shows A to B, click three commits A to B and shows B to C.
                    var start = PickPoint(rayHit, PointPick.OnPoint);
                    var startSc = _snapping.Snap(start);
                    var lastSc = _snapping.Snap(last);

                    _editor.RedrawTriangulation();
                    return UpdatePath(lastSc, startSc);
                }
            }

            /// <summary>
            /// Appends the pending line to the committed one with an undo entry and empties it;
            /// with nothing pending no entry is returned.
            /// </summary>
            private TriangulationEditor.IUndoRedo FlushCurrentLine()
            {
                if (_currentLineIndicator.PointCount == 0)
                    return default;
                var rek = AddPolyPoints(_currentLineIndicator.Points);
                _currentLineIndicator.Clear();
                return rek;
            }

            public override TriangulationEditor.IUndoRedo ProcessKeyDown(Key key)
            {
                // Return commits the pending path without starting a new one.
                if (key == Key.Return)
                {
                    return FlushCurrentLine();
                }

                return base.ProcessKeyDown(key);
            }

            public override string ToString()
            {
                return "Linearrepräsentation aus Gelände picken";
            }

            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                // Without a hit the cursor marker and both previews are hidden; with a hit the
                // preview segment follows the cursor on the pending line while it has points,
                // otherwise on the committed line.
                if (rayHit == null)
                {
                    _currentCursorIndicator.Disable();
                    _currentLineIndicator.SetPreviewPoint(null);
                    _setLineIndicator.SetPreviewPoint(null);
                    return;
                }

                var cursor = PickPoint(rayHit, Control.ModifierKeys);
                _currentCursorIndicator.Update(cursor);
                _currentCursorIndicator.Enable();

                if (_currentLineIndicator.PointCount > 0)
                    _currentLineIndicator.SetPreviewPoint(cursor);
                else
                    _setLineIndicator.SetPreviewPoint(cursor);
            }

            /// <summary>
            /// Property-grid settings of the picker. Each setter ignores an equal value; the angle
            /// setters clamp to 0 to 180 and raise SignificantEdgeParamsChanged before
            /// PathFindingChanged, so break edges are rebuilt before the path is recomputed with
            /// them.
            /// </summary>
            private sealed class Options : BaseOptions
            {
                private readonly RepositoryItemSpinEdit _spinEditDecimal;
                private readonly RepositoryItemSpinEdit _spinEditFull;

                private const string CAT_PATHFINDING = "Wegfindung";
                /// <summary>
                /// Defaults go through the setters while the events have no subscribers yet, so
                /// nothing is recomputed: path finding on, 25° break angle, cost factor 0.3, border
                /// counted as breaks, Z scaled by 5, verticality 0 to 180.
                /// </summary>
                public Options()
                {
                    UsePathFinding = true;
                    SignificantEdgeThresholdDeg = 25.0;
                    SignificantEdgeMultiplier = 0.3;
                    IncludeBorderAsSignificant = true;
                    ZPenalty = 5;
                    SignificantEdgeMinVerticalityDeg = 0;
                    SignificantEdgeMaxVerticalityDeg = 180;
                    // Spin editors stepping by 0.1 for the cost factor and by 1 for angles and Z
                    // scaling.
                    _spinEditDecimal = new RepositoryItemSpinEdit()
                    {
                        Increment = 0.1M
                    };
                    _spinEditFull = new RepositoryItemSpinEdit()
                    {
                        Increment = 1M
                    };
                }

                /// <summary>
                /// <see cref="UsePathFinding"/>
                /// </summary>
                [DisplayName("Aktiv")]
                [Category(CAT_PATHFINDING)]
                public bool UsePathFinding { get; set; }

                /// <summary>
                /// <see cref="SignificantEdgeMultiplier"/>
                /// </summary>
                [DisplayName("Bruchkanten Kostenfaktor")]
                [Category(CAT_PATHFINDING)]
                public double SignificantEdgeMultiplier { get => _significantEdgeMultiplier; set
                    {
                        // Only path costs depend on this factor, so only PathFindingChanged is
                        // raised.
                        if (value == _significantEdgeMultiplier)
                            return;
                        _significantEdgeMultiplier = value;
                        PathFindingChanged?.Invoke();
                    }
                }

                private double _significantEdgeMultiplier;

                /// <summary>
                /// <see cref="ZPenalty"/>
                /// </summary>
                [DisplayName("Gerechnete Überhöhung")]
                [Category(CAT_PATHFINDING)]
                public double ZPenalty
                {
                    get => _zPenalty;
                    set
                    {
                        // Z scaling only enters JumpDistance, so only the path is recomputed.
                        if (value == _zPenalty)
                            return;
                        _zPenalty = value;
                        PathFindingChanged?.Invoke();
                    }
                }

                private double _zPenalty;

                /// <summary>
                /// <see cref="IncludeBorderAsSignificant"/>
                /// </summary>
                [Category(CAT_PATHFINDING)]
                [DisplayName("Randkanten als Bruchkanten")]
                public bool IncludeBorderAsSignificant
                {
                    get => _includeBorderAsSignificant;
                    set
                    {
                        if (value == _includeBorderAsSignificant)
                            return;
                        // Border edges change the break set first, then the path.
                        _includeBorderAsSignificant = value;
                        RaiseSignificantEdgeParamsChanged();
                        PathFindingChanged?.Invoke();
                    }
                }

                private bool _includeBorderAsSignificant;

                /// <summary>
                /// <see cref="SignificantEdgeThresholdDeg"/>
                /// </summary>
                [Category(CAT_PATHFINDING)]
                [DisplayName("Min. Winkel° Bruchkante")]
                public double SignificantEdgeThresholdDeg
                {
                    get => _significantEdgeThresholdDeg;
                    set
                    {
                        // The equality check runs on the value before clamping; 200 is stored as
                        // 180 and -5 as 0.
                        if (value == _significantEdgeThresholdDeg)
                            return;
                        value = Math.Min(value, 180);
                        value = Math.Max(value, 0);
                        _significantEdgeThresholdDeg = value;
                        RaiseSignificantEdgeParamsChanged();
                        PathFindingChanged?.Invoke();
                    }
                }

                private double _significantEdgeThresholdDeg;

                /// <summary>
                /// Carries the three stored, clamped values, which the picker passes to
                /// RefreshSignificantEdges.
                /// </summary>
                public event Action<(double threshold, double minVert, double maxVert)> SignificantEdgeParamsChanged;
                public event Action PathFindingChanged;

                /// <summary>
                /// <see cref="SignificantEdgeMinVerticalityDeg"/>
                /// </summary>
                [DisplayName("Bruchkante min. Neigung°")]
                [Category(CAT_PATHFINDING)]
                public double SignificantEdgeMinVerticalityDeg
                {
                    get => _significantEdgeMinVerticalityDeg;
                    set
                    {
                        if (value == _significantEdgeMinVerticalityDeg)
                            return;
                        value = Math.Min(value, 180);
                        value = Math.Max(value, 0);
                        _significantEdgeMinVerticalityDeg = value;
                        RaiseSignificantEdgeParamsChanged();
                        PathFindingChanged?.Invoke();
                    }
                }

                private double _significantEdgeMinVerticalityDeg;

                /// <summary>
                /// <see cref="SignificantEdgeMaxVerticalityDeg"/>
                /// </summary>
                [DisplayName("Bruchkante max. Neigung°")]
                [Category(CAT_PATHFINDING)]
                public double SignificantEdgeMaxVerticalityDeg
                {
                    get => _significantEdgeMaxVerticalityDeg;
                    set
                    {
                        if (value == _significantEdgeMaxVerticalityDeg)
                            return;
                        value = Math.Min(value, 180);
                        value = Math.Max(value, 0);
                        _significantEdgeMaxVerticalityDeg = value;
                        RaiseSignificantEdgeParamsChanged();
                        PathFindingChanged?.Invoke();
                    }
                }

                private double _significantEdgeMaxVerticalityDeg;

                public override void CustomRecordCellEdit(GetCustomRowCellEditEventArgs e)
                {
                    // Field names are matched as strings, so they must stay equal to the property
                    // names; unlisted fields fall back to the base editor.
                    switch (e.Row.Properties.FieldName)
                    {
                        case "SignificantEdgeMultiplier":
                        e.RepositoryItem = _spinEditDecimal;
                        break;

                        case "ZPenalty":
                        case "SignificantEdgeMinVerticalityDeg":
                        case "SignificantEdgeMaxVerticalityDeg":
                        case "SignificantEdgeThresholdDeg":
                        e.RepositoryItem = _spinEditFull;
                        break;

                        default:
                        base.CustomRecordCellEdit(e);
                        break;
                    }
                }

                public override bool IsImmediatePost(string fieldName)
                {
                    // These five numeric fields are posted immediately; other fields keep the
                    // grid's default handling.
                    return fieldName == "SignificantEdgeMultiplier" ||
                        fieldName == "ZPenalty" ||
                        fieldName == "SignificantEdgeMinVerticalityDeg" ||
                        fieldName == "SignificantEdgeMaxVerticalityDeg" ||
                        fieldName == "SignificantEdgeThresholdDeg";
                }

                private void RaiseSignificantEdgeParamsChanged()
                {
                    SignificantEdgeParamsChanged?.Invoke((_significantEdgeThresholdDeg, _significantEdgeMinVerticalityDeg, _significantEdgeMaxVerticalityDeg));
                }
            }
        }
    }
}
