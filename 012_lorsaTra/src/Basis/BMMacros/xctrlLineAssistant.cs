/*
 * Lets the user split a stretch of a base polyline into consecutive segments and turns them into a
 * new BmMacroLine with station variants at every segment boundary. The segments are a doubly
 * linked chain of LineSegment objects, and their distance setters keep neighbouring boundaries
 * equal. The control keeps that chain in the same order in _lineSegments and in the items of the
 * segment combo box. Loading the control asks the user for the first segment. The combo buttons
 * then add, split or remove segments, and the property grid edits the selected one. Accept writes
 * one point for each sampled polyline vertex into the line, stores it and raises CloseRequested.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using valtenia.VectorGeometry;
using gardeZo.Interactive;
using solvino.zalroRia.BMMacros;
using solvino.zalroRia;
using solvino.drareTra;
using ixderen;
using zendaZa.torvaRel;
using fennoNor.garvotor_common;
using lorlaZa;
using Point = valtenia.VectorGeometry.Point;

namespace lorsaTra.Basis.BMMacros
{

    public partial class xctrlLineAssistant : DevExpress.XtraEditors.XtraUserControl, IClosableControl
    {

        /// <summary>
        /// Raised after the line has been stored, or when the first pick starts at or past the end
        /// of the polyline, so the host can close the control.
        /// </summary>
        public event Action CloseRequested;
        #region fields
        /// <summary>
        /// Interactive picker used for every distance selection on the map; its windows are closed
        /// when the parent form is disposed.
        /// </summary>
        private readonly ElementPicker _picker;
        /// <summary>
        /// The line being built; it is named on construction but filled with points only when
        /// Accept is clicked.
        /// </summary>
        private readonly BmMacroLine _line;
        private readonly IReadOnlyList<Point> _baseLinePoints;
        private readonly List<LineSegment> _lineSegments;
        /// <summary>
        /// Maps distances along _baseLinePoints to points and slices; every segment distance in
        /// this control is measured along this slider.
        /// </summary>
        private readonly PolyLineSlider _baseLineSlider;
        /// <summary>
        /// Total length of the base polyline, used as the upper clamp for every segment end
        /// distance.
        /// </summary>
        private readonly double _maxLength;
        #endregion

        #region LineSegment
         /// <summary>
         /// One stretch [StartDistance, EndDistance] of the base polyline in a doubly linked chain;
         /// the setters keep each segment's end equal to the next segment's start.
         /// </summary>
         sealed class LineSegment
        {
            /// <summary>
            /// Smallest allowed segment length; both setters clamp so that end minus start is never
            /// below this, except where the polyline length caps the end.
            /// </summary>
            public const double MIN_DISTANCE = 0.01;
            public const string DISPLAY_START = "Anfang";
            public const string DISPLAY_END = "Ende";
            public const string CAT_STATION_VARIANT = "Variante";
            public const string CAT_STATION_DISTANCE = "Stationierung";
            #region fields
            private double _startDistance;
            private double _endDistance;
            #endregion

            /// <summary>
            /// Creates a lone segment of minimal length: the EndDistance setter clamps startStation
            /// to startStation + MIN_DISTANCE, or to the polyline length if that is smaller.
            /// </summary>
            public LineSegment(double startStation, xctrlLineAssistant parent )
            {
                Parent = parent;
                _startDistance = startStation;
                EndDistance=startStation;

                Previous = null;
            }
            /// <summary>
            /// Used by Append, Prepend and Split, which set the raw fields and links in an object
            /// initializer so that no setter propagates before the links exist.
            /// </summary>
            private LineSegment(xctrlLineAssistant parent )
            {
                Parent = parent;
            }
            #region properties
            [Browsable(false)]
            public LineSegment Previous { get; private set; }

            [Browsable(false)]
            public LineSegment Next { get; private set; }

            [Browsable(false)]
            public bool First => Previous == null;

            [Browsable(false)]
            public bool Last => Next == null;

            [Browsable(false)]
            public xctrlLineAssistant Parent { get; }
            /// <summary>
            /// Station variant for the start boundary; the Accept handler writes it as StationNext
            /// of the segment's first point.
            /// </summary>
            [Category(CAT_STATION_VARIANT)]
            [DisplayName(DISPLAY_START)]
            public BmMacro.IStation StationVariantStart
            {
                get;set;
            }
            [DisplayName(DISPLAY_END)]
            [Category(CAT_STATION_VARIANT)]
            public BmMacro.IStation StationVariantEnd
            {
                get; set;
            }

            [Category(CAT_STATION_DISTANCE)]
            [DisplayName(DISPLAY_START)]
            public double StartDistance
            {
                get => _startDistance;
                // Clamps into [0, end − MIN_DISTANCE], then moves the previous segment's end
                // along. Example with [0,10],[10,20]: setting 5 on the second gives [0,5],[5,20],
                // and setting 25 is clamped to 19.99. A value below the previous segment's start
                // throws instead.
                set
                {
                    value = Math.Min(_endDistance - MIN_DISTANCE, value);
                    value = Math.Max(0, value);

                    if (!First)
                    {
                        if (value < Previous._startDistance)
                            throw new ArgumentException();
                        Previous._endDistance = value;
                    }
                    _startDistance = value;
                }
            }

            [Category(CAT_STATION_DISTANCE)]
            [DisplayName(DISPLAY_END)]
            public double EndDistance
            {
                get => _endDistance;
                // Mirror of StartDistance: clamps into [start + MIN_DISTANCE, polyline length],
                // throws if past the next segment's end, otherwise moves the next segment's start
                // along.
                set
                {
                    value = Math.Max(_startDistance + MIN_DISTANCE, value);
                    value = Math.Min(Parent._maxLength, value);

                    if (!Last)
                    {
                        if (value > Next._endDistance)
                            throw new ArgumentException();
                        Next._startDistance = value;
                    }
                    _endDistance = value;
                }
            }

            #endregion
            #region methods
            /// <summary>
            /// Adds a segment after the last one, starting at this end; the EndDistance setter
            /// clamps the given distance, so a distance at or before this end yields a
            /// MIN_DISTANCE-long segment.
            /// </summary>
            public LineSegment Append(double distance)
            {
                if (!Last)
                    throw new InvalidOperationException();



                Next = new LineSegment(Parent)
                {
                    Previous=this,
                    _startDistance = EndDistance,
                };
                Next.EndDistance = distance;

                return Next;
            }
            /// <summary>
            /// Adds a segment before the first one, ending at this start; the new segment has no
            /// Previous, so its StartDistance setter only clamps into [0, end − MIN_DISTANCE].
            /// </summary>
            public LineSegment Prepend(double distance)
            {
                if (!First)
                    throw new InvalidOperationException();

                Previous = new LineSegment(Parent)
                {
                    Next=this,
                    _endDistance= StartDistance
                };
                Previous.StartDistance = distance;

                return Previous;
            }

            /// <summary>
            /// Cuts this segment at start (which must lie strictly inside it) and returns the new
            /// right part, which takes over the old end and the old Next.
            /// </summary>
            public LineSegment Split(double start)
            {
                if (!InBoundsExclusive(start))
                    throw new ArgumentException();

                var oldNext = Next;
                var newSegment = new LineSegment(Parent)
                {
                    _startDistance = start,
                    _endDistance = _endDistance,
                    StationVariantEnd = StationVariantEnd,
                    StationVariantStart = StationVariantEnd,
                    Next = Next,
                    Previous=this,
                };
                // The new segment must be linked as Next before EndDistance is set below, so the
                // setter moves the new segment's start and leaves the old neighbour untouched.
                Next = newSegment;
                if (oldNext != null)
                    oldNext.Previous = newSegment;

                EndDistance = start;

                return newSegment;
            }

            /// <summary>
            /// Unlinks this segment and gives its range to its neighbours; returns false for a lone
            /// segment, which cannot be removed.
            /// </summary>
            public bool Remove()
            {
                if (First)
                {
                    if (Last)
                        return false;
                    else
                    {
                        // Next still points back to this segment here, so the setter's propagation
                        // only touches this segment, which is about to be dropped.
                        Next.StartDistance = StartDistance;

                        Next.Previous = null;
                        return true;
                    }
                }
                else
                {
                    if (Last)
                    {
                        // Previous.EndDistance propagates into this segment's start before the
                        // link is cut, which is harmless for the same reason.
                        Previous.EndDistance = EndDistance;
                        Previous.Next = null;
                        return true;
                    }
                    else
                    {
                        // A middle segment is split between both neighbours at its midpoint:
                        // removing [10,20] from [0,10],[10,20],[20,30] gives [0,15],[15,30].
                        var newDist = (_startDistance + _endDistance) / 2;

                        // Relinking first makes the EndDistance setter propagate into Next instead
                        // of the removed segment; newDist is below Next's end, so no exception
                        // occurs.
                        Previous.Next = Next;
                        Previous.EndDistance = newDist;

                        Next.Previous = Previous;
                        Next.StartDistance = newDist;

                        return true;
                    }
                }
            }

            /// <summary>
            /// Strict bounds: a distance exactly on a segment boundary is inside no segment.
            /// </summary>
            public bool InBoundsExclusive(double distance) => distance > _startDistance && distance < _endDistance;

            public override string ToString()
        {
                return $"{StartDistance} -> {EndDistance}";
            }
            #endregion

        }
        #endregion
        #region Properties
        /// <summary>
        /// The segment selected in the combo box; Draw and the distance picker require it to be
        /// set.
        /// </summary>
        private LineSegment Current => (LineSegment)comboBoxEditSegments.EditValue;
        private LineSegment First => _lineSegments.First();
        private LineSegment Last => _lineSegments.Last();
        #endregion
        #region Constructor
        /// <summary>
        /// Prepares the new line and the station choices; no segment exists until the Load handler
        /// has run.
        /// </summary>
        public xctrlLineAssistant(BmMacro macro, IReadOnlyList<Point> line)
        {
            InitializeComponent();

            // Takes the next free name based on "Linie" among the lines already stored.
            _line = new BmMacroLine(macro, Naming.GetNextName<BmMacroLine>(BmMacroStorage.Default.Lines.Values, l => l.Name, "Linie", false));
            _picker = new ElementPicker(baseModuleInterface.GI);
            _baseLinePoints = line;
            _baseLineSlider = new PolyLineSlider(_baseLinePoints, true, false, true);
            _maxLength = _baseLineSlider.Length;

            _lineSegments = new List<LineSegment>();

            textEditName.EditValue = _line.Name;
            // The station choices are all stations of the macro plus the Interpolated and
            // Interrupted variants.
            repositoryItemComboBoxStations.Items.AddRange(macro.Stations.Values.Append<BmMacro.IStation>(macro.Interpolated).Append(macro.Interrupted).ToArray());
            // Makes the property grid use this combo box for every IStation property, so
            // StationVariantStart and StationVariantEnd are picked from the list above.
            propertyGridControl1.DefaultEditors.Add(typeof(BmMacro.IStation), repositoryItemComboBoxStations);
        }
        #endregion
        #region Eventhandler
        /// <summary>
        /// Converts the segments, in list order, into line points and then stores the line and
        /// refreshes the dependent views.
        /// </summary>
        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            var slider = new LineOffsetTriangulator.PointSnappingTree(1, _baseLinePoints.First(), 0.001);
            BmMacroLine.LinePoint lastPoint = null;
            foreach (var l in _lineSegments)
            {

                // Each slice is the polyline between the segment bounds; because the ends of
                // adjacent segments are equal, a slice's first point is the previous slice's last
                // point.
                var slice = _baseLineSlider.Slice(l.StartDistance, l.EndDistance);

                //erster Punkt
                if (lastPoint == null)
                    lastPoint = _line.AddPoint(slice.First(), BmMacroLine.UpReferenceModeChanges.NoChange, BmMacroLine.ForcedUpVectorModeChanges.NoChange);
                // The point at a boundary is shared: it keeps the previous segment's end variant
                // as StationPrev and receives this segment's start variant as StationNext.
                lastPoint.StationNext = l.StationVariantStart;


                //innere Punkte
                foreach (var i in slice.Skip(1).Take(slice.Count - 2))
                {
                    // Vertices strictly inside a segment get the Interpolated variant on both
                    // sides; a two-point slice has none.
                    lastPoint = _line.AddPoint(i, BmMacroLine.UpReferenceModeChanges.NoChange, BmMacroLine.ForcedUpVectorModeChanges.NoChange);

                    lastPoint.StationPrev=_line.Macro.Interpolated;
                    lastPoint.StationNext = _line.Macro.Interpolated;

                }


                //letzter Punkt
                lastPoint = _line.AddPoint(slice.Last(), BmMacroLine.UpReferenceModeChanges.NoChange, BmMacroLine.ForcedUpVectorModeChanges.NoChange);
                // The end point becomes lastPoint, so the next iteration completes it with that
                // segment's start variant instead of adding it again.
                lastPoint.StationPrev = l.StationVariantEnd;

            }

            // Points are only added above, so the triangulation is updated once after the last
            // one.
            _line.UpdateTriangulations(false);

            BmMacroStorage.Default.AddLine(_line);

            baseModuleInterface._Instance.GC.AddBufferedObject(_line);

            CommonData3DKoerperTool.RefreshNodeData();
            xctrl3DKoerperSpeicher._Instance.ReloadNodes();

            talneRa_BS.RefreshNodesAndGrafic();


            // Requests closing only after the line has been stored and every view refreshed.
            CloseRequested?.Invoke();

        }
        /// <summary>
        /// Runs the initial two-step pick (start, then end of the first segment) and creates the
        /// first segment.
        /// </summary>
        private void xctrlLineAssistant_Load(object sender, EventArgs e)
        {
            // The picker and the temporary drawings outlive this control until its form is
            // disposed, so they are cleaned up there.
            ParentForm.Disposed += (x, y) =>
            {
                _picker.CloseAll();
                baseModuleInterface.GI.TempDisplayLists.Clear();
                baseModuleInterface.GI.RedrawTemp();
            };

            // A cancelled start pick begins at distance 0; a start at or beyond the polyline
            // length is rejected and the control closes.
            var start = _picker.PickLineStation(_baseLinePoints, "Distanz auswählen", null, true);
            if (!start.HasValue)
                start = 0;
            else if (start >= _baseLineSlider.Length)
            {
                var result = garvotorMessageBox.ShowMessage("Am Ende der Polylinie kann keine neue Strecke begonnen werden", "Fehler", this);
                CloseRequested?.Invoke();
                return;
            }
            // The end is picked on the rest of the polyline from start onward.
            var slice = _baseLineSlider.Slice(start.Value, double.PositiveInfinity);
            double? end;

            end = _picker.PickLineStation(slice, "Ende der ersten Strecke auswählen", m =>
            {
                m.Item1.DGL.StartHighlightMode(false);
                m.Item1.DGL.AddPolyline2D(slice.ToGeoLine2D(false), 5);
            }, true);

            // The picked value is relative to the slice, so start is added; a cancelled pick stays
            // null and the segment then runs to the end of the polyline.
            end = end + start.Value;

            var first = new LineSegment(start.Value, this)
            {
                EndDistance = end ?? _baseLineSlider.Length
            };
            AddSegment(first);
            Redraw();
        }

        /// <summary>
        /// The Delete button is enabled only with more than one segment, matching
        /// LineSegment.Remove, which refuses to remove a lone segment.
        /// </summary>
        private void UpdateRemoveButton()
        {
            comboBoxEditSegments.Properties.Buttons.Single(b => b.Kind == ButtonPredefines.Delete).Enabled = _lineSegments.Count > 1;
        }
        /// <summary>
        /// Appends to both _lineSegments and the combo items so their indices stay equal, then
        /// selects the segment and redraws.
        /// </summary>
        private void AddSegment(LineSegment segment)
        {
            _lineSegments.Add(segment);
            var index = comboBoxEditSegments.Properties.Items.Add(segment);
            UpdateRemoveButton();
            SetSegment(segment);
            Redraw();
        }
        /// <summary>
        /// Inserts at the same index in the list and the combo items; RemoveCurrent relies on that
        /// index match.
        /// </summary>
        private void InsertSegment(int index, LineSegment segment)
        {
            _lineSegments.Insert(index, segment);
            comboBoxEditSegments.Properties.Items.Insert(index, segment);
            UpdateRemoveButton();
            SetSegment(segment);
            Redraw();


        }

        /// <summary>
        /// Yields the segment boundaries: the first start, then every end, so n segments give n + 1
        /// points.
        /// </summary>
        private IEnumerable<Point> GetCurrentPoly()
        {
            Edge edge = default;
            yield return _baseLineSlider.Slide(_lineSegments.First().StartDistance, out edge);

            foreach (var s in _lineSegments)
                yield return _baseLineSlider.Slide(s.EndDistance, out edge);
        }

        /// <summary>
        /// Replaces the temporary display list with the current state of the segments.
        /// </summary>
        private void Redraw()
        {
            baseModuleInterface.GI.TGL.Clear();
            Draw(baseModuleInterface.GI.TGL);
            baseModuleInterface.GI.RedrawTemp();

        }
        /// <summary>
        /// Draws the boundary points and the covered polyline in blue, then the selected segment's
        /// start in green and its end in red.
        /// </summary>
        private void Draw(localDisplayList gl)
        {
            var first = _lineSegments.First();
            var last = _lineSegments.Last();





            gl.AddAdaptiveModesOn();
            gl.StopHighlightMode();
            gl.AddColorDef(Color.Blue);

            foreach (var p in GetCurrentPoly())
            {
                gl.AddPoint2D(p, 6, 2);
            }

            // The stretch from the first start to the last end is continuous, because adjacent
            // segments share their boundaries.
            IReadOnlyList<Point> slice = _baseLineSlider.Slice(first.StartDistance, last.EndDistance);
            gl.AddPolyline2D(slice.ToGeoLine2D(false), 2);


            Edge edge = default;
            gl.AddColorDef(Color.Green);
            gl.AddPoint2D(_baseLineSlider.Slide(Current.StartDistance, out edge), 8, 3);

            gl.AddColorDef(Color.Red);
            gl.AddPoint2D(_baseLineSlider.Slide(Current.EndDistance, out edge), 8, 3);
        }
        #endregion

        #region Eventhandler


        private void textEditName_EditValueChanged(object sender, EventArgs e)
        {
            _line.Name = textEditName.Text;
        }

        private void comboBoxEditSegments_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// Asks for one distance on the whole polyline and either prepends, appends or splits,
        /// depending on where it lies.
        /// </summary>
        private void AddOrInsertSegment()
        {
            // The combo is disabled while the modal pick runs, so the selection cannot change
            // underneath it.
            comboBoxEditSegments.Enabled = false;
            double? distance = _picker.PickLineStation(_baseLinePoints, "Distanz auswählen", m =>
            {
                Draw(m.Item1.DGL);
                m.Item1.DGL.StartHighlightMode(false);
                m.Item1.DGL.AddPolyline2D(_baseLinePoints.ToGeoLine2D(false), 5);
            }, true);
            comboBoxEditSegments.Enabled = true;

            if (!distance.HasValue)
                return;

            // More than 0.01 before the first start prepends; First is still the old first segment
            // here, because the list is updated afterwards by InsertSegment.
            if (distance.Value < First.StartDistance - 0.01)
            {
                var seg = First.Prepend(distance.Value);
                // The new segment takes over the old first segment's start variant for both of its
                // ends.
                seg.StationVariantEnd = First.StationVariantStart;
                seg.StationVariantStart = seg.StationVariantEnd;
                InsertSegment(0, seg);
            }
            else if (distance.Value > Last.EndDistance + 0.01)
            {
                // Same for more than 0.01 past the last end: Last is still the old last segment
                // when its end variant is copied.
                var seg = Last.Append(distance.Value);
                seg.StationVariantStart = Last.StationVariantEnd;
                seg.StationVariantEnd = seg.StationVariantStart;

                AddSegment(seg);
            }
            else
            {
                // Otherwise the pick must lie strictly inside a segment. With [0,10],[10,20],
                // picking exactly 10, or 20.005 (within 0.01 past the end), finds no segment and
                // shows "Ungültige Auswahl".
                var segment = _lineSegments.FirstOrDefault(s => s.InBoundsExclusive(distance.Value));
                if (segment == null)
                {
                    garvotorMessageBox.ShowMessage("Ungültige Auswahl", "Fehler", this);
                    return;
                }

                // The new right part goes directly after the split segment, at the end of the list
                // if the split segment was last.
                var seg = segment.Split(distance.Value);
                var index = _lineSegments.IndexOf(segment);
                if (index == _lineSegments.Count - 1)
                    AddSegment(seg);
                else
                    InsertSegment(index + 1, seg);

            }


        }

        /// <summary>
        /// Removes the selected segment and selects the one now at its index, or the new last one.
        /// Removing index 2 of 3 selects index 1.
        /// </summary>
        private void RemoveCurrent()
        {
            var oldIndex = comboBoxEditSegments.SelectedIndex;
 

            // The Delete button is disabled for a lone segment, so Remove returning false here is
            // an inconsistent state.
            if (!Current.Remove())
                throw new InvalidOperationException();

            _lineSegments.RemoveAt(oldIndex);
            comboBoxEditSegments.Properties.Items.RemoveAt(oldIndex);

            // Moves the selection index back by one when the last segment was removed.
            oldIndex = Math.Min(_lineSegments.Count - 1, oldIndex);

            UpdateRemoveButton();
            SetSegment(_lineSegments[oldIndex]);
            Redraw();
        }

        /// <summary>
        /// Plus adds, prepends or splits a segment; Delete removes the selected one; other buttons,
        /// such as the dropdown, are ignored.
        /// </summary>
        private void comboBoxEditSegments_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Plus:
                    AddOrInsertSegment();
                    break;

                case ButtonPredefines.Delete:
                    RemoveCurrent();
                    break;
            }
        }

        /// <summary>
        /// Lets the user pick a new start or end within the range its setter accepts without
        /// throwing: a start between the previous segment's start (or 0) and this end, or an end
        /// between this start and the next segment's end (or the end of the polyline).
        /// </summary>
        private double? PickDistance(LineSegment segment, bool start)
        {
            double borderStart;
            double borderEnd;
            string question;
            if (start)
            {
                borderStart = segment.First ? 0 : segment.Previous.StartDistance;
                borderEnd = segment.EndDistance;
                question = "Distanz auswählen";
            }
            else
            {
                borderStart = segment.StartDistance;
                borderEnd = segment.Last ? double.PositiveInfinity : segment.Next.EndDistance;
                question = "Ende auswählen";
            }

            var slice = _baseLineSlider.Slice(borderStart, borderEnd);
            
            var result = _picker.PickLineStation(slice, question, m =>
            {
                m.Item1.DGL.StartHighlightMode(false);
                m.Item1.DGL.AddPolyline2D(slice.ToGeoLine2D(false), 5);
            }, true);

            // The pick is relative to the slice, so borderStart is added; a cancelled pick stays
            // null.
            return result + borderStart;
        }

        /// <summary>
        /// Handles the pick button of a distance cell: picks on the map, then writes the result
        /// through the grid editor so the property setter clamps it and updates the neighbours.
        /// </summary>
        private void repositoryItemButtonEditStation_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var propertyRow = propertyGridControl1.FocusedRow;
            // The editor is closed during the pick and reopened afterwards on the remembered row.
            propertyGridControl1.CloseEditor();

            bool start;
            // Which bound to pick follows from the property name of the focused row; only the two
            // distance rows use this button editor.
            switch (propertyRow.Properties.FieldName)
            {
                case nameof(LineSegment.StartDistance):
                    start = true;
                    break;

                case nameof(LineSegment.EndDistance):
                    start = false;
                    break;

                default:
                    throw new InvalidOperationException();
            }

            var result = PickDistance(Current, start);


            propertyGridControl1.FocusedRow = propertyRow;
            propertyGridControl1.ShowEditor();
            propertyGridControl1.ActiveEditor.EditValue = result;
            // Posting pushes the value into the segment property, so its clamping and neighbour
            // updates apply before the redraw.
            var posted = propertyGridControl1.PostEditor();
            Redraw();
        }

        /// <summary>
        /// Gives both distance rows the numeric button editor with the pick button; other rows keep
        /// their default editors.
        /// </summary>
        private void propertyGridControl1_CustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e)
        {
            // Throws unless the parent row's value is a LineSegment.
            if (!(e.Row.ParentRow.Properties.Value is LineSegment))
                throw new InvalidOperationException();


            switch (e.Row.Properties.FieldName)
            {
                case nameof(LineSegment.StartDistance):
                case nameof(LineSegment.EndDistance):
                    e.RepositoryItem = repositoryItemButtonEditStation;
                    break;
            }
        }

        /// <summary>
        /// Any cell edit may have moved boundaries, so the map is redrawn.
        /// </summary>
        private void propertyGridControl1_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            Redraw();
        }

        /// <summary>
        /// A new selection rebuilds the property grid for that segment and redraws the start and
        /// end markers.
        /// </summary>
        private void comboBoxEditSegments_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdatePropertyGrid();
            Redraw();
        }
        /// <summary>
        /// Selecting by setting EditValue makes Current return this segment.
        /// </summary>
        private void SetSegment(LineSegment segment)
        {
            comboBoxEditSegments.EditValue = segment;
        }

        private void UpdatePropertyGrid()
        {
            // Rows are cleared before assigning the object, so they are rebuilt for the new
            // segment.
            propertyGridControl1.Rows.Clear();
            propertyGridControl1.SelectedObject = Current;
        }

        /// <summary>
        /// Posts the chosen station at once, so it is stored in the segment without leaving the
        /// cell.
        /// </summary>
        private void repositoryItemComboBoxStations_EditValueChanged(object sender, EventArgs e)
        {
            var posted = propertyGridControl1.PostEditor();
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
        private RepositoryItemButtonEdit repositoryItemButtonEditStation;
        private RepositoryItemComboBox repositoryItemComboBoxStations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSegments;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSegments;

        /// <summary>
        /// The Delete button of the segment combo is constructed with its enabled flag false, which
        /// matches a single initial segment; ActionButtonIndex 2 points to the Combo button.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditSegments = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            this.propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.repositoryItemButtonEditStation = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemComboBoxStations = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSegments = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSegments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxStations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSegments)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEditSegments);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Controls.Add(this.simpleButtonAccept);
            this.layoutControl1.Controls.Add(this.propertyGridControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1036, 306, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(443, 247);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEditSegments
            // 
            this.comboBoxEditSegments.Location = new System.Drawing.Point(112, 12);
            this.comboBoxEditSegments.Name = "comboBoxEditSegments";
            this.comboBoxEditSegments.Properties.ActionButtonIndex = 2;
            this.comboBoxEditSegments.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, false, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSegments.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditSegments.Size = new System.Drawing.Size(319, 20);
            this.comboBoxEditSegments.StyleController = this.layoutControl1;
            this.comboBoxEditSegments.TabIndex = 11;
            this.comboBoxEditSegments.SelectedValueChanged += new System.EventHandler(this.comboBoxEditSegments_SelectedValueChanged);
            this.comboBoxEditSegments.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboBoxEditSegments_ButtonClick);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(44, 213);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(175, 20);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 8;
            this.textEditName.EditValueChanged += new System.EventHandler(this.textEditName_EditValueChanged);
            // 
            // simpleButtonAccept
            // 
            this.simpleButtonAccept.Location = new System.Drawing.Point(223, 213);
            this.simpleButtonAccept.Name = "simpleButtonAccept";
            this.simpleButtonAccept.Size = new System.Drawing.Size(208, 22);
            this.simpleButtonAccept.StyleController = this.layoutControl1;
            this.simpleButtonAccept.TabIndex = 5;
            this.simpleButtonAccept.Text = "Akzeptieren";
            this.simpleButtonAccept.Click += new System.EventHandler(this.simpleButtonAccept_Click);
            // 
            // propertyGridControl1
            // 
            this.propertyGridControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.propertyGridControl1.Location = new System.Drawing.Point(12, 36);
            this.propertyGridControl1.Name = "propertyGridControl1";
            this.propertyGridControl1.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.Categorized;
            this.propertyGridControl1.OptionsView.AllowReadOnlyRowAppearance = DevExpress.Utils.DefaultBoolean.True;
            this.propertyGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditStation,
            this.repositoryItemComboBoxStations});
            this.propertyGridControl1.ShowButtonMode = DevExpress.XtraVerticalGrid.ShowButtonModeEnum.ShowForFocusedRow;
            this.propertyGridControl1.Size = new System.Drawing.Size(419, 173);
            this.propertyGridControl1.TabIndex = 4;
            this.propertyGridControl1.CustomRecordCellEdit += new DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventHandler(this.propertyGridControl1_CustomRecordCellEdit);
            this.propertyGridControl1.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridControl1_CellValueChanged);
            // 
            // repositoryItemButtonEditStation
            // 
            this.repositoryItemButtonEditStation.AutoHeight = false;
            this.repositoryItemButtonEditStation.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repositoryItemButtonEditStation.DisplayFormat.FormatString = "0.000";
            this.repositoryItemButtonEditStation.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemButtonEditStation.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.repositoryItemButtonEditStation.MaskSettings.Set("mask", "0.000");
            this.repositoryItemButtonEditStation.MaskSettings.Set("MaskManagerSignature", "");
            this.repositoryItemButtonEditStation.MaskSettings.Set("RestoreEditValueOnClearField", null);
            this.repositoryItemButtonEditStation.MaskSettings.Set("ValueType", typeof(double));
            this.repositoryItemButtonEditStation.MaskSettings.Set("EditMask", "n");
            this.repositoryItemButtonEditStation.Name = "repositoryItemButtonEditStation";
            this.repositoryItemButtonEditStation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditStation_ButtonClick);
            // 
            // repositoryItemComboBoxStations
            // 
            this.repositoryItemComboBoxStations.AutoHeight = false;
            this.repositoryItemComboBoxStations.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxStations.Name = "repositoryItemComboBoxStations";
            this.repositoryItemComboBoxStations.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemComboBoxStations.EditValueChanged += new System.EventHandler(this.repositoryItemComboBoxStations_EditValueChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItemName,
            this.layoutControlItemSegments});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(443, 247);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.propertyGridControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(423, 177);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonAccept;
            this.layoutControlItem2.Location = new System.Drawing.Point(211, 201);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(212, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItemName
            // 
            this.layoutControlItemName.Control = this.textEditName;
            this.layoutControlItemName.Location = new System.Drawing.Point(0, 201);
            this.layoutControlItemName.Name = "layoutControlItemName";
            this.layoutControlItemName.Size = new System.Drawing.Size(211, 26);
            this.layoutControlItemName.Text = "Name";
            this.layoutControlItemName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemName.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItemName.TextToControlDistance = 5;
            // 
            // layoutControlItemSegments
            // 
            this.layoutControlItemSegments.Control = this.comboBoxEditSegments;
            this.layoutControlItemSegments.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSegments.Name = "layoutControlItemSegments";
            this.layoutControlItemSegments.Size = new System.Drawing.Size(423, 24);
            this.layoutControlItemSegments.Text = "Abschnitte";
            this.layoutControlItemSegments.TextSize = new System.Drawing.Size(88, 13);
            // 
            // xctrlLineAssistant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlLineAssistant";
            this.Size = new System.Drawing.Size(443, 247);
            this.Load += new System.EventHandler(this.xctrlLineAssistant_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSegments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxStations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSegments)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
