/*
 * Extends a line from two picked points by a distance the user types in, as one mode of the
 * triangulation editor. A first click stores the start point, and a second click supplies the
 * point to extend beyond. While the mouse moves, a point marker and an arrow preview the pick and
 * show the current distance. The Options result usage chooses the outcome. One choice adds a new
 * two-point polyline from the start to the extended point. The other moves the second point of an
 * editable item onto the extension and returns an undo record.
 */
using valtenia.VectorGeometry;
using DevExpress.XtraEditors.Mask;
using lorlaZa;
using gardeZo.Interactive;
using static alveRo.Control3D;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace lorsaTra.Common.TriangulationEditor;

public partial class TriangulationEditor
{
        /// <summary>
        /// Mode state is just _startPoint. It is null while waiting for the first click and set
        /// while waiting for the second; Clear returns it to null after each extension or abort.
        /// </summary>
        private sealed class ExtendLine : BaseEditorMode
        {
            private readonly PointIndicator _startPointIndicator;
            private readonly ArrowIndicator _arrowIndicator;

            private readonly Options _options;
            
            /// <summary>
            /// A null value means no start point has been picked yet. MouseDown, UpdateMove and
            /// GetFilter all branch on it.
            /// </summary>
            private Point _startPoint = null;
            
            public ExtendLine(TriangulationEditor editor) : base(editor)
            {
                _arrowIndicator = new ArrowIndicator(System.Drawing.Color.Blue, _editor.UI3DScale, true, false);
                _startPointIndicator = new PointIndicator(System.Drawing.Color.Blue, _editor.UI3DScale, 5f,true,false);

                // New instances start by creating a polyline rather than moving the second point.
                _options = new Options
                {
                    ResultUsage = Options.ResultUsages.CreatePolyline
                };
            }

            public override IEditorModeOptions EditorOptions => _options;

            public override IReadOnlyList<(garvotor_interface_drawable Item, string DisplayName)> DisplayItems => new List<(garvotor_interface_drawable, string)>
            {
                ( _startPointIndicator, "Start Point" ), ( _arrowIndicator, "Offset Indicator" )
            }.AsReadOnly();


            public override string ToolTip => "Extend line defined by second point";

            public override string ImageKey => "lineSegment2.ico";
            public override ModeCategories EditorCategory => ModeCategories.Edit;

            public override void Abort() => Clear();

            /// <summary>
            /// Once a start point exists in move mode, only editable items can be hit, because the
            /// second pick must land on a point of an EditableItem that Extend can move. Otherwise
            /// proxy points and edge collections are also allowed.
            /// </summary>
            public override Func<object, bool> GetFilter()
            {
                if (_options.ResultUsage == Options.ResultUsages.MoveTargetToNew && _startPoint != null)
                    return MakeFilter(SelectionCategories.Editable);
                return MakeFilter(SelectionCategories.Editable | SelectionCategories.ProxyPoint |
                                  SelectionCategories.EdgeCollection);
            }

            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, System.Windows.Input.MouseEventArgs args)
            {
                // In move mode the pick snaps to an existing point so that MovePoints can find it;
                // otherwise the current modifier keys decide how the point is picked.
                var target = _options.ResultUsage == Options.ResultUsages.MoveTargetToNew ? PickPoint(rayHit, PointPick.OnPoint) : PickPoint(rayHit, System.Windows.Forms.Control.ModifierKeys);
                if (_startPoint == null)
                {
                    _startPoint = target;
                    _startPointIndicator.Update(target);
                    return null;
                }

                // The second click passes the object under the cursor on to Extend. Clear then
                // runs whether or not Extend returned a result, so the next click starts over.
                var res = Extend(_startPoint, target, rayHit.ConnectedObject);
                Clear();
                return res;
            }

            private void Clear()
            {
                _startPoint = null;
                _startPointIndicator.Disable();
                _arrowIndicator.Disable();
            }

            public override string ToString() => "Extend";

            public override void UpdateMove(ConnectedRayHitTestResult rayHit)
            {
                var forTransform = _options.ResultUsage == Options.ResultUsages.MoveTargetToNew;
                var hint = (_startPoint == null ? "Pick Start" : "Pick End") + "\r\n" + (forTransform ? "Second Point will be moved" : "Extend line with new point");
                // With nothing under the cursor, the arrow is hidden. The start marker stays
                // visible if a start point was already fixed.
                if (rayHit == null)
                {
                    if (_startPoint == null)
                    {
                        _startPointIndicator.Disable();
                    }
                    _arrowIndicator.Disable();
                    Hint(hint, ToString());
                    return;
                }

                var target = forTransform ? PickPoint(rayHit, PointPick.OnPoint) : PickPoint(rayHit, System.Windows.Forms.Control.ModifierKeys);
                if (_startPoint == null)
                {
                    _startPointIndicator.Update(target);
                    _startPointIndicator.Enable();
                    _arrowIndicator.Disable();
                }
                else if (!Point.ExactPointEquality.Equals(_startPoint, target))
                {
                    _arrowIndicator.SetPoints(_startPoint, target);
                    _arrowIndicator.Enable();
                    hint += string.Format("\r\nDist {0:0.00}", _startPoint.DistanceTo(target));
                }

                Hint(hint);
            }

            /// <summary>
            /// Computes the extended point as b plus the unit direction from a to b, scaled by the
            /// typed distance. It returns null when the points coincide or the dialog is cancelled.
            /// </summary>
            private IUndoRedo Extend(Point a, Point b, object hitObject)
            {
                var forTransform = _options.ResultUsage == Options.ResultUsages.MoveTargetToNew;
                // Identical points give a direction of zero length, which cannot be normalized, so
                // nothing is created.
                if (Point.ExactPointEquality.Equals(a, b))
                    return null;
                if (!ReusablePopup.TryGetResult<double>(ToString(), "Distance",
                        double.Parse, out var distance, MaskType.Numeric, null, "ShowLastDirection"))
                    return null;
                // For example, with a=(0,0,0), b=(3,4,0) and distance 2, the unit direction is
                // (0.6,0.8,0), diff is (1.2,1.6,0) and target is (4.2,5.6,0). A negative distance
                // moves back toward a.
                var diff = (b - a).ToVector3d().Normalize() * distance;
                var target = b + diff;
                if (forTransform)
                {
                    // Move mode needs the hit object to be an EditableItem; anything else throws.
                    if (!(hitObject is EditableItem tag))
                        throw new ArgumentException("unknown hit object");
                    // The triangles before and after the move are recorded per item in the undo
                    // map, so the returned record can restore them.
                    var success = tag.MovePoints(b, target, out var oldTriangles, out var newTriangles);
                    var undoMap = CreateDefaultUndoRedoMap();
                    undoMap[tag] = (oldTriangles, newTriangles);

                    _editor.RedrawTriangulation();

                    return new DefaultUndoRedo(undoMap, "Extend");
                }

                // The polyline runs from a to the extended point, not from b. Because this branch
                // returns null, the caller receives no undo record for it.
                var editor = _editor.AddPolyline(_editor.DisplayRootId, new [] {a,target},
                    $"Extended line with delta {target.DistanceTo(a):0.00}", false, true);
                _editor.RedrawTriangulation();
                _editor.RefreshDataSource();
                return null;
            }


            /// <summary>
            /// The property grid edits these options, and the enum editor from GetDefaultEditors
            /// shows the ResultUsages values.
            /// </summary>
            private sealed class Options : BaseOptions
            {
                public enum ResultUsages
                {
                    [Description("Als Linie absetzen")]
                    CreatePolyline,
                     [Description("Zweiten Punkt auf Verlängerung schieben")]
                    MoveTargetToNew
                }

                [DisplayName("Verwendung")] [Category("Ergebnis")]
                public ResultUsages ResultUsage { get; set; }

                public override IEnumerable<DevExpress.XtraVerticalGrid.Rows.DefaultEditor> GetDefaultEditors()
                {
                    yield return new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(typeof(ResultUsages),
                        CreateRepositoryItemFromEnum<ResultUsages>());
                }
            }
        }
}
