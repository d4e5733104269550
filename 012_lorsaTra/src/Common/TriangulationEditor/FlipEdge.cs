/*
 * Editor mode that flips the edge nearest a click to the other diagonal of the two triangles
 * sharing it, replacing that pair in the editable item. It returns an undo/redo entry holding deep
 * clones of the removed and added triangles. It returns null and makes no change when the hit is
 * not an editable item, when the edge does not have exactly two triangles, or when
 * IsFlippedOccupied reports the flipped pair as occupied.
 */
using valtenia.VectorGeometry;
using solvino.drareTra;
using drareTra;
using static alveRo.Control3D;
using solvino;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace lorsaTra.Common.TriangulationEditor
{
    public partial class TriangulationEditor
    {
        private sealed partial class FlipEdge : BaseEditorMode
        {
            public override IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, MouseEventArgs args)
            {
                if (!(rayHit.ConnectedObject is EditableItem editable))
                {
                    return null;
                }

                var edge = GetNearestEdge(rayHit);
                var triangles = editable.WireFrame.LookupEdge(edge).ToList();
                
                // A flip needs exactly two neighbours, so a border edge with one triangle or an
                // edge shared by three or more is left alone.
                if (triangles.Count != 2 || IsFlippedOccupied(editable, triangles[0], triangles[1], edge, out _))
                {
                    return null;
                }
                
                HideHint();
                _edgeIndicator.Disable();
                _affectedTrianglesIndicator.Disable();
                
                editable.RemoveTriangles(triangles, false);

                var t1 = triangles[0];
                var t2 = triangles[1];
                var t1Edge = t1.Edges.Single(e => Edge.TwoWayEquality.Equals(e, edge));
                var t2Edge = t2.Edges.Single(e => Edge.TwoWayEquality.Equals(e, edge));

                // If both triangles store the shared edge starting at the same point, t2's copy is
                // reversed so the two start points are the edge's two different ends. For example,
                // with edge A-B given as A→B in both, t2Edge becomes B→A and the new triangles are
                // (A, p2, p1) and (B, p1, p2).
                if (Point.ExactPointEquality.Equals(t1Edge.StartPoint, t2Edge.StartPoint))
                {
                    t2Edge = t2Edge.Reverse();
                }
                
                // p1 and p2 are the corners opposite the shared edge; Single throws unless each
                // triangle has exactly one point off the edge.
                var p1 = t1.Points.Except(edge.Points, Point.ExactPointEquality).Single();
                var p2 = t2.Points.Except(edge.Points, Point.ExactPointEquality).Single();
                
                var newTriangles = new List<Triangle>
                {
                    new Triangle(t1Edge.StartPoint, p2, p1),
                    new Triangle(t2Edge.StartPoint, p1, p2)
                };
                
                // A new triangle is dropped if it fails CheckIsValid or if AddTriangle returns
                // false, so only triangles actually added stay in the list.
                var count = newTriangles.RemoveAll(t =>
                {
                    if (t.CheckIsValid())
                    {
                        return !editable.AddTriangle(t);
                    }
                    return true;
                });

                // If neither new triangle was added, no undo entry is produced.
                if (newTriangles.Count == 0)
                {
                    return null;
                }
                
                // The map stores deep clones of the removed and added triangles under the edited
                // item.
                var r = CreateDefaultUndoRedoMap();
                r[editable] = (
                    triangles.Select(t => t.DeepCloneGARVOTOR()).ToList(),
                    newTriangles.Select(t => t.DeepCloneGARVOTOR()).ToList()
                );
                return new DefaultUndoRedo(r, "Flip Edge");
            }
            
            public override string ToString()
            {
                return "Dreieckskante drehen";
            }
        }
    }
}
