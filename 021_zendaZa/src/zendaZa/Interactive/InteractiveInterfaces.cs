/*
 * Contracts for interactive line creation: picking points, elements, line slices and stations;
 * supplying heights and construction points; grouping controls; and exposing typed input values.
 * Many pick methods take optional callbacks, each defaulting to null, for drawing while dragging
 * and for key presses. IElementPicker.CreateNew returns another picker, so callers can obtain a
 * separate instance.
 */
using valtenia.VectorGeometry;
using lorlaZa;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace zendaZa.Interactive
{
  public interface IConstructionOptions : IOptions
  {
    bool ConstructPoints(ConstructVerticesEventArgs args);
  }

  public interface IElementPicker
  {
    event Action<graphicInteractiveContext.DraggingData> DrawDragging;

    void CloseAll();

    /// <summary>
    /// The slice arrives through the callback rather than a return value, and an owner window is
    /// passed in.
    /// </summary>
    void GetLineSlice(IReadOnlyList<Point> wholeLine, Action<IReadOnlyList<Point>> callback, IWin32Window owner);

    object PickElement(string message, Action<graphicInteractiveContext.DraggingData> mouseMove, graphicInteractiveContext.CallOnSelectionDelegate predicate, Type[] typeFilter, graphicInteractiveContext.CallOnKeyEventDelegate keyPressed = null);

    object PickElement(string message, Action<graphicInteractiveContext.DraggingData> mouseMove, Type[] typeFilter, graphicInteractiveContext.CallOnKeyEventDelegate keyPressed = null, bool includeTGL = false);

    /// <summary>
    /// The generic overload takes no type filter array, and every parameter has a default.
    /// </summary>
    T PickElement<T>(string message = null, Action<graphicInteractiveContext.DraggingData> mouseMove = null, graphicInteractiveContext.CallOnKeyEventDelegate keyPressed = null, bool includeTGL = false);

    /// <summary>
    /// If no message is passed, the default German prompt is shown.
    /// </summary>
    void PickLineSlice(Action<IReadOnlyList<Point>> callback, IWin32Window owner, string message = "Linienspeicherlinie wählen");

    /// <summary>
    /// Returns double?, so callers must handle a missing station; measure2D defaults to true.
    /// </summary>
    double? PickLineStation(IReadOnlyList<Point> linePoints, string message = null, Action<(graphicInteractiveContext.DraggingData, Point, Edge)> customDraw = null, bool measure2D = true);

    Point PickPoint(bool snap = false, Action<graphicInteractiveContext.DraggingData> mouseMove = null, string message = null, bool keepOpen = false, graphicInteractiveContext.CallOnKeyEventDelegate keyPressed = null);

    /// <summary>
    /// Same as the overload above, but also reports isOriginal through an out parameter.
    /// </summary>
    Point PickPoint(out bool isOriginal, bool snap = false, Action<graphicInteractiveContext.DraggingData> mouseMove = null, string message = null, bool keepOpen = false, graphicInteractiveContext.CallOnKeyEventDelegate keyPressed = null);

    /// <summary>
    /// Both overloads return the projected point and report the Edge it lies on through onEdge; one
    /// takes points, the other takes edges.
    /// </summary>
    Point PickProjectedPointOnLine(IEnumerable<Point> linePoints, out Edge onEdge, Action<(graphicInteractiveContext.DraggingData, Point, Edge)> customDraw = null, string message = null);

    Point PickProjectedPointOnLine(IReadOnlyList<Edge> lineEdges, out Edge onEdge, Action<(graphicInteractiveContext.DraggingData, Point, Edge)> customDraw = null, string message = null);

    void Redraw();

    /// <summary>
    /// Try pattern: the bool result says whether value was filled.
    /// </summary>
    bool TryPickTextValue(string message, out double value, Action<graphicInteractiveContext.DraggingData> mouseMove = null);

    IElementPicker CreateNew();
  }

  public interface IGuidingLines
  {
    GuidingLineSources Source { get; }
    bool HasGuidingLines { get; }
    IReadOnlyList<GuidingLine> GetGuidingLines();
  }

  public interface IHeightOptions : IOptions
  {
    bool RequiresUserInteraction { get; }
    /// <summary>
    /// Offers two ways to get a height: this overload fills the event arguments, while the next
    /// returns a nullable height for a single point.
    /// </summary>
    void CalculateHeight(VertexHeightEventArgs args);
    double? CalculateHeight(Point point);
    event Action<graphicInteractiveContext.DraggingData> SubDraw;
  }

  public interface IInteractiveLineControlGroup
  {
    bool Empty { get; }
    int Count { get; }
    bool ForceGroupHeader { get; }
    string GroupHeader { get; }
    bool Expanded { get; }
    /// <summary>
    /// Each item pairs a Control with a string.
    /// </summary>
    IReadOnlyList<(Control, string)> Items { get; }
  }

  public interface IInteractiveLineGeometry
  {
    /// <summary>
    /// customParentForm and onDestroy are optional and default to null; the created line is
    /// delivered through callback.
    /// </summary>
    void PickLine(InteractiveLineGeometryOptions options, InteractiveLineCreatedCallback callback, solvino.garvotor_common.IMainForm customParentForm = null, Action onDestroy = null);
  }

  public interface IInteractiveTooltip
  {
    string DisplayString { get; }
  }

  public interface IInteractiveValue
  {
    bool HasValue { get; }
    string DisplayString { get; }
    string Name { get; }
    void KeyPress(KeyEventArgs args);
    object GetValue();
    void Clear();
  }

  /// <summary>
  /// The out modifier makes TValue covariant, so an IInteractiveValue&lt;string&gt; can be used
  /// where an IInteractiveValue&lt;object&gt; is expected.
  /// </summary>
  public interface IInteractiveValue<out TValue> : IInteractiveValue
  {
    TValue Value { get; }
  }
}
