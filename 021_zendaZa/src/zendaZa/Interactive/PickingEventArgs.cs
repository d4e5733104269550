using System;
using System.Collections.Generic;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using GeometrieManager;
using zendaZa.Interactive.Options;
using torvaRel;
using solvino;
using solvino.drareTra;
using lorlaZa;
using static lorlaZa.graphicInteractiveContext;

namespace zendaZa.Interactive
{
    /// <summary>
    /// Provides varying methods for interacting with <see cref="IElementPicker"/> inside the event handlers of <see cref="ILineFactory{TOptions}"/>.
    /// </summary>
    public abstract class PickingEventArgs : BaseEventArgs, IElementPicker
    {
        /// <summary>
        /// The picker.
        /// </summary>
        protected readonly IElementPicker _elementPicker;
        /// <summary>
        /// The <see cref="ILineFactory{TOptions}"/> to pick for.
        /// </summary>
        protected readonly ILineFactory _owner;

        /// <summary>
        /// Creates an instance of <see cref="PickingEventArgs"/>.
        /// </summary>
        /// <param name="picker">The <see cref="IElementPicker"/> to work with.</param>
        /// <param name="owner">The <see cref="ILineFactory"/> to work with.</param>
        /// <param name="current">The data of the line under construction.</param>
        protected PickingEventArgs(IElementPicker picker, ILineFactory owner, CommonDataNamedLine current) : base(current)
        {
            // Both dependencies are required up front, so every later call can use them without a
            // null check.
            _elementPicker = picker ?? throw new ArgumentNullException(nameof(picker));
            _owner = owner ?? throw new ArgumentNullException(nameof(owner));
        }

        /// <summary>
        /// Gets, whether the pickings of the current segment have been skipped. Gets set automatically on invoking <see cref="SkipCurrent"/> or closing a picker user control.
        /// </summary>
        public bool IsSkipped { get; private set; }

        /// <summary>
        /// Exposes the owner's option controls directly, so changes made by the factory are seen
        /// here without copying.
        /// </summary>
        public IReadOnlyList<ILineFactoryControl<IOptions>> OptionControls => _owner.OptionControls;

        /// <inheritdoc cref="ILineFactory{TOptions}.Skipped"/>
        public event Action Skipped;

        /// <inheritdoc cref="ILineFactory.DrawDragging"/>
        public event Action<DraggingData> DrawDragging;

        /// <summary>
        /// Unlike the explicit IElementPicker.CreateNew, this does not close open pickers first, so
        /// a running pick stays active.
        /// </summary>
        public IElementPicker CreateNewPicker()
        {
            return _elementPicker.CreateNew();
        }

        /// <summary>
        /// Skips the current element segment.<br/>
        /// If a segment is skipped by the end user via escape, this method is always called.
        /// </summary>
        public void SkipCurrent()
        {
            // Open pickers are closed before the flag is set, so any pick that returns because of
            // the close already sees IsSkipped and yields null.
            _elementPicker.CloseAll();
            // The flag is never reset on this instance; once skipped, every later pick through
            // these helpers returns null or default.
            IsSkipped = true;
            Skipped?.Invoke();
        }

        /// <summary>
        /// Simulates the key press.
        /// </summary>
        /// <param name="args">The <see cref="KeyEventArgs"/>.</param>
        public void RaiseKeyPress(KeyEventArgs args)
        {
            // Passes the key through the owner's handler, exactly as a real key press during a
            // pick would be.
            _owner.OnKeyPress(args);
        }

        /// <inheritdoc cref="ILineFactory.PreTransform"/>
        public GeoPoint PreTransform(GeoPoint cursorWorld)
        {
            return _owner.PreTransform(cursorWorld);
        }

        /// <inheritdoc cref="ILineFactory.DrawTemp(DraggingData,GeoPoint,IOptions[])"/>
        public virtual void DrawTemp(DraggingData drawData, GeoPoint transformed)
        {
            // Only the owner's current transform options are passed, so previews drawn through
            // here show that single transformation.
            _owner.DrawTemp(drawData, transformed, new IOptions[] { _owner.CurrentTransformOptions });
        }

        /// <inheritdoc cref="ILineFactory.DrawTemp(Action{localDisplayList},bool)"/>
        public virtual void DrawTemp(Action<localDisplayList> displayList, bool clear = true)
        {
            _owner.DrawTemp(displayList, clear);
        }

        /// <inheritdoc cref="ILineFactory.ClearTempGraphics"/>
        public virtual void ClearTempGraphics()
        {
            _owner.ClearTempGraphics();
        }

        /// <inheritdoc cref="PickPoint(string,out bool,Action{DraggingData})"/>
        /// <remarks>This overload does not skip the transformation. However if you do not intend to use the returned transformed value, call this  overload.</remarks>
        public Point PickPoint(string message, Action<DraggingData> additionalDraw = null)
        {
            // The isOriginal flag is discarded; callers that need to know whether the pick was
            // transformed must use the other overload.
            return PickPoint(message, out _, additionalDraw);
        }

        /// <remarks>This overload skip transformation if the point is unchanged (e.g. when picking a point at a height existing at the segment).</remarks>
        public Point PickPoint(string message, out bool isOriginal, Action<DraggingData> additionalDraw = null)
        {
            // Any picker still open is closed first, so only one pick runs at a time; the same
            // rule applies to every pick method below.
            _elementPicker.CloseAll();
            // Stays null until the mouse has moved at least once; a click without any move then
            // yields a null result further down.
            GeoPoint transformed = null;
            var original = _elementPicker.PickPoint(out isOriginal, _owner.Snapping, mouseMove: data =>
            {
                // The transformed position from the most recent mouse move is what ends up being
                // returned, not a value computed at click time.
                transformed = PreTransform(data.World);
                // A copy is handed to the drawing code so that a change made while drawing cannot
                // alter the stored transformed point.
                DrawTemp(data, transformed.createCopy());
                additionalDraw?.Invoke(data);
            }, message: message, keepOpen: false, keyPressed: (context, keyArgs) =>
            {
                _owner.OnKeyPress(keyArgs);
            });
            // A skip during the pick wins over any point the picker returned.
            if (IsSkipped)
            {
                return null;
            }

            // Null when no mouse move happened or when the picker returned nothing.
            if (transformed == null || original == null)
            {
                return null;
            }
            // Only X and Y are compared exactly; when the transform left them unchanged, the
            // picked point, with its own height, is returned as it is.
            if (transformed.EqualsExact2D(original))
            {
                return original;
            }

            // Takes the transformed X and Y but keeps the picked height, so a transform can move
            // the point only in plan. For example, picked (10, 5, 3) transformed to (12, 5) gives
            // (12, 5, 3).
            return transformed.ToValteniaPoint(original.Z);
        }

        /// <summary>
        /// Picks an element of a type, fitting to certain predicates. 
        /// </summary>
        /// <param name="message">The message to display to the interactive context.</param>
        /// <param name="additionalDraw">Draws additionally to the temporary drawings of the current line.</param>
        /// <param name="includeTGL">Whether to include the TargetGeometricLines on the click.</param>
        /// <typeparam name="T">The type of the element.</typeparam>
        /// <returns>The picked element.</returns>
        /// <see cref="PickElement(string,System.Action{lorlaZa.graphicInteractiveContext.DraggingData},System.Type[],lorlaZa.graphicInteractiveContext.CallOnKeyEventDelegate,bool)"/>
        /// <see cref="PickElement(lorlaZa.graphicInteractiveContext.CallOnSelectionDelegate,string,System.Action{lorlaZa.graphicInteractiveContext.DraggingData},System.Type[])"/>
        public T PickElement<T>(string message, Action<DraggingData> additionalDraw = null, bool includeTGL = false) where T : class
        {
            // During the pick, the line under construction is drawn on each mouse move so it stays
            // visible.
            _elementPicker.CloseAll();
            var picked = _elementPicker.PickElement<T>(message, data =>
            {
                // The return value of drawObject is not used; the call is made only for its
                // drawing.
                bool _ = Current.drawObject(data.DGL);
                additionalDraw?.Invoke(data);
            }, (context, args) => _owner.OnKeyPress(args), includeTGL);
            // A skip during the pick wins over any element the picker returned.
            return IsSkipped ? default : picked;
        }

        /// <summary>
        /// Picks an element of a type, fitting to certain predicates. 
        /// </summary>
        /// <param name="types">The allowed types.</param>
        /// <param name="message">The message to display to the interactive context.</param>
        /// <param name="additionalDraw">Draws additionally to the temporary drawings of the current line.</param>
        /// <param name="includeTGL">Whether to include the TargetGeometricLines on the click.</param>
        /// <returns>The picked element.</returns>
        /// <see cref="PickElement(string,System.Action{lorlaZa.graphicInteractiveContext.DraggingData},lorlaZa.graphicInteractiveContext.CallOnSelectionDelegate,System.Type[],lorlaZa.graphicInteractiveContext.CallOnKeyEventDelegate)"/>
        /// <see cref="PickElement(lorlaZa.graphicInteractiveContext.CallOnSelectionDelegate,string,System.Action{lorlaZa.graphicInteractiveContext.DraggingData},System.Type[])"/>
        public object PickElement(Type[] types, string message, Action<DraggingData> additionalDraw = null, bool includeTGL = false)
        {
            _elementPicker.CloseAll();
            var picked = _elementPicker.PickElement(message, data =>
            {
                bool _ = Current.drawObject(data.DGL);
                additionalDraw?.Invoke(data);
            }, types, (context, args) => _owner.OnKeyPress(args), includeTGL);
            // A skip yields null, even when an element was picked.
            return IsSkipped ? null : picked;
        }


        /// <summary>
        /// Picks an element that fits to certain predicates. 
        /// </summary>
        /// <param name="predicate">A predicate function, that determines whether the element is fitting.</param>
        /// <param name="message">The message to display to the interactive context.</param>
        /// <param name="additionalDraw">Draws additionally to the temporary drawings of the current line.</param>
        /// <param name="typeFilter">Limits the element types to pick from. If null, all elements can be picked.</param>
        /// <returns>The picked element.</returns>
        /// <see cref="PickElement(string,System.Action{lorlaZa.graphicInteractiveContext.DraggingData},System.Type[],lorlaZa.graphicInteractiveContext.CallOnKeyEventDelegate,bool)"/>
        /// <see cref="PickElement(string,System.Action{lorlaZa.graphicInteractiveContext.DraggingData},System.Type[],lorlaZa.graphicInteractiveContext.CallOnKeyEventDelegate,bool)"/>
        public object PickElement(CallOnSelectionDelegate predicate, string message, Action<DraggingData> additionalDraw = null, Type[] typeFilter = null)
        {
            _elementPicker.CloseAll();
            var picked = _elementPicker.PickElement(message, data =>
            {
                bool _ = Current.drawObject(data.DGL);
                additionalDraw?.Invoke(data);
            }, predicate, typeFilter, (context, args) => _owner?.OnKeyPress(args));
            return IsSkipped ? null : picked;
        }

        /// <summary>
        /// Picks a double value by numeric input and parsing. Numeric keys are thrown away, but number characters from other Culture Infos (like Arabic) are taken.
        /// </summary>
        /// <param name="message">The message to display to the user.</param>
        /// <param name="value">The picked value.</param>
        /// <param name="mouseMove">Draws in realtime.</param>
        /// <returns>Whether the value has been picked.</returns>
        public bool TryPickDoubleFromText(string message, out double value, Action<DraggingData> mouseMove = null)
        {
            // Unlike TryPickTextValue, this does not close open pickers first.
            return _elementPicker.TryPickTextValue(message, out value, mouseMove);
        }

        /// <summary>
        /// Redraws the permanent template currently configured using <see cref="PermanentTemplate.DrawPermanently"/>.
        /// </summary>
        public void Redraw()
        {
            _elementPicker.Redraw();
        }

        /// <summary>
        /// Explicit interface member, so the public surface offers SkipCurrent, which also sets
        /// IsSkipped, rather than a bare close.
        /// </summary>
        void IElementPicker.CloseAll()
        {
            _elementPicker.CloseAll();
        }

        /// <inheritdoc cref="IElementPicker.GetLineSlice"/>
        public void GetLineSlice(IReadOnlyList<Point> wholeLine, Action<IReadOnlyList<Point>> callback, IWin32Window owner)
        {
            _elementPicker.CloseAll();
            _elementPicker.GetLineSlice(wholeLine, callback, owner);
        }

        /// <summary>
        /// These raw passthrough overloads do not check IsSkipped, so after a skip they can still
        /// return a picked value.
        /// </summary>
        public object PickElement(string message, Action<DraggingData> mouseMove, CallOnSelectionDelegate predicate, Type[] typeFilter,
            CallOnKeyEventDelegate keyPressed = null)
        {
            _elementPicker.CloseAll();
            return _elementPicker.PickElement(message, mouseMove, predicate, typeFilter, keyPressed);
        }

        public object PickElement(string message, Action<DraggingData> mouseMove, Type[] typeFilter, CallOnKeyEventDelegate keyPressed = null,
            bool includeTGL = false)
        {
            _elementPicker.CloseAll();
            return _elementPicker.PickElement(message, mouseMove, typeFilter, keyPressed, includeTGL);
        }

        /// <summary>
        /// Has no class constraint, unlike PickElement&lt;T&gt;(string, Action, bool), which draws
        /// the current line and checks IsSkipped.
        /// </summary>
        public T PickElement<T>(string message = null, Action<DraggingData> mouseMove = null, CallOnKeyEventDelegate keyPressed = null, bool includeTGL = false)
        {
            _elementPicker.CloseAll();
            return _elementPicker.PickElement<T>(message, mouseMove, keyPressed, includeTGL);
        }

        /// <summary>
        /// Enables the user to pick a line slice. Some (abstracted) lines might contain line slices, which means they slices of geometric lines. Some areas also contain this data, being called "Linienspeicherlinie".
        /// </summary>
        /// <inheritdoc cref="IElementPicker.PickLineSlice"/>
        public void PickLineSlice(Action<IReadOnlyList<Point>> callback, IWin32Window owner, string message = "Linienspeicherlinie w\u00e4hlen")
        {
            _elementPicker.CloseAll();
            _elementPicker.PickLineSlice(callback, owner, message);
        }

        /// <summary>
        /// Before picking a point, shows a box to insert a station. The box will update upon dragging and passing to displayed points. As well graphics and tooltips will be displayed.
        /// </summary>
        /// <inheritdoc cref="IElementPicker.PickLineStation"/>
        public double? PickLineStation(IReadOnlyList<Point> linePoints, string message = null,
            Action<(DraggingData, Point, Edge)> customDraw = null, bool measure2D = true)
        {
            _elementPicker.CloseAll();
            return _elementPicker.PickLineStation(linePoints, message, customDraw, measure2D);
        }

        public Point PickPoint(bool snap = false, Action<DraggingData> mouseMove = null, string message = null, bool keepOpen = false,
            CallOnKeyEventDelegate keyPressed = null)
        {
            _elementPicker.CloseAll();
            return _elementPicker.PickPoint(snap, mouseMove, message, keepOpen, keyPressed);
        }

        public Point PickPoint(out bool isOriginal, bool snap = false, Action<DraggingData> mouseMove = null, string message = null,
            bool keepOpen = false, CallOnKeyEventDelegate keyPressed = null)
        {
            _elementPicker.CloseAll();
            return _elementPicker.PickPoint(out isOriginal, snap, mouseMove, message, keepOpen, keyPressed);
        }

        public Point PickProjectedPointOnLine(IEnumerable<Point> linePoints, out Edge onEdge,
            Action<(DraggingData, Point, Edge)> customDraw = null, string message = null)
        {
            _elementPicker.CloseAll();
            return _elementPicker.PickProjectedPointOnLine(linePoints, out onEdge, customDraw, message);
        }

        public Point PickProjectedPointOnLine(IReadOnlyList<Edge> lineEdges, out Edge onEdge,
            Action<(DraggingData, Point, Edge)> customDraw = null, string message = null)
        {
            _elementPicker.CloseAll();
            return _elementPicker.PickProjectedPointOnLine(lineEdges, out onEdge, customDraw, message);
        }

        public bool TryPickTextValue(string message, out double value, Action<DraggingData> mouseMove = null)
        {
            _elementPicker.CloseAll();

            return _elementPicker.TryPickTextValue(message, out value, mouseMove);
        }

        /// <summary>
        /// Explicit implementation that closes open pickers before creating a new one; the public
        /// CreateNewPicker does not close them.
        /// </summary>
        IElementPicker IElementPicker.CreateNew()
        {
            _elementPicker.CloseAll();
            return _elementPicker.CreateNew();
        }
    }
}
