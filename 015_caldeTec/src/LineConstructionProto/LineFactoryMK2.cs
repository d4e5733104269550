/*
 * Drives interactive line construction and the controls that feed it. CreateLine loops once per
 * segment, asking the currently active construction options to place vertices on the shared _line
 * until they stop or ConstructionCancelled fires, then raises LineCreated for a non-empty result.
 * Each segment gets a fresh ConstructVerticesEventArgs that is bound to ConstructionSkipped and
 * RedrawRequested only while that segment is built. The nested types supply the options side: a
 * button that wraps an options object and shows selection through its back color, relay options
 * that turn plain delegates into height, construction or pre-transform options, and a three-click
 * construction that replaces picked points with arc support vertices taken from a circumcircle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using DevExpress.XtraEditors;

using valtenia.VectorGeometry;
using GeometrieManager;
using torvaRel;
using zendaZa.ixderen.LineDataFunctions;
using zendaZa.Interactive;
using drareTra;
using solvino.drareTra;
using gardeZo.Interactive;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.Extensions.Generic;
using static lorlaZa.graphicInteractiveContext;

using geo = valtenia.VectorGeometry;
using garvotor = torvaRel;
using System.Windows.Forms;
using zendaZa.Interactive.Options;

namespace LineConstructionProto {
    public partial class LineFactory : XtraUserControl, ILineCreationToolModuleConnection, ILineCreationToolPointProvider, ILineFactory, ILineFactoryEvents{
        #region Logic

        /// <summary>
        /// Defines the current state for the Line creation command.
        /// </summary>
        private bool CreateLine() {
            // Captured by the onCancelled closure, so a cancel raised while ConstructPoints is
            // running is visible here once it returns.
            bool cancelled = false;

            // Init TreePart
            InitializeNewLine();

            // One picker is shared by every segment of this line rather than created per
            // iteration.
            var picker = new ElementPicker(_graphicDataSource);

            // create context and callbacks for construction

            Action onCancelled = () => { cancelled = true; };
            // Subscribed before the loop and removed after it, so a cancel arriving once this run
            // has finished no longer changes this closure.
            ConstructionCancelled += onCancelled;

            // construct

            torvaRel.CommonDataNamedLine line;
            IConstructionOptions constructionOptions;

            // Each pass builds one segment; the loop ends only through the break below.
            while (true) {
                // Re-read on every pass, so a different construction mode selected between
                // segments takes effect for the next one.
                constructionOptions = GetActiveOptions<IConstructionOptions>(ControlCategories.Construction);

                // A new args object per segment; its SkipCurrent and Redraw handlers are attached
                // just around ConstructPoints so stale segments never receive skip or redraw
                // requests.
                var constructVertice = new ConstructVerticesEventArgs(this, constructionOptions, _line, picker);

                ConstructionSkipped += constructVertice.SkipCurrent;

                RedrawRequested += constructVertice.Redraw;

                // A disposed control is treated the same as an explicit cancel.
                cancelled |= IsDisposed;

                // The next segment is built if the options reported success or the segment was
                // skipped; cancelled is read after ConstructPoints returns, so a cancel during
                // construction stops the loop.
                var nextSegment = (constructionOptions.ConstructPoints(constructVertice) || constructVertice.IsSkipped) && !cancelled;

                // Handlers are detached in reverse order of attachment before any cleanup runs.
                RedrawRequested -= constructVertice.Redraw;

                ConstructionSkipped -= constructVertice.SkipCurrent;

                // Remove Elements where start and end point are the same
                for (int i = _line.VertexList.Count - 2; i >= 0; i--) {
                    // Walking backwards keeps unvisited indices stable when RemoveAt shifts the
                    // list; for A,B,B,C the pass at index 1 removes the first B, leaving A,B,C.
                    // Lists with fewer than two vertices skip the loop entirely.
                    if (_line.VertexList[i].EqualsExact(_line.VertexList[i + 1])) {
                        _line.VertexList.RemoveAt(i);
                    }
                }

                // Every option control is reset after each segment, but OnSegmentConstructed
                // (which may switch to a fallback control) only runs when the segment was not
                // skipped.
                foreach (var control in OptionControls) {
                    control.Reset();

                    if (!constructVertice.IsSkipped) {
                        control.OnSegmentConstructed();
                    }
                }

                if (!nextSegment) {
                    break;
                }
            }

            // cleanup

            ConstructionCancelled -= onCancelled;

            // finalize/cleanup

            line = _line;

            // The factory releases the line before the result is checked, so the next CreateLine
            // starts from a fresh InitializeNewLine.
            _line = null;

            if (cancelled) {
                // A cancelled run drops the point links of whatever was built and never raises
                // LineCreated.
                line?.RemoveAllPointLinks();

                return false;
            }

            // A line that ended up with no vertices is not reported to listeners.
            if (line.GetVertexCount() > 0) {
                LineCreated?.Invoke(this, new LineCreatedEventArgs(line));
            }

            // True only for a non-cancelled run that produced at least one vertex.
            return (line.GetVertexCount() > 0);
        }

        /// <summary>
        /// Pre-transform handler that forces the new point onto an axis-parallel step from the last
        /// vertex of _line. The count check guards against an empty line, since Last would
        /// otherwise throw.
        /// </summary>
        private void OnTransformOutput(TransformVertexPositionEventArgs args) {
            if (args.Current.VertexList.Count == 0) {
                return;
            }

            var last = _line.VertexList.Last();

            var point = args.Transformed;

            // If the X delta is smaller, the last X is kept with the new Y, giving a vertical
            // step; otherwise the last Y is kept, giving a horizontal step.
            if (Delta(last.X, point.X) < Delta(last.Y, point.Y)) {
                args.Transformed = new GeoPoint(last.X, point.Y);
            } else {
                args.Transformed = new GeoPoint(point.X, last.Y);
            }
        }

        private void OnRequestConstruction(object x, EventArgs y) {
            // Ignores the request while a construction is already running, so CreateLine is never
            // re-entered.
            if (ConstructionActive) {
                return;
            }

            StartConstructionClick();
        }

        #endregion

        #region UI

        private void OnRequestConstructionCancel(object x, EventArgs y) {
            // Sets the cancelled flag of a running CreateLine through its subscribed closure; with
            // no run active nothing is subscribed.
            ConstructionCancelled?.Invoke();
        }

        #endregion

        #region Control code

        /// <summary>
        /// Any <see cref="TOptions"/> for the specific <see cref="LineFactoryButton{TOptions}"/>.
        /// </summary>
        /// <typeparam name="TOptions"></typeparam>
        public class LineFactoryButton<TOptions> : SimpleButton, ILineFactoryControl<TOptions> where TOptions : IOptions {
            /// <summary>
            /// Shared initialisation for all public constructors: a unique Name from a new Guid, a
            /// fixed square size locked by MinimumSize and MaximumSize, and the selection handler
            /// attached to SelectRequested.
            /// </summary>
            private LineFactoryButton(
                TOptions options,
                DefaultLineCreationControls buttonType,
                int size = 50,
                object tag = default,
                EventHandler onSelected = default,
                Keys? hotKey = default) {
                Options = options;
                Name = Guid.NewGuid().ToString();

                HotKey = hotKey;

                DefaultControlType = buttonType;
                Tag = tag;

                Size = new Size(size, size);

                MaximumSize = Size;
                MinimumSize = Size;

                Appearance.FontSizeDelta = -2;

                AutoWidthInLayoutControl = true;

                // onSelected is raised both by a click (through OnClick) and by programmatic
                // SelectControl calls.
                SelectRequested += onSelected;
            }

            // LayoutControlItem with straight text
            public LineFactoryButton(
                TOptions options,
                DefaultLineCreationControls buttonType,
                string text,
                int size = 50, 
                object tag = default,
                EventHandler onSelected = default,
                Keys? hotKey = default)
                : this(options, buttonType, size, tag, onSelected, hotKey) {

                // The same text is used as tooltip so it stays readable when trimmed with an
                // ellipsis below.
                this.Text = text;
                ToolTip = text;

                // Appearance that slims down the text
                Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            }

            #region Gdi Plus construction methods

            // LayoutControlItem with Image
            public LineFactoryButton(
                TOptions options,
                DefaultLineCreationControls buttonType,
                Image image,
                int size = 50,
                object tag = default,
                EventHandler onSelected = default,
                Keys? hotKey = default)
                : this(options, buttonType, size, tag, onSelected, hotKey) {

                // The bitmap is scaled to one pixel less than the button on each side.
                ImageOptions.Image = image.ResizeImage(size - 1, size - 1);
                ImageOptions.Location = ImageLocation.TopCenter;
            }

            #endregion

            #region Svg construction methods

            // LayoutControlItem with Image
            public LineFactoryButton(
                TOptions options,
                DefaultLineCreationControls buttonType,
                DevExpress.Utils.Svg.SvgImage svgImage,
                int size = 50,
                object tag = default,
                EventHandler onSelected = default,
                Keys? hotKey = default)
                : this(options, buttonType, size, tag, onSelected, hotKey) {

                ImageOptions.SvgImage = svgImage;
                // The SVG is rendered one pixel smaller than the square button, matching the
                // bitmap variant.
                ImageOptions.SvgImageSize = new Size(size - 1, size - 1);
                ImageOptions.Location = ImageLocation.TopCenter;
            }

            // LayoutControl with straight text and Image
            public LineFactoryButton(
                TOptions options,
                DefaultLineCreationControls buttonType,
                string text,
                DevExpress.Utils.Svg.SvgImage svgImage,
                int size = 50,
                object tag = default,
                EventHandler click = default,
                Keys? hotKey = default)
                : this(options, buttonType, svgImage, size, tag, click, hotKey) {

                // Chains to the SVG constructor, so image sizing is done there before the text is
                // set.
                this.Text = text;
                ToolTip = text;

                // Appearance that slims down the text
                Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            }

            // LayoutControl with straight text and Image
            public LineFactoryButton(
                TOptions options,
                DefaultLineCreationControls buttonType,
                string text,
                Image image,
                int size = 50,
                object tag = default,
                EventHandler onSelected = default,
                Keys? hotKey = default)
                : this(options, buttonType, image, size, tag, onSelected, hotKey) {

                // Chains to the bitmap constructor, which has already resized the image.
                this.Text = text;
                ToolTip = text;

                // Appearance that slims down the text
                Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            }

            #endregion
            #region Store/Restore color to keep these in sync
            // Store current Backcolor here so it can be restored later
            private Color? _storedBackColor = null;
            #endregion

            public event EventHandler SelectRequested;

            public TOptions Options { get; }
            public DefaultLineCreationControls DefaultControlType { get; }
            public System.Windows.Forms.Control Control => this;

            public Keys? HotKey { get; }
            /// <summary>
            /// Control selected automatically after a segment is built while this button is active;
            /// set through SetAutoFallback.
            /// </summary>
            public ILineFactoryControl AutoFallback { get; private set; }
            
            public bool Active { get; private set; }

            public void SelectControl() {
                SelectRequested?.Invoke(this, EventArgs.Empty);
            }

            protected override void OnClick(EventArgs e) {
                base.OnClick(e);

                SelectControl();
            }

            public LineFactoryButton<TOptions> AsEnabled(bool enabled) {
                Enabled = enabled;
                return this;
            }

            public void ControlSelected() {
                // The original color is captured only once, so selecting again does not overwrite
                // it with the highlight color.
                if(_storedBackColor is null)                {
                    _storedBackColor = Appearance.BackColor;
                }

                Active = true;

                // Highlight for the active control, a green blended with white.
                Appearance.BackColor =
                    Color.ForestGreen.Blend(
                        Color.White,
                        .25);
            }

            public void ControlUnselected() {
                Active = false;

                // Falls back to the default control back color when the button was never selected.
                Appearance.BackColor = _storedBackColor ?? Control.DefaultBackColor;
            }

            /// <summary>
            /// Forwards to the options, then, if this button is the active one, selects its
            /// fallback control so the next segment uses it.
            /// </summary>
            public void OnSegmentConstructed() {
                Options.OnSegmentConstructed();

                if (Active) {
                    AutoFallback?.SelectControl();
                }
            }

            public void Reset() => Options.Reset();

            public ILineFactoryControl<TOptions> Copy() {
                // The copy shares the same Options instance but gets no selection handler and no
                // hot key, since neither is passed on.
                var copy = new LineFactoryButton<TOptions>(Options, DefaultControlType, Size.Width, Tag);

                // Copies appearance and image settings, which may include the current highlight
                // color.
                copy.Appearance.Assign(Appearance);
                copy.ImageOptions.Assign(ImageOptions);

                copy.Text = Text;
                copy.ToolTip = ToolTip;

                copy.AutoWidthInLayoutControl = this.AutoWidthInLayoutControl;
                // Overwrites any copied highlight with the stored original color, so a copy of an
                // active button does not look selected.
                if (_storedBackColor is not null) {
                    copy.Appearance.BackColor = (Color)_storedBackColor;
                }

                return copy;
            }

            /// <summary>
            /// Always accepts the fallback, including null, and reports true.
            /// </summary>
            public bool SetAutoFallback(ILineFactoryControl fallback) {
                AutoFallback = fallback; 
                return true;
            }

            /// <summary>
            /// Explicit interface member exposing the control's Tag.
            /// </summary>
            object ILineFactoryControl.Tag => Tag;
        }

        /// <summary>
        /// Base for relayed events.
        /// </summary>
        public abstract class RelayOptionsBase : OptionsBase {
            /// <summary>
            /// Optional extra drawing; null when the parameterless constructor is used.
            /// </summary>
            private readonly Action<DrawTempGraphicsEventArgs> _draw;

            public RelayOptionsBase() {
                _draw = null;
            }

            protected RelayOptionsBase(Action<DrawTempGraphicsEventArgs> draw) {
                _draw = draw;
            }

            public bool DrawDefault { get; set; }

            /// <summary>
            /// Default drawing runs first when DrawDefault is set, then the relayed delegate draws
            /// on top.
            /// </summary>
            public override void DrawTemp(DrawTempGraphicsEventArgs args) {
                if (DrawDefault) {
                    DefaultDraw(args);
                }
                _draw?.Invoke(args);
            }
        }

        /// <summary>
        /// Height options whose work is done by caller-supplied delegates, each receiving this
        /// instance so it can call RaiseSubDraw.
        /// </summary>
        public sealed class RelayHeightOptions : RelayOptionsBase, IHeightOptions {
            private readonly Action<RelayHeightOptions, VertexHeightEventArgs> _relayArgs;
            private readonly Func<RelayHeightOptions, geo.Point, double?> _relayVertex;

            /// <summary>
            /// Without a draw delegate, and DrawDefault left at false, this instance draws no
            /// temporary graphics of its own.
            /// </summary>
            public RelayHeightOptions(
                Action<RelayHeightOptions, VertexHeightEventArgs> relay,
                Func<RelayHeightOptions, geo.Point, double?> relayVertex,
                bool requiresUserInteraction) {
                _relayArgs = relay;
                _relayVertex = relayVertex;
                RequiresUserInteraction = requiresUserInteraction;
            }

            public RelayHeightOptions(
                Action<RelayHeightOptions, VertexHeightEventArgs> relayArgs,
                Func<RelayHeightOptions, geo.Point, double?> relayVertex,
                Action<DrawTempGraphicsEventArgs> draw,
                bool requiresUserInteraction)
                : base(draw) {
                _relayArgs = relayArgs;
                _relayVertex = relayVertex;
                RequiresUserInteraction = requiresUserInteraction;
            }

            public event Action<DraggingData> SubDraw;

            public sealed override bool ShowGrid => false;

            public sealed override ControlCategories Category => ControlCategories.Height;

            public bool RequiresUserInteraction { get; }

            public void RaiseSubDraw(DraggingData draggingData) {
                SubDraw?.Invoke(draggingData);
            }

            /// <summary>
            /// Relays to the args-based delegate, which reports its result through the args.
            /// </summary>
            public void CalculateHeight(VertexHeightEventArgs args) {
                _relayArgs(this, args);
            }

            /// <summary>
            /// Relays to the per-point delegate, which may return null.
            /// </summary>
            public double? CalculateHeight(geo.Point point) {
                return _relayVertex(this, point);
            }
        }

        public sealed class RelayConstructionOptions : RelayOptionsBase, IConstructionOptions {
            private readonly Func<ConstructVerticesEventArgs, bool> _relay;

            /// <summary>
            /// With no draw delegate, default drawing is switched on so the construction still
            /// shows temporary graphics.
            /// </summary>
            public RelayConstructionOptions(Func<ConstructVerticesEventArgs, bool> relay) {
                _relay = relay;
                DrawDefault = true;
            }

            /// <summary>
            /// A custom draw delegate replaces the default drawing.
            /// </summary>
            public RelayConstructionOptions(
                Func<ConstructVerticesEventArgs, bool> relay,
                Action<DrawTempGraphicsEventArgs> draw)
                : base(draw) {
                _relay = relay;
                DrawDefault = false;
            }

            public sealed override bool ShowGrid => false;

            public sealed override ControlCategories Category => ControlCategories.Construction;

            public bool ConstructPoints(ConstructVerticesEventArgs args) {
                return _relay(args);
            }
        }

        public sealed class RelayTransformOptions : RelayOptionsBase, ITransformOptions {
            private readonly Action<TransformVertexPositionEventArgs> _relay;

            /// <summary>
            /// Neither constructor sets DrawDefault, so only the supplied draw delegate, if any, is
            /// drawn.
            /// </summary>
            public RelayTransformOptions(Action<TransformVertexPositionEventArgs> relay) {
                _relay = relay;
            }

            public RelayTransformOptions(
                Action<TransformVertexPositionEventArgs> relay,
                Action<DrawTempGraphicsEventArgs> draw)
                : base(draw) {
                _relay = relay;
            }

            public sealed override bool ShowGrid => false;

            public sealed override ControlCategories Category => ControlCategories.PreTransform;

            /// <summary>
            /// Called with args whose Transformed point the delegate may replace, as
            /// OnTransformOutput does.
            /// </summary>
            public void PreTransform(TransformVertexPositionEventArgs args) {
                _relay(args);
            }
        }

        /// <summary>
        /// Triangularise points.
        /// </summary>
        public sealed class Circ3ConstructionOptions : OptionsBase, IConstructionOptions {
            /// <summary>
            /// Length shown as a tooltip while non-null; ConstructPoints clears it at the start of
            /// each segment.
            /// </summary>
            private double? _currentLength;

            public sealed override ControlCategories Category => ControlCategories.Construction;

            public sealed override bool ShowGrid => false;

            /// <summary>
            /// Builds the vertex that marks the arc over one triangle edge. The circle center is
            /// reflected across the edge line; the vector from the reflection back to the center
            /// shows which side of the edge the center lies on, and an edge whose side sign differs
            /// from radiusFactor gets no vertex. Otherwise the point is placed at the angle halfway
            /// between the edge endpoints as seen from the center, on the far side of the center,
            /// at the edge's mid height, with the signed radius.
            /// </summary>
            torvaRel.CommonDataLineVertex GetEdgeSupportVertex(ILineVertexFactory vertexFactory,
                geo.Edge triangleEdge3D, geo.Circle circle, double radiusFactor) {
                geo.Edge triangleEdge = triangleEdge3D.As2D();

                geo.Line line = triangleEdge.ToLine();

                geo.Vector3d dvec = new geo.Vector3d(circle.Center.ReflectIn(line), circle.Center).As2D();

                if (Math.Sign(line.DirectionVector.SignedAngleUp(dvec)) != Math.Sign(radiusFactor)) {
                    return null;
                }

                geo.Vector3d start = new geo.Vector3d(circle.Center, triangleEdge.StartPoint).As2D().Normalize();
                geo.Vector3d end = new geo.Vector3d(circle.Center, triangleEdge.EndPoint).As2D().Normalize();

                double signedAngle = start.SignedAngleUp(end);

                geo.Vector3d middleDirection = start.RotateAroundNormal(signedAngle / 2.0, geo.Vector3d.Up);

                geo.Vector3d deltaVector = middleDirection * circle.Radius;

                geo.Point arcPosition = circle.Center - deltaVector;
                arcPosition.Z = triangleEdge3D.MidPoint.Z;

                return vertexFactory.CreateVertex(arcPosition, circle.Radius * radiusFactor);
            }

            public sealed override void DrawTemp(DrawTempGraphicsEventArgs args) {
                base.DrawTemp(args);

                if (_currentLength.HasValue) {
                    // Shows the current length with two decimals in metres.
                    args.AddTooltip(new InteractiveTooltip($@"Pfeillänge: {_currentLength.Value:0.00} m"));
                }
            }

            public bool ConstructPoints(ConstructVerticesEventArgs args) {
                _currentLength = null;

                // The first point is asked for only on an empty line; later segments continue from
                // the last existing vertex.
                var start = args.Current.VertexList.Count == 0 ?
                    args.AddNewVertex(
                        $@"{args.TranslationControlName} 1", default, true) :
                    args.Current.VertexList.Last();

                // A null from AddNewVertex ends the construction, since false stops the CreateLine
                // loop.
                if (start is null) {
                    return false;
                }

                // The preview draws a rubber-band line from the start to the pre-transformed
                // cursor position.
                var support = args.AddNewVertex(
                    $@"Pfeilangabe für Winkel {args.TranslationControlName} 1",
                    d => d.DGL.AddLine2D(start, args.PreTransform(d.World)),
                    true);

                if (support is null) {
                    return false;
                }

                var end = args.AddNewVertex(
                    $@"{args.TranslationControlName} 2",
                    d => d.DGL.AddLine2D(support, args.PreTransform(d.World)),
                    true);

                if (end is null) {
                    return false;
                }

                geo.Vector3d directionVector =
                    new geo.Vector3d(start, end).As2D();

                // Start and end coinciding in plan leaves the picked points as they are and
                // continues with the next segment.
                if (directionVector.Norm < double.Epsilon) {
                    return true;
                }

                geo.Vector3d direction =
                    directionVector.Normalize().Orthogonal2D();

                geo.Triangle triangle3d = new geo.Triangle(
                    start, support, end, false);

                geo.Triangle triangle =
                    triangle3d.As2D();

                bool triangleIsValid;
                // A tighter absolute epsilon applies only to this validity check and is popped
                // straight after, so the global setting is restored.
                geo.Global.PushEpsilon(1e-8, geo.Global.RelativeEpsilon,
                    "CreateLine:TriangleCheck");
                triangleIsValid = triangle.CheckIsValid();
                geo.Global.PopEpsilon();

                // A degenerate triangle, such as three collinear points, keeps the straight
                // segments without arc data.
                if (!triangleIsValid) {
                    return true;
                }

                geo.Circle circle = triangle.Circumcircle;

                // The sign of the plan normal gives the turning direction, -1 or +1, used as the
                // sign of every radius set below.
                int rotationFactor = -Math.Sign(triangle.NormalVector.Z);

                // Start and support vertices carry the signed circumcircle radius, so both
                // segments before the end become arcs.
                start.Radius = circle.Radius * rotationFactor;
                support.Radius = circle.Radius * rotationFactor;

                var firstArc = GetEdgeSupportVertex(
                    args,
                    new geo.Edge(start, support),
                    circle,
                    rotationFactor);
                var secondArc = GetEdgeSupportVertex(
                    args,
                    new geo.Edge(support, end),
                    circle,
                    rotationFactor);

                // Without any arc support vertex the picked points stay unchanged.
                if (firstArc is null && secondArc is null) {
                    return true;
                }

                // The last two vertices are removed so that support and end can be appended again
                // with the arc vertices between them.
                var lv = args.Current.VertexList.RemoveLast();
                var on = args.Current.VertexList.RemoveLast();

                // The new order is first arc, support, second arc, end; the list is passed through
                // NotNull before being appended.
                args.Current.VertexList.AddRange(
                    new[] { firstArc, support, secondArc, end }.NotNull());

                return true;
            }
        }
        #endregion
    }
}
