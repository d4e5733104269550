/*
 * Handles keyboard input, events and option lookup for interactive line construction. Keys pressed
 * on the free tab cycle the active control in each category, undo the last vertex, close or finish
 * the line, or cancel it. Other keys go to the selected interactive value and then to a hotkeyed
 * control or to every active option. Finishing goes through RaiseLineCreated, which raises
 * LineCreated only for a line with vertices and then starts a fresh line that InitNewLine
 * subscribers may replace. PreTransform and DrawTemp run a point through the active or default
 * options before subscribers get to adjust it or draw.
 */
using zendaZa.Interactive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GeometrieManager;
using torvaRel;
using DevExpress.XtraLayout;
using global::telnezo;
using global::fennoNor.Extensions.Generic;
using static global::lorlaZa.graphicInteractiveContext;
using static global::lorlaZa.drawDirectToCanvasTextFrame;
using LineConstructionProto.Properties;

namespace LineConstructionProto
{
    public partial class LineFactory : DevExpress.XtraEditors.XtraUserControl, zendaZa.ixderen.LineDataFunctions.ILineCreationToolModuleConnection,
        zendaZa.ixderen.LineDataFunctions.ILineCreationToolPointProvider, ILineFactory, ILineFactoryEvents
    {
        public static System.Drawing.Image GetImage(DefaultLineCreationControls control)
        {
            System.Drawing.Image image;

            // A control with no entry in _images gets _defaultImage instead of null.
            if (_images.TryGetValue(control, out image))
            {
                return image;
            }

            return _defaultImage;
        }

        /// <summary>
        /// Maps each category to the key that OnKeyPress uses to cycle it; any other category
        /// throws ArgumentException carrying the category name.
        /// </summary>
        private static Keys GetSwitchHotkey(ControlCategories cat)
        {
            switch (cat)
            {
                case ControlCategories.Height:
                    return Keys.E;

                case ControlCategories.Construction:
                    return Keys.Space;

                case ControlCategories.PreTransform:
                    return Keys.R;
            }
            throw new ArgumentException(cat.ToString());
        }



        //Implementations

        public GeoPoint PreTransform(GeoPoint cursorWorld)
        {
            // Both point arguments start as cursorWorld, so the cursor comes back unchanged when
            // neither the options nor a subscriber move it.
            TransformVertexPositionEventArgs txEvent = new TransformVertexPositionEventArgs(_line, cursorWorld, cursorWorld);
            // The active PreTransform options run first and TransformingPoint subscribers run
            // after them, so subscribers see the options' result and can override it; with no
            // active control, the default transform options are used.
            GetActiveOptions<ITransformOptions>(ControlCategories.PreTransform).PreTransform(txEvent);
            TransformingPoint?.Invoke(this, txEvent);
            return txEvent.Transformed;
        }

        public IReadOnlyList<IInteractiveValue> GetCurrentInteractiveValues()
        {
            // Flattens the interactive values of every non-null active mode, in the enumeration
            // order of _activeModes.
            return _activeModes.Values.NotNull().SelectMany(o => o.Options.InteractiveValues).AsReadOnly();
        }
        public IInteractiveValue GetSelectedInteractiveValue()
        {
            IReadOnlyList<IInteractiveValue> vals = GetCurrentInteractiveValues();
            // An empty list yields null rather than being indexed.
            if (vals.Count == 0) return null;
            return vals[SelectedInteractiveValueIndex];
        }

        #region Events

        public event EventHandler<InitNewLineEventArgs> InitNewLine;

        public event EventHandler<DrawTempGraphicsEventArgs> DrawingTempGraphics;

        public event EventHandler<VertexHeightEventArgs> CalculatingHeight;

        public event EventHandler<ConstructVerticesEventArgs> ConstructionVertices;

        public event EventHandler<TransformVertexPositionEventArgs> TransformingPoint;

        public event EventHandler<LineCreatedEventArgs> LineCreated;

        public event EventHandler<DrawingInteractiveValuesEventArgs> DrawingInteractiveValues;

        public event Action ConstructionCancelled;

        private event Action ConstructionSkipped;

        private event Action RedrawRequested;

        /// <summary>
        /// Raised after a control has been selected as the active mode of its category.
        /// </summary>
        public event Action fl;

        /// <summary>
        /// Raised after a chain of constructions has ended.
        /// </summary>
        public event Action fk;

        private event Action<LayoutControlGroup> MouseMoveGroup;



        #endregion Events

        private CommonDataNamedLine CreateNewCommonDataLine()
        {
            CommonDataNamedLine line = new CommonDataNamedLine();
            InitNewLineEventArgs args = new InitNewLineEventArgs(line);

            InitNewLine?.Invoke(this, args);
            // A subscriber may swap args.Line for its own instance; leaving it null keeps the
            // freshly created line.
            return args.Line ?? line;
        }

        private void InitializeNewLine()
        {
            if (_line is not null)
            {
                // The old line's point links are removed before the line is replaced.
                _line.RemoveAllPointLinks();
            }

            _line = CreateNewCommonDataLine();
        }

        private void MoveActiveMode(ControlCategories category, bool forward = true)
        {
            // Only enabled controls take part in cycling.
            WrappingList<ILineFactoryControl<IOptions>> lst =
                WrappingList.Create(_allControls[category].Where(c => c.Control.Enabled));

            // With no enabled control in the category, the active mode stays unchanged.
            if (lst.Count == 0) return;

            // With no active mode, stepping starts from index 0, so for enabled controls [A, B, C]
            // a forward step selects B. At either end idx + fw is -1 or lst.Count, so stepping
            // past an end depends on how WrappingList indexes.
            Int32 idx = _activeModes[category] is not null ? lst.IndexOf(_activeModes[category]) : 0;
            Int32 fw = forward ? 1 : -1;
            SelectFactoryControl(lst[idx + fw]);
        }

        private void RaiseLineCreated()
        {
            RaiseLineCreated(_line);
        }

        private void RaiseLineCreated(CommonDataNamedLine line)
        {
            // ConstructionSkipped is raised even when nothing gets created.
            ConstructionSkipped?.Invoke();
            if (_line is not null && _line.GetVertexCount() > 0)
            {
                LineCreated?.Invoke(this, new LineCreatedEventArgs(line));
            }

            // The line is always reset, whether or not LineCreated was raised.
            InitializeNewLine();
        }

        #region IProcessLineViewKeyData



        public void OnKeyPress(KeyEventArgs e)
        {
            // Keys are ignored unless the free root tab is showing.
            if (tabbedControlGroupMain.SelectedTabPage != layoutControlGroupFreeRoot) return;
            switch (e.KeyCode)
            {
                case Keys.OemPeriod:
                    // Shift steps the selected value forward and the plain key steps it back; the
                    // key is not forwarded to the options.
                    _selectedInteractiveValue += e.Shift ? 1 : -1;
                    RedrawRequested?.Invoke();
                    return;
                // When the line has no vertices, this case doesn't match, so Ctrl+Z falls through
                // to the interactive value, hotkey and option handling below.
                case Keys.Z when e.Control && _line.GetVertexCount() > 0:
                    // The vertex is unlinked before it is removed from the line.
                    _line.GetLastVertex().RemoveLink();
                    _line.RemoveLastVertex();
                    ConstructionSkipped?.Invoke();
                    RedrawRequested?.Invoke();
                    return;
                case Keys.Space:
                    // ModifierKeys reads the live keyboard state: Control held cycles backwards.
                    MoveActiveMode(ControlCategories.Construction, !ModifierKeys.HasFlag(Keys.Control));
                    return;
                case Keys.R:
                    MoveActiveMode(ControlCategories.PreTransform, !ModifierKeys.HasFlag(Keys.Control));
                    return;
                case Keys.E:
                    MoveActiveMode(ControlCategories.Height, !ModifierKeys.HasFlag(Keys.Control));
                    return;
                case Keys.S:
                    // Fewer than three vertices can't form a closed shape, so the line is finished
                    // open instead.
                    if (_line.GetVertexCount() >= 3)
                        _line.Close();
                    RaiseLineCreated();
                    return;
                case Keys.Return:
                    RaiseLineCreated();
                    // Return and Escape break rather than return, so the key still reaches the
                    // interactive value, the hotkeys, the options and the redraw.
                    break;
                case Keys.Escape:
                    ConstructionSkipped?.Invoke();
                    ConstructionCancelled?.Invoke();
                    InitializeNewLine();
                    break;
            }

            // The selected interactive value sees the key before the hotkeys and options do.
            GetSelectedInteractiveValue()?.KeyPress(e);

            // A hotkeyed key only selects its control and is not passed to the active options.
            if (_hotKeyed.TryGetValue(e.KeyCode, out var f)) //activateMode
                SelectFactoryControl(f);
            else
                _activeModes.Values.NotNull().ForEach(c => c.Options.KeyPress(e));

            RedrawRequested?.Invoke();
        }



        public bool IsDefaultControlEnabled(DefaultLineCreationControls controlType)
        {
            // True only for default controls registered in _defaultControls.
            return _defaultControls.ContainsKey(controlType);
        }

        public virtual void DrawTemp(DraggingData drawData, GeoPoint transformed, params IOptions[] options)
        {
            DrawTempGraphicsEventArgs graphics = new DrawTempGraphicsEventArgs(drawData, _line, transformed.createCopy());
            // Drawing order is each option, then the interactive values, then DrawingTempGraphics
            // subscribers.
            foreach (IOptions option in options)
            {
                option.DrawTemp(graphics);
            }

            DrawInteractiveValues(graphics);

            DrawingTempGraphics?.Invoke(this, graphics);
        }

        #endregion

        public void DrawInteractiveValues(DrawTempGraphicsEventArgs args)
        {
            IReadOnlyList<IInteractiveValue> values = GetCurrentInteractiveValues();
            int selectedIndex = SelectedInteractiveValueIndex;
            List<IInteractiveTooltip> tooltips =
                args
                .Tooltips
                .ToList();

            // Nothing is drawn when there are neither tooltips nor values.
            if (tooltips.Count == 0 && values.Count == 0) return;
            DrawingInteractiveValuesEventArgs drawingArgs =
            new DrawingInteractiveValuesEventArgs(
                    values,
                    tooltips.AsReadOnly(),
                    selectedIndex
                    );
            DrawingInteractiveValues?.Invoke(this, drawingArgs);
            // A subscriber that sets Handled suppresses the default text frame.
            if (drawingArgs.Handled) return;
            // Tooltips are listed first and values after them, with the selected value marked; for
            // values [a, b] with index 1 selected, the lines read "a" and ">b<". A null ToString
            // result shows as "?".
            args.DraggingData.DGL.AddInfoTextFrame(

                string.Join(
                    Environment.NewLine,
                    tooltips.Select(t => t.DisplayString)
                    .Concat(values.Select((v, i) => selectedIndex == i ? $">{v}<" : v.ToString() ?? "?"))),
                12,
                args.Transformed.X,
                args.Transformed.Y,
                15,
                -15,
                0,
                ColorSchemeDefinition.ColorSchemeRed
                );
        }

        public void AdjustHeight(VertexHeightEventArgs args)
        {
            // The height adjustment is left entirely to CalculatingHeight subscribers.
            CalculatingHeight?.Invoke(this, args);
        }

        #region ILineCreationToolPointProvider

        public void SelectDefaultControl(DefaultLineCreationControls controlType)
        {
            // An unregistered control type throws with a localized message naming the type.
            if (!_defaultControls.TryGetValue(controlType, out ILineFactoryControl<IOptions> c))
            { 
                throw new ArgumentException(string.Format(Resources.LineFactory_SelectedControlUnknown, controlType));
            }
            SelectFactoryControl(c);
        }
        
        public bool SetAutoFallback(DefaultLineCreationControls source, DefaultLineCreationControls fallback)
        {
            // Returns false when either control is unregistered; otherwise returns the source
            // control's own SetAutoFallback result.
            if (_defaultControls.TryGetValue(source, out ILineFactoryControl<IOptions> c))
            {
                if (_defaultControls.TryGetValue(fallback, out ILineFactoryControl<IOptions> fbC))
                {
                    return c.SetAutoFallback(fbC);
                }
            }
            return false;
        }

        

        #endregion ILineCreationToolPointProvider

        #region ILineFactory

        /// <summary>
        /// Starts an interactive build loop. Do neccessary preparations first, then call. 
        /// (Use Events to adjust Coordinates)
        /// </summary>
        public virtual bool ConstructLineInteractive()
        {
            // Throws when interactive use is disallowed.
            if (!AllowInteractive)
                throw new System.InvalidOperationException();

            // A nested call while a loop is running returns false instead of starting a second
            // loop.
            if (ConstructionActive) return false;
            
            ConstructionActive = true;
            try
            {
                return CreateLine();
            }
            finally
            {
                // The flag is cleared even when CreateLine throws, so later calls aren't blocked.
                ConstructionActive = false;
            }
        }

        #endregion ILineFactory

        private static Double Delta(Double a, Double b)
        {
            // Absolute difference, e.g. Delta(2, 5) and Delta(5, 2) are both 3.
            return Math.Abs(a - b);
        }

        private TOptions GetActiveOptions<TOptions>(ControlCategories category) where TOptions : IOptions
        {
            // A missing key or a null entry falls through to the category defaults; an active
            // control whose options aren't a TOptions throws InvalidCastException.
            if (_activeModes.TryGetValue(category, out ILineFactoryControl<IOptions> factoryControl) && factoryControl is not null)
            {
                return (TOptions)factoryControl.Options;
            }
            switch (category)
            {
                case ControlCategories.Height:
                    return (TOptions)_defaultHeightOptions;
                case ControlCategories.Construction:
                    return (TOptions)_defaultConstructionOptions;
                case ControlCategories.PreTransform:
                    return (TOptions)_defaultTransformOptions;
            }
            // Reached only for a category with no default options.
            throw new InvalidOperationException();
        }
    }
}
