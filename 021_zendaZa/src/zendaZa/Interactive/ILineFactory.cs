/*
 * The interactive line-construction contract. ILineFactory transforms cursor points, draws
 * temporary graphics and interactive values, handles key presses and height requests, and exposes
 * the active transform, construction and height options. ILineFactoryEvents lets listeners hook
 * each stage: initialising a new line, drawing, height calculation, vertex construction, point
 * transformation, creation and cancellation. ILineFactoryControl is a selectable option control
 * with a hotkey, selection hooks, reset and an auto-fallback. The generic form adds typed options
 * and copying.
 */
using GeometrieManager;
using torvaRel;
using lorlaZa;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace zendaZa.Interactive
{
    public interface ILineFactory : ILineFactoryEvents
    {
        bool Snapping { get; }
        int SelectedInteractiveValueIndex { get; }
        ITransformOptions CurrentTransformOptions { get; }
        IConstructionOptions CurrentConstructionOptions { get; }
        IHeightOptions CurrentHeightOptions { get; }
        IReadOnlyList<ILineFactoryControl<IOptions>> OptionControls { get; }

        /// <summary>
        /// Maps a cursor position in world coordinates to the transformed point.
        /// </summary>
        GeoPoint PreTransform(GeoPoint cursorWorld);
        
        void ClearTempGraphics();
        /// <summary>
        /// The clear flag defaults to true.
        /// </summary>
        void DrawTemp(Action<localDisplayList> draw, bool clear = true);
        void DrawTemp(graphicInteractiveContext.DraggingData drawData, GeoPoint transformed, params IOptions[] options);
        void DrawInteractiveValues(DrawTempGraphicsEventArgs args);
        void AdjustHeight(VertexHeightEventArgs args);
        void OnKeyPress(KeyEventArgs e);
        IReadOnlyList<IInteractiveValue> GetCurrentInteractiveValues();
        IInteractiveValue GetSelectedInteractiveValue();
        bool IsDefaultControlEnabled(DefaultLineCreationControls controlType);
        void SelectDefaultControl(DefaultLineCreationControls controlType);
        /// <summary>
        /// Both the returned height and the chosen index are nullable, so callers have to handle
        /// the case where no value comes back.
        /// </summary>
        double? GetAlternativeHeight(IReadOnlyList<ILineFactoryControl<IHeightOptions>> alternativeOptions, VertexHeightEventArgs args, string caption, int defaultIndex, out int? chosenIndex);
        bool ConstructLineInteractive();
    }
    
    public interface ILineFactoryEvents
    {
        event EventHandler<InitNewLineEventArgs> InitNewLine;
        event EventHandler<DrawTempGraphicsEventArgs> DrawingTempGraphics;
        event EventHandler<VertexHeightEventArgs> CalculatingHeight;
        event EventHandler<ConstructVerticesEventArgs> ConstructionVertices;
        event EventHandler<TransformVertexPositionEventArgs> TransformingPoint;
        event EventHandler<LineCreatedEventArgs> LineCreated;
        event EventHandler<DrawingInteractiveValuesEventArgs> DrawingInteractiveValues;
        /// <summary>
        /// A plain Action rather than an EventHandler, so subscribers get no sender or arguments.
        /// </summary>
        event Action ConstructionCancelled;
    }

    public interface ILineFactoryControl
    {
        Control Control { get; }
        string Text { get; }
        object Tag { get; }
        Keys? HotKey { get; }
        DefaultLineCreationControls DefaultControlType { get; }
        bool Active { get;  }

        event EventHandler SelectRequested;

        void SelectControl();
        void ControlSelected();
        void ControlUnselected();
        void OnSegmentConstructed();
        void Reset();
        bool SetAutoFallback(ILineFactoryControl fallback);
    }

    /// <summary>
    /// TOptions is covariant (out), so a control with more specific options fits where
    /// ILineFactoryControl&lt;IOptions&gt; is expected, as in OptionControls.
    /// </summary>
    public interface ILineFactoryControl<out TOptions> : ILineFactoryControl
    {
        TOptions Options { get; }
        ILineFactoryControl<TOptions> Copy();
    }
}
