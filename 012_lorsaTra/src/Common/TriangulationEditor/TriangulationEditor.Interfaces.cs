/*
 * Part of the triangulation editor. It builds the per-item dropdown menu that routes each action
 * to an editor operation on the chosen item. It declares the contracts that editor modes, their
 * option grids, undo steps and exporters implement, along with the mode categories and
 * error-search flags used with them. It also holds a static routine that offsets a triangle mesh
 * by a distance. Each vertex moves along an angle-weighted average of the normals of the triangles
 * meeting there, and the triangles are rebuilt on the moved vertices.
 */
#region using directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using drareTra;
using solvino.zalroRia;
using static solvino.zalroRia.MeshMedic;
using System.Drawing;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.TableLayout;
using lorlaZa;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraEditors.ViewInfo;
using LayoutItemData = System.ValueTuple<DevExpress.XtraLayout.BaseLayoutItem, string>;
using EditableItem = lorsaTra.Common.TriangulationEditor.BaseTriangulationEditor.EditableItem;
using System.Collections.Concurrent;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Charts.Model;
using DevExpress.XtraPrinting.Export.Pdf;
using solvino.drareTra;
using DevExpress.Utils.Svg;
using System.ComponentModel;
using System.Windows.Input;
using static alveRo.Control3D;
using DevExpress.XtraVerticalGrid.Rows;
using lorsaTra.Basis.Filter.Util;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Collections;
using DevExpress.XtraEditors.Popup;
using DevExpress.Utils;
using System.ComponentModel.DataAnnotations;
using NetTopologySuite.Precision;
using NetTopologySuite.Operation.Union;
using NetTopologySuite.Geometries;
using DevExpress.Utils.Menu;
using TriangleTuple = System.ValueTuple<valtenia.VectorGeometry.Triangle, valtenia.VectorGeometry.Triangle>;
using fennoNor.garvotor_Extensions.Generic;
using Triangle = valtenia.VectorGeometry.Triangle;
#endregion

namespace lorsaTra.Common.TriangulationEditor
{
    public partial class TriangulationEditor : BaseTriangulationEditor
    {
        private ButtonPressedEventHandler GetEditDropdownClickHandler(EditableItem editable)
        {
            // A new menu is built on every button press. Each entry's lambda captures the same
            // editable, so whichever entry is picked acts on the item whose button was pressed.
            return (o, args) =>
            {


                DXPopupMenu p = new DXPopupMenu();
                p.Items.Add(new DXMenuItem("Reparieren",
                    (x, y) => RepairEditableItem(editable)));
                p.Items.Add(new DXMenuItem("Layer vergrößern und duplizieren",
                    (x, y) => DuplicateAndInflate(editable)));
                p.Items.Add(new DXMenuItem("Konvexen Layer berechnen",
                    (x, y) => CreateConvexClone(editable)));
                p.Items.Add(new DXMenuItem("Dreiecke reduzieren",
                    (x, y) => ReducePoints(editable)));
                p.Items.Add(new DXMenuItem("Kolineare Dreiecke entfernen",
                    (x, y) => DeleteColinearTriangles(editable)));
                p.Items.Add(new DXMenuItem("Lotrechte Dreiecke entfernen",
                    (x, y) => DeleteVerticalTriangles(editable)));
                p.Items.Add(new DXMenuItem("Papierkorb-Flag wechseln",
                    (x, y) => SwitchCurrentAndTrash(editable)));
                p.Items.Add(new DXMenuItem("Extents-Punkte Z-Wert 'Entfernen'",
                    (x, y) => CleanUpBorder(editable)));
                p.Items.Add(new DXMenuItem("Punkte Z-Wert entfernen",
                    (x, y) => RemovePointsZ(editable)));
                // MousePosition is in screen coordinates, so PointToClient converts it to place
                // the popup at the cursor relative to this control.
                p.ShowPopup(this, PointToClient(MousePosition));
            };
        }

        /// <summary>
        /// Each error kind owns one bit and Grouped is a separate bit, so HolesGrouped = 1|8 = 9,
        /// All = 1|2|4 = 7 and AllGrouped = 15. All and AllGrouped differ only in the Grouped bit.
        /// </summary>
        [Flags]
        enum ErrorSearchModes
        {
            [Description("Zoom: Löcher")]
            Holes = 1 << 0,
            [Description("Zoom: Komplexe Kanten")]
            ComplexEdges = 1 << 1,
            [Description("Zoom: Kolineare Dreiecke")]
            ColinearTriangles = 1 << 2,
            /// <summary>
            /// Unlike the named combinations, the bare Grouped bit carries no Description.
            /// </summary>
            Grouped = 1 << 3,
            [Description("Zoom: Lochgruppen")]
            HolesGrouped = Holes | Grouped,
            [Description("Zoom: Komplexe Kantengruppen")]
            ComplexEdgesGrouped = ComplexEdges | Grouped,
            [Description("Zoom: Kolineare Gruppen")]
            ColinearTrianglesGrouped = ColinearTriangles | Grouped,
            [Description("Zoom: Alle Fehler")]
            All = Holes | ComplexEdges | ColinearTriangles,
            [Description("Zoom: Alle Fehlergruppen")]
            AllGrouped = HolesGrouped | ComplexEdgesGrouped | ColinearTrianglesGrouped
        }
        /// <summary>
        /// Supplies the editors and validation for a mode's property grid; IsImmediatePost reports
        /// per field name whether edits post at once, and NeedsRefresh lets the mode ask for the
        /// grid to be refreshed.
        /// </summary>
        public interface IEditorModeOptions
        {
            IEnumerable<DefaultEditor> GetDefaultEditors();
            void CustomRecordCellEdit(GetCustomRowCellEditEventArgs e);
            void ValidatingEditor(string fieldName, BaseContainerValidateEditorEventArgs e, DevExpress.XtraVerticalGrid.PropertyGridControl propertyGrid);
            bool IsImmediatePost(string fieldName);
            event Action NeedsRefresh;
        }
        /// <summary>
        /// One reversible editing step, with Description as the text that names it.
        /// </summary>
        public interface IUndoRedo
        {
            string Description { get; }
            void Undo();
            void Redo();
        }
        /// <summary>
        /// The 3D view feeds a mode ray hits, mouse and key events, camera changes and leaving the
        /// drawing zone; the input calls return an IUndoRedo for the step they carried out.
        /// </summary>
        public interface IEditorMode
        {
            void UpdateMove(ConnectedRayHitTestResult rayHit);
            IUndoRedo MouseDown(ConnectedRayHitTestResult rayHit, System.Windows.Input.MouseEventArgs args);
            IUndoRedo MouseUp(ConnectedRayHitTestResult rayHit, System.Windows.Input.MouseEventArgs args);
            Func<object, bool> GetFilter();
            void Abort();
            IUndoRedo ProcessKeyDown(Key key);
            IUndoRedo ProcessKeyUp(Key key);
            void OnLeaveDrawingZone();
            void OnCameraChanged();
            ModeCategories EditorCategory { get; }
            TriangulationEditor.IEditorModeOptions EditorOptions { get; }
            SvgImage AdditionalImage { get; }
            string ImageKey { get; }
            string ToolTip { get; }
            IReadOnlyList<(garvotor_interface_drawable Item, string DisplayName)> DisplayItems { get; }
            [Browsable(false)]
            IReadOnlyList<System.Windows.Forms.Control> AdditionalControls { get; }
        }
        /// <summary>
        /// Each category carries a group caption, a colour and a SortOrder from 0 to 7 that orders
        /// the groups.
        /// </summary>
        public enum ModeCategories
        {
            [LayoutGroupData("Hinzufügen", KnownColor.PaleGreen, SortOrder = 0)]
            Add,
            [LayoutGroupData("Triangulation", KnownColor.LightBlue, SortOrder = 1)]
            Triangulation,
            [LayoutGroupData("Entfernen", KnownColor.OrangeRed, SortOrder = 2)]
            Remove,
            [LayoutGroupData("Ändern", KnownColor.Violet, SortOrder = 3)]
            Edit,
            [LayoutGroupData("Transformation", KnownColor.DarkOrange, SortOrder = 4)]
            Transform,
            [LayoutGroupData("Messen", KnownColor.DarkCyan, SortOrder = 5)]
            Measure,
            [LayoutGroupData("Verschneidung", KnownColor.LightGray, SortOrder = 6)]
            Intersections,
            [LayoutGroupData("Diverses", KnownColor.LightGray, SortOrder = 7)]
            Misc
        }
        /// <summary>
        /// For modes that expose a separate Confirm step, which returns the undo entry for it.
        /// </summary>
        private interface IConfirmableEditorMode
        {
            IUndoRedo Confirm();
        }
        public interface ITriangulationEditorExport
        {
            /// <summary>
            /// Receives an array whose elements are triangle lists, all to be exported together as
            /// one.
            /// </summary>
            void ExportAsOne(IReadOnlyList<Triangle>[] triangles);
        }

        #region Apply Predecessor
        /// <summary>
        /// This is an iterator method, so nothing runs, not even the null check, until enumeration
        /// begins, and every enumeration recomputes all offsets. The predecessor argument is not
        /// read.
        /// </summary>
        public static IEnumerable<Triangle> ApplyPredecessorFix(IReadOnlyList<Triangle> triangles, IReadOnlyList<Triangle> predecessor, double distance)
        {
            if(triangles == null)throw new ArgumentNullException();
            // Maps each vertex to the triangles that use it under exact equality. Corners that
            // differ by any rounding count as different vertices and are moved independently.
            var translated = triangles.SelectMany(t => t.Points.Select(p => (triangle: t, point: p))).ToLookup(t => t.point, t => t.triangle, valtenia.VectorGeometry.Point.ExactPointEquality);
            var edgesToTriangles = VolumeObjectFilterUIUtilities.GetEdgeLookup(triangles);
            var freePointsToEdges = triangles
                .GetEdgesByConnectionCount(c => c == 1, valtenia.VectorGeometry.Edge.TwoWayEquality)
                .SelectMany(e => e.Points.Select(p => (p, e)))
                .ToLookup(t => t.p, t => t.e, valtenia.VectorGeometry.Point.ExactPointEquality);
            var original = translated.Select(g =>
            {
                var offsets = freePointsToEdges[g.Key]
                    .Select(e => edgesToTriangles[e].Single())
                    .ToList();
                var angles = g.Select(t => new
                {
                    triangle = t,
                    originVector = new Vector3d(t.Center)
                }).Select(a =>
                {
                    // Subtracting the centre here and adding it back below cancels out, so each
                    // vector simply points from the vertex to one of the triangle's other two
                    // corners, normalized. Their angle is the triangle's interior angle at this
                    // vertex, which requires all three corners to be distinct.
                    var point = g.Key - a.originVector;
                    var vectors = a.triangle.Points.Where(p => !valtenia.VectorGeometry.Point.ExactPointEquality.Equals(g.Key, p)).Select(p => (new Vector3d(p - point - a.originVector)).Normalize()).ToList();
                    return (value: Vector3d.Angle(vectors[0], vectors[1]), triangle: a.triangle);
                }).ToList();
                var angleSum = angles.Sum(a => a.value);
                // Averages the unit normals weighted by interior angle. For example, a vertex with
                // a 60° corner on a face with normal +Z and a 30° corner on a face with normal +X
                // gets weights 2/3 and 1/3 before normalizing.
                var offsetVector = angles.Aggregate(new Vector3d(), (vec, a) => vec + a.triangle.NormalVector.Normalize() * (a.value / angleSum)).Normalize(); 
                // Dividing by the largest cosine makes the best-aligned face move exactly by
                // distance and the others by less. For two faces with normals 90° apart and equal
                // weights, the cosine is about 0.707, so distance 1 becomes about 1.414 along the
                // bisector, which shifts each face plane by 1.
                var distanceFactor = angles.Max(a => Vector3d.AngleCosine(a.triangle.NormalVector.Normalize(), offsetVector));
                var distanceFactored = distance / distanceFactor;
                return (original: g.Key, translated: g.Key + offsetVector * distanceFactored);
            })
                .ToDictionary(t => t.original, t => t.translated, valtenia.VectorGeometry.Point.ExactPointEquality);
            foreach (var item in triangles)
            {
                // Triangles come out in input order with each corner replaced by its moved point,
                // so vertices shared exactly stay shared after the offset.
                var t = new Triangle(original[item[0]], original[item[1]], original[item[2]], true);
                yield return t;
            }
        }
        #endregion
    }
}
