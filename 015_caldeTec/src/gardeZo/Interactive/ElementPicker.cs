/*
 * Lets the user pick things in a graphics view: elements filtered by type or predicate, free or
 * snapped points, a typed number, a point projected onto a polyline, its station along that line,
 * and a start–end section of a line. Each pick creates an interactive context from the graphic
 * data source and registers it in _openContexts. It routes dragging mouse moves to DrawDragging
 * and then to the caller's callback, and runs the context's selection call. It then closes and
 * unregisters the context, unless PickPoint is told to keep it open. The nested options class
 * holds the section's two stations and shows them as markers on the temporary display list while a
 * property editor is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using zendaZa.Interactive;
using torvaRel;
using solsaBex;
using solvino;
using solvino.drareTra;
using solvino.zalroRia.BMMacros;
using lorlaZa;
using fennoNor.Extensions.Generic;
using static A.cd10fb48a1c5f7c531fc7542c542d8740;
using Point = valtenia.VectorGeometry.Point;

namespace gardeZo.Interactive;

public class ElementPicker : IElementPicker
{
    /// <summary>
    /// Edited object for the section dialog; it keeps 0 &lt;= Start &lt;= End &lt;= the slider
    /// length and stores the slid point for each station so Draw can mark both ends.
    /// </summary>
    private sealed class SectionOfInterestOptions
    {
        private readonly PolyLineSlider _slider;

        private readonly IReadOnlyList<Edge> _edges;

        private readonly graphicDataSourceModule _graphicDataSource;

        /// <summary>
        /// Whole polyline length from the slider, captured once and used as the upper bound for
        /// End.
        /// </summary>
        private readonly double _maxLength;

        private double _start;

        private double _end;

        private Point _startPoint;

        private Point _endPoint;

        [Browsable(false)]
        public RepositoryItemButtonEdit StationEdit { get; }

        [DisplayName("Anfang")]
        public double Start
        {
            get
            {
                return _start;
            }
            set
            {
                // Clamps into [0, _end] before sliding, e.g. with _end = 40 an input of 55 becomes
                // 40 and -3 becomes 0, so Start can never pass End.
                _start = Math.Max(Math.Min(value, _end), 0.0);
                Edge onEdge;
                _startPoint = _slider.Slide(_start, out onEdge);
            }
        }

        [DisplayName("Ende")]
        public double End
        {
            get
            {
                return _end;
            }
            set
            {
                // Clamps into [_start, _maxLength], e.g. with _start = 10 and length 100 an input
                // of 5 becomes 10 and 120 becomes 100.
                _end = Math.Min(Math.Max(value, _start), _maxLength);
                Edge onEdge;
                _endPoint = _slider.Slide(_end, out onEdge);
            }
        }

        public SectionOfInterestOptions(PolyLineSlider slider, graphicDataSourceModule graphicDataSource)
        {
            _graphicDataSource = graphicDataSource;
            _slider = slider;
            _maxLength = slider.Length;
            // Starts with the full line selected, so the markers begin on the first and last
            // vertex.
            _start = 0.0;
            _end = _maxLength;
            _startPoint = slider.Points.First();
            _endPoint = slider.Points.Last();
            _edges = slider.Edges;
            // Shows the initial markers as soon as the options exist, before any dialog row is
            // edited.
            Redraw();
            StationEdit = new RepositoryItemButtonEdit();
            StationEdit.Buttons.Clear();
            StationEdit.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
            // The ellipsis button lets the user set the focused station by clicking on the line
            // instead of typing; sender, button kind and parent grid must match or it throws.
            StationEdit.ButtonClick += delegate (object s, ButtonPressedEventArgs e)
            {
                BaseEdit baseEdit = s as BaseEdit;
                if (s is not BaseEdit)
                {
                    throw new InvalidOperationException();
                }

                if (e.Button.Kind != ButtonPredefines.Ellipsis)
                {
                    throw new InvalidOperationException();
                }

                PropertyGridControl pg = ((Control)baseEdit).Parent as PropertyGridControl;
                if (pg == null)
                {
                    throw new InvalidOperationException();
                }

                BaseRow focusedRow = pg.FocusedRow;
                // Closes the cell editor before the graphics pick and reopens it on the same row
                // afterwards, so the grid returns to the state the user left.
                pg.CloseEditor();
                // A fresh picker does the pick, so its context is tracked separately from the
                // outer picker's own contexts.
                ElementPicker elementPicker = new ElementPicker(_graphicDataSource);
                Point point = elementPicker.PickProjectedPointOnLine(_edges, out var refEdge, delegate (ValueTuple<graphicInteractiveContext.DraggingData, Point, Edge> m)
                {
                    // Draws the section markers into each dragging display list so both ends stay
                    // visible while the cursor moves.
                    Draw(m.Item1.DGL);
                });
                pg.FocusedRow = focusedRow;
                pg.ShowEditor();
                // A cancelled pick leaves refEdge null, and the cell keeps its old value.
                if (refEdge == null)
                {
                    return;
                }

                // Converts the picked projection into a distance from the line start along the
                // slider and writes it into the focused cell.
                pg.SetCellValue(focusedRow, 0, _slider.DistanceToStart(refEdge, point));
                Redraw();
            };
        }

        /// <summary>
        /// Replaces the temporary display list with just the two markers and asks the data source
        /// to repaint it.
        /// </summary>
        public void Redraw()
        {
            localDisplayList temporaryDisplayList = _graphicDataSource.TemporaryDisplayList;
            temporaryDisplayList.Clear();
            Draw(temporaryDisplayList);
            _graphicDataSource.RedrawTemp();
        }

        /// <summary>
        /// Start marker in green, end marker in crimson; the adaptive modes call comes first so the
        /// points use it.
        /// </summary>
        public void Draw(localDisplayList dl)
        {
            dl.AddAdaptiveModesOn();
            dl.AddColorDef(Color.ForestGreen);
            dl.AddPoint2D(_startPoint, 8.0, 2.0);
            dl.AddColorDef(Color.Crimson);
            dl.AddPoint2D(_endPoint, 8.0, 2.0);
        }

        /// <summary>
        /// Removes the markers when the dialog finishes so nothing is left on the temporary display
        /// list.
        /// </summary>
        public void ClearDisplay()
        {
            _graphicDataSource.TemporaryDisplayList.Clear();
            _graphicDataSource.RedrawTemp();
        }
    }

    private readonly graphicDataSourceModule _graphicDataSource;

    /// <summary>
    /// Contexts currently open by this picker, so CloseAll and Redraw can reach those still running
    /// or kept open.
    /// </summary>
    private readonly HashSet<graphicInteractiveContext> _openContexts;

    /// <summary>
    /// Raised on every dragging mouse move of any context this picker opens, before the per-call
    /// mouseMove callback.
    /// </summary>
    public event Action<graphicInteractiveContext.DraggingData> DrawDragging;

    public ElementPicker(graphicDataSourceModule graphicDataSource)
    {
        graphicDataSourceModule obj = graphicDataSource ?? throw new ArgumentNullException(c46c92f20195decacad3f1b9a4ae0ad12(89731));
        _graphicDataSource = obj;
        _openContexts = new HashSet<graphicInteractiveContext>();
    }

    public T PickElement<T>(string message = null, Action<graphicInteractiveContext.DraggingData> mouseMove = null, graphicInteractiveContext.CallOnKeyEventDelegate keyPressed = null, bool includeTGL = false)
    {
        // Wraps a one-type filter and casts the result to T.
        return (T)PickElement(message, mouseMove, new Type[1] { typeof(T) }, keyPressed, includeTGL);
    }

    /// <summary>
    /// Loops while the user makes selections: a non-null selected object ends the pick, a selection
    /// without an object shows a retry message, and any other input kind ends with null. typeFilter
    /// is enumerated without a null check, so it must be non-null here.
    /// </summary>
    public object PickElement(string message, Action<graphicInteractiveContext.DraggingData> mouseMove, Type[] typeFilter, graphicInteractiveContext.CallOnKeyEventDelegate keyPressed = null, bool includeTGL = false)
    {
        graphicInteractiveContext graphicInteractiveContext = _graphicDataSource.CreateInteractiveContext();
        graphicInteractiveContext.LocalInputHandler.ClearResultSelectedObjectList();
        _openContexts.Add(graphicInteractiveContext);
        if (includeTGL)
        {
            graphicInteractiveContext.SelectWithTemporaryGrafic();
        }

        graphicInteractiveContext.DisplayText(message ?? c46c92f20195decacad3f1b9a4ae0ad12(89522));
        object result = null;
        // Resets the type filter before adding the requested types.
        graphicInteractiveContext.InitSelectionByType();
        foreach (Type type in typeFilter)
        {
            graphicInteractiveContext.AddSelectionByType(type);
        }

        graphicInteractiveContext.CallDraggingMouseMoveFunction = (graphicInteractiveContext.CallDraggingMouseMove)Delegate.Combine(graphicInteractiveContext.CallDraggingMouseMoveFunction, (Delegate)new graphicInteractiveContext.CallDraggingMouseMove(delegate (graphicInteractiveContext.DraggingData d)
        {
            DrawDragging?.Invoke(d);
            mouseMove?.Invoke(d);
        }));
        // Combining with a null keyPressed leaves the existing key delegate as it is.
        graphicInteractiveContext.OnKeyDelegate1 = (graphicInteractiveContext.CallOnKeyEventDelegate)Delegate.Combine(graphicInteractiveContext.OnKeyDelegate1, (Delegate)keyPressed);
        while (graphicInteractiveContext.SelectObject() == InputKind.InputSelect)
        {
            result = graphicInteractiveContext.SelectedObject;
            if (result != null)
            {
                break;
            }

            graphicInteractiveContext.DisplayText(c46c92f20195decacad3f1b9a4ae0ad12(89551));
        }

        graphicInteractiveContext.CloseContext();
        _openContexts.Remove(graphicInteractiveContext);
        return result;
    }

    /// <summary>
    /// Like the type-filter overload, but typeFilter may be null and the predicate is both handed
    /// to the context and rechecked here; a rejected object counts as no selection and the loop
    /// asks again.
    /// </summary>
    public object PickElement(string message, Action<graphicInteractiveContext.DraggingData> mouseMove, graphicInteractiveContext.CallOnSelectionDelegate predicate, Type[] typeFilter, graphicInteractiveContext.CallOnKeyEventDelegate keyPressed = null)
    {
        graphicInteractiveContext graphicInteractiveContext = _graphicDataSource.CreateInteractiveContext();
        graphicInteractiveContext.LocalInputHandler.ClearResultSelectedObjectList();
        _ = _openContexts.Add(graphicInteractiveContext);
        graphicInteractiveContext.DisplayText(message ?? c46c92f20195decacad3f1b9a4ae0ad12(89522));
        object result = null;
        if (typeFilter != null)
        {
            foreach (Type type in typeFilter)
            {
                graphicInteractiveContext.AddSelectionByType(type);
            }
        }

        graphicInteractiveContext.SetSelectionDelegate(predicate);
        graphicInteractiveContext.SetDisplaylistSelectionDelegate(null);
        graphicInteractiveContext.CallDraggingMouseMoveFunction = (graphicInteractiveContext.CallDraggingMouseMove)Delegate.Combine(graphicInteractiveContext.CallDraggingMouseMoveFunction, (Delegate)new graphicInteractiveContext.CallDraggingMouseMove(delegate (graphicInteractiveContext.DraggingData d)
        {
            DrawDragging?.Invoke(d);
            mouseMove?.Invoke(d);
        }));
        graphicInteractiveContext.OnKeyDelegate1 = (graphicInteractiveContext.CallOnKeyEventDelegate)Delegate.Combine(graphicInteractiveContext.OnKeyDelegate1, (Delegate)keyPressed);
        while (graphicInteractiveContext.SelectObject() == InputKind.InputSelect)
        {
            result = graphicInteractiveContext.SelectedObject;
            if (predicate != null && !predicate(result))
            {
                result = null;
            }

            if (result != null)
            {
                break;
            }

            graphicInteractiveContext.DisplayText(c46c92f20195decacad3f1b9a4ae0ad12(89551));
        }

        graphicInteractiveContext.CloseContext();
        _openContexts.Remove(graphicInteractiveContext);
        return result;
    }

    /// <summary>
    /// Convenience overload that drops the isOriginal flag.
    /// </summary>
    public Point PickPoint(bool snap = false, Action<graphicInteractiveContext.DraggingData> mouseMove = null, string message = null, bool keepOpen = false, graphicInteractiveContext.CallOnKeyEventDelegate keyPressed = null)
    {
        bool isOriginal;
        return PickPoint(out isOriginal, snap, mouseMove, message, keepOpen, keyPressed);
    }

    /// <summary>
    /// Returns null when nothing is picked. With keepOpen the context stays open and registered, so
    /// the caller must close it later, for example through CloseAll.
    /// </summary>
    public Point PickPoint(out bool isOriginal, bool snap = false, Action<graphicInteractiveContext.DraggingData> mouseMove = null, string message = null, bool keepOpen = false, graphicInteractiveContext.CallOnKeyEventDelegate keyPressed = null)
    {
        graphicInteractiveContext graphicInteractiveContext = _graphicDataSource.CreateInteractiveContext();
        _ = _openContexts.Add(graphicInteractiveContext);
        graphicInteractiveContext.DisplayText(message ?? c46c92f20195decacad3f1b9a4ae0ad12(89628));
        graphicInteractiveContext.CallDraggingMouseMoveFunction = (graphicInteractiveContext.CallDraggingMouseMove)Delegate.Combine(graphicInteractiveContext.CallDraggingMouseMoveFunction, (Delegate)new graphicInteractiveContext.CallDraggingMouseMove(delegate (graphicInteractiveContext.DraggingData d)
        {
            DrawDragging?.Invoke(d);
            mouseMove?.Invoke(d);
        }));
        graphicInteractiveContext.OnKeyDelegate1 = (graphicInteractiveContext.CallOnKeyEventDelegate)Delegate.Combine(graphicInteractiveContext.OnKeyDelegate1, (Delegate)keyPressed);
        Point result = null;
        if (snap)
        {
            // With snapping, an existing named point is returned as the same object only when it
            // was selected in the graphics (isOriginal). Any other snapped point is converted into
            // a new valtenia Point.
            InterfacePointBase interfacePointBase = PickSnappedCoordinates(graphicInteractiveContext, out isOriginal);
            result = interfacePointBase switch
            {
                null => null,
                CommonDataNamedPoint commonDataNamedPoint when isOriginal => commonDataNamedPoint,
                _ => interfacePointBase.ToValteniaPoint()
            };
        }
        else if (graphicInteractiveContext.PickPoint(out var x, out var y, false))
        {
            isOriginal = false;
            result = new Point(x, y, 0.0);
        }
        else
        {
            isOriginal = false;
        }

        if (!keepOpen)
        {
            graphicInteractiveContext.CloseContext();
            _openContexts.Remove(graphicInteractiveContext);
        }

        return result;
    }

    /// <summary>
    /// Reads a number the user enters at a text location; returns the context's success flag, and
    /// value is whatever the context produced.
    /// </summary>
    public bool TryPickTextValue(string message, out double value, Action<graphicInteractiveContext.DraggingData> mouseMove = null)
    {
        graphicInteractiveContext graphicInteractiveContext = _graphicDataSource.CreateInteractiveContext();
        _ = _openContexts.Add(graphicInteractiveContext);
        graphicInteractiveContext.DisplayText(message ?? c46c92f20195decacad3f1b9a4ae0ad12(89653));
        graphicInteractiveContext.CallDraggingMouseMoveFunction = (graphicInteractiveContext.CallDraggingMouseMove)Delegate.Combine(graphicInteractiveContext.CallDraggingMouseMoveFunction, (Delegate)new graphicInteractiveContext.CallDraggingMouseMove(delegate (graphicInteractiveContext.DraggingData d)
        {
            DrawDragging?.Invoke(d);
            mouseMove?.Invoke(d);
        }));
        bool result = graphicInteractiveContext.SelectNumericAtText(out value);
        graphicInteractiveContext.CloseContext();
        _openContexts.Remove(graphicInteractiveContext);
        return result;
    }

    /// <summary>
    /// isOriginal is true only when an existing point object was selected; any coordinate-only
    /// result is a new point with z = 0.
    /// </summary>
    private static InterfacePointBase PickSnappedCoordinates(graphicInteractiveContext interactiveContext, out bool isOriginal)
    {
        interactiveContext.AddSelectionByType(typeof(InterfacePointBase));
        switch (interactiveContext.SelectObject(true, true, true, false, false))
        {
            case InputKind.InputNothing:
                isOriginal = false;
                // With no object hit, only a left mouse button yields a coordinate; any other
                // button returns null.
                if (!interactiveContext.LocalInputHandler.GetLastMouseButtonLeft())
                {
                    return null;
                }

                // Frozen coordinates take priority and are deep-copied, so the caller never holds
                // the context's own instance.
                if (interactiveContext.HasFrozenCoordinates)
                {
                    return interactiveContext.FrozenCoordinates.DeepCopy();
                }

                // Typed coordinates come next; otherwise the selected mouse position is used.
                if (interactiveContext.LocalInputHandler.GetHasPerformInputCoord())
                {
                    return new Point(interactiveContext.LocalInputHandler.GetResultWorldCoordX(), interactiveContext.LocalInputHandler.GetResultWorldCoordY(), 0.0);
                }

                interactiveContext.LocalInputHandler.GetSelectedCoord(out var x, out var y);
                return new Point(x, y, 0.0);
            case InputKind.InputSelect:
                isOriginal = true;
                return (InterfacePointBase)interactiveContext.SelectedObject;
            default:
                isOriginal = false;
                return null;
        }
    }

    /// <summary>
    /// On a cancelled pick the callback gets an empty list. Otherwise arcs are flattened with
    /// CreateCopyWithoutArcs before the vertex list goes to GetLineSlice.
    /// </summary>
    public void PickLineSlice(Action<IReadOnlyList<Point>> callback, IWin32Window owner, string message = "Linienspeicherlinie wählen")
    {
        CommonDataNamedLine commonDataNamedLine = PickElement<CommonDataNamedLine>(message);
        if (commonDataNamedLine == null)
        {
            callback?.Invoke(Array.Empty<Point>());
        }
        else
        {
            CommonDataNamedLine lineWithoutArcs = commonDataNamedLine.CreateCopyWithoutArcs(5.0);
            List<Point> points = lineWithoutArcs.VertexList.Select((CommonDataLineVertex v) => new Point(v)).ToList();
            GetLineSlice(points, callback, owner);
        }
    }

    /// <summary>
    /// Opens the section dialog for the polyline. The delegate passed to EditObject clears the
    /// markers and slices from Start to End, and calls the callback only if the slice has points.
    /// Lengths here are not 2D-only (measure2D: false).
    /// </summary>
    public void GetLineSlice(IReadOnlyList<Point> wholeLine, Action<IReadOnlyList<Point>> callback, IWin32Window owner)
    {
        PolyLineSlider polySlider = new PolyLineSlider(wholeLine, measure2D: false);
        SectionOfInterestOptions options = new SectionOfInterestOptions(polySlider, _graphicDataSource);
        ReusablePropertyEditor.EditObject(options, c46c92f20195decacad3f1b9a4ae0ad12(89694), delegate
        {
            options.ClearDisplay();
            IReadOnlyList<Point> readOnlyList = polySlider.Slice(options.Start, options.End);
            if (readOnlyList.Count != 0)
            {
                callback?.Invoke(readOnlyList);
            }
        }, owner, null, delegate (object s, GetCustomRowCellEditEventArgs e)
        {
            // Rows whose field name matches either of the two looked-up names get the ellipsis
            // editor from the options object.
            string fieldName = e.Row.Properties.FieldName;
            if (fieldName == c46c92f20195decacad3f1b9a4ae0ad12(17993) || fieldName == c46c92f20195decacad3f1b9a4ae0ad12(92650))
            {
                e.RepositoryItem = options.StationEdit;
            }
        }, new Size(350, 200));
    }

    public Point PickProjectedPointOnLine(IEnumerable<Point> linePoints, out Edge onEdge, Action<ValueTuple<graphicInteractiveContext.DraggingData, Point, Edge>> customDraw = null, string message = null)
    {
        return PickProjectedPointOnLine(linePoints.ToEdges().AsReadOnly(), out onEdge, customDraw, message);
    }

    /// <summary>
    /// On every mouse move, chooses the edge with positive 2D length nearest the cursor in 2D and
    /// intersects its line with a plane through the cursor whose normal is the edge direction. This
    /// gives the perpendicular foot. Example: edge (0,0)–(10,0) and cursor (4,3) give (4,0).
    /// </summary>
    public Point PickProjectedPointOnLine(IReadOnlyList<Edge> lineEdges, out Edge onEdge, Action<ValueTuple<graphicInteractiveContext.DraggingData, Point, Edge>> customDraw = null, string message = null)
    {
        Edge refEdge = null;
        Point projected = null;
        Point picked = PickPoint(snap: true, delegate (graphicInteractiveContext.DraggingData m)
        {
            Point world = m.World.ToValteniaPoint();
            refEdge = lineEdges.Where((Edge e) => e.Length2D > 0.0).OrderBy((Edge edge) => edge.As2D().DistanceTo(world)).FirstOrDefault();
            if (refEdge == null)
            {
                return;
            }

            Plane plane = new Plane(world, refEdge.As2D().ToVector3d());
            // A tighter absolute epsilon applies only between this push and the PopEpsilon below,
            // covering the intersection and containment test.
            Global.PushEpsilon(1E-08, Global.RelativeEpsilon, c46c92f20195decacad3f1b9a4ae0ad12(92657));
            projected = refEdge.ToLine().Intersect3d(plane);
            // A foot outside the edge snaps to the nearer endpoint, e.g. cursor (13,2) gives foot
            // (13,0), distances 13 and 3, so the end point (10,0) is used; a tie picks the end
            // point.
            if (!refEdge.CollinearContains(projected))
            {
                double distanceToStart = projected.DistanceTo(refEdge.StartPoint);
                double distanceToEnd = projected.DistanceTo(refEdge.EndPoint);
                projected = ((!(distanceToStart < distanceToEnd)) ? refEdge.EndPoint : refEdge.StartPoint);
            }

            Global.PopEpsilon();
            m.DGL.AddAdaptiveModesOn();
            m.DGL.AddHighlightColor();
            m.DGL.AddPoint2D(projected, 8.0, 2.0);
            m.DGL.AddLine2D(world, projected);
            m.DGL.StopHighlightMode();
            // Passes the mouse data, projected point and chosen edge so callers can add their own
            // drawing to the same display list.
            customDraw?.Invoke(new ValueTuple<graphicInteractiveContext.DraggingData, Point, Edge>(m, projected, refEdge));
        }, message);
        // The snapped pick itself is used only to tell pick from cancel; the returned point and
        // edge come from the last mouse-move projection.
        if (picked == null)
        {
            onEdge = null;
            return null;
        }

        onEdge = refEdge;
        return projected;
    }

    public double? PickLineStation(IReadOnlyList<Point> linePoints, string message = null, Action<ValueTuple<graphicInteractiveContext.DraggingData, Point, Edge>> customDraw = null, bool measure2D = true)
    {
        // Copies each point into a new Point object before projecting and measuring.
        linePoints = linePoints.Select((Point p) => new Point((InterfacePointBase)p)).ToList();
        Point point = PickProjectedPointOnLine(linePoints, out var onEdge, customDraw, message);
        if (point == null)
        {
            return null;
        }

        // With the default measure2D = true the station is a 2D distance along the line from its
        // first point to the projection on onEdge.
        return new PolyLineSlider(linePoints, measure2D).DistanceToStart(onEdge, point);
    }

    /// <summary>
    /// Closes every registered context, including those left open by PickPoint with keepOpen, then
    /// empties the set.
    /// </summary>
    public void CloseAll()
    {
        _openContexts.ForEach(delegate (graphicInteractiveContext c)
        {
            c.CloseContext();
        });
        _openContexts.Clear();
    }

    public void Redraw()
    {
        // Reruns the dragging loop with redraw on each open context so their drag graphics are
        // drawn again.
        _openContexts.ForEach(delegate (graphicInteractiveContext c)
        {
            c.RecallDraggingLoop(redraw: true);
        });
    }

    /// <summary>
    /// New picker on the same data source, with its own empty set of open contexts.
    /// </summary>
    public IElementPicker CreateNew()
    {
        return new ElementPicker(_graphicDataSource);
    }
}
