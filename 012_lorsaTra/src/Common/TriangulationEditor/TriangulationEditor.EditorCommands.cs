/*
 * Runs the editor's commands on one editable mesh or on the whole view: point reduction, border
 * cleanup, removing points by height, repair, inflation, convex hull copies, deleting invalid or
 * vertical triangles, and swapping a mesh with its trash. Most commands clone the current
 * triangles, compute a replacement, push an undo record holding the before and after lists through
 * PushUndo, then install the result and redraw. Tree check events keep the checked ids in
 * _currentSelection before and after each change, so selection changes can be undone, and newly
 * checked scalable meshes get the current scale factor. Inflate is static: it sums face normals
 * per vertex, moves each vertex along the negated, normalized sum, and rebuilds each triangle with
 * the same facing as its source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using valtenia.ComputationalGeometry;
using valtenia.VectorGeometry;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using drareTra;
using solsaBex;
using solvino.zalroRia;
using gardeZo.Interactive;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using Point = valtenia.VectorGeometry.Point;
using Triangle = valtenia.VectorGeometry.Triangle;
using zalroRia;
using Newtonsoft.Json;
using DevExpress.XtraEditors.DXErrorProvider;
using static solvino.zalroRia.MeshMedic;
using telneDor.Client;
namespace lorsaTra.Common.TriangulationEditor;

/// <summary>
/// Felder: AllModes, Spinner (spinEditScale) für ScaleMesh
/// </summary>
public partial class TriangulationEditor : BaseTriangulationEditor
{
    /// <summary>
    /// Reduziert Punkte  
    /// </summary>
    private void ReducePoints(EditableItem editable)
    {
        // Stays null unless the parameter control raises CloseRequest, so closing the dialog any
        // other way ends the method at the null check without changes.
        PointReductionParams reductionParams = null;
        using (var ctrl = new xctrlPointReductionParams())
        using (var frm = new garvotorForm("Punktreduzieren", false, true, false))
        {
            frm.AddControl(ctrl);
            // The handler stores the chosen parameters and closes the form, which makes ShowDialog
            // return.
            ctrl.CloseRequest += s =>
            {
                reductionParams = s;
                frm.Close();
            };
            frm.ShowDialog();
        }

        if (reductionParams == null) return;

        // Reduction works on a clone, so the item is untouched until SetTriangulation;
        // _protectedPoints is passed through to the reducer.
        var reduced = MeshMedic.PointReduction.Reduce(editable.CloneTriangles(), reductionParams.MaxDeviation,
                              reductionParams.AngleThreshold, reductionParams.IgnoreCorners, _protectedPoints)
                          .ToList();

        // The second clone is the undo record's before state and must be taken before
        // SetTriangulation replaces the data.
        PushUndo(new ReplaceTriangulationUndoRedo(editable.CloneTriangles().ToList(), reduced, editable,
                                                          $"Vereinfachung: {editable.Name}"));
        editable.SetTriangulation(reduced);

        RedrawTriangulation();
    }

    /// <summary>
    /// Führt CleanUpBorder aus  
    /// </summary>
    private void CleanUpBorder(EditableItem editable)
    {
        IReadOnlyList<valtenia.VectorGeometry.Triangle> borders;
        // borders receives the triangles the cleanup took out; its count decides whether anything
        // changed and is shown to the user.
        var                                              cleaned = MeshMedic.CleanUpBorder(editable.CloneTriangles().ToList(), out borders, 0.99);
        // Nothing removed means no undo entry is pushed.
        if (borders.Count == 0)
        {
            garvotorMessageBox.ShowMessage("Nothing to clean up.  ", "INFO", this);
            return;
        }
        PushUndo(new ReplaceTriangulationUndoRedo(editable.CloneTriangles().ToList(), cleaned, editable,
                                                          $"Rand bereinigen: {editable.Name}"));
        editable.SetTriangulation(cleaned);
        garvotorMessageBox.ShowMessage($"Cleanup removed {borders.Count} triangles", "INFO", this);
    }

    void RemovePointsZ(EditableItem editable)
    {
        // The options start from the item's own Z range, so the dialog opens covering its full
        // height span.
        var (minZ, maxZ) = editable.GetZExtents();
        var options      = new RemovePointsByHeightOptions(minZ, maxZ);
        // The options object is edited in place, and the predicate is built from its state after
        // the dialog closes.
        ReusablePropertyEditor.EditObjectDialog(options, "Punkte Z-Wert entfernen");
        var replace     = options.GetPredicate();
        // Snapshot before the removal, because RemoveTriangles changes the item in place; the
        // after state is cloned from the item afterwards.
        var triangulation = editable.CloneTriangles().AsReadOnly();
        editable.RemoveTriangles(replace, true, false);

        PushUndo(
                 new ReplaceTriangulationUndoRedo(
                                                         triangulation,
                                                         editable.CloneTriangles().AsReadOnly(),
                                                         editable, $"Dreieck löschen: {editable.Name}"
                                                 )
                );
    }

    protected override void TriangulationTreeListPopUpMenuShowing(PopupMenuShowingEventArgs e) { base.TriangulationTreeListPopUpMenuShowing(e); }

    protected override void BeforeClearTreeChecked()
    {
        // The checked ids are saved before clearing, so the undo entry can restore them; the new
        // state it records is empty.
        _currentSelection = GetCurrentlyCheckedIds().ToList().AsReadOnly();
        PushUndo(new SelectionUndoRedo(_currentSelection, Enumerable.Empty<int>().ToList().AsReadOnly(), CheckItems, "Auswahl löschen"));
    }

    private void simpleButtonUndo_Click(object sender, EventArgs e) { Undo(); }

    private void simpleButtonRedo_Click(object sender, EventArgs e) { Redo(); }

    protected override void BeforeNodeChecked()
    {
        // Stores the selection before the change, which AfterNodeChecked reads as oldSelection.
        base.BeforeNodeChecked();
        _currentSelection = GetCurrentlyCheckedIds().ToList().AsReadOnly();
    }

    protected override void AfterNodeChecked()
    {
        base.AfterNodeChecked();
        var oldSelection = _currentSelection;
        _currentSelection = GetCurrentlyCheckedIds().ToList().AsReadOnly();
        PushUndo(new SelectionUndoRedo(oldSelection, _currentSelection, CheckItems));

        // Only newly checked ids are scaled: old {1,2} and new {2,3} scale only 3. Unknown ids map
        // to null and are dropped by OfType, as are items that are not IScalableMesh.
        foreach (var t in _currentSelection.Except(oldSelection).Select(i => TryGetTriangulationById(i, out var item) ? item : null).OfType<IScalableMesh>())
        {
            // EditValue holds a boxed decimal, so it must be unboxed as decimal first; casting it
            // straight to double would throw InvalidCastException.
            t.ScaleMesh((double)(decimal)spinEditScale.EditValue);
        }
    }

    void simpleButtonExportAsOne_Click(object sender, EventArgs e)
    {
        // Only visible EditableItem entries are exported, each cloned through _pointFactory into
        // its own read-only list.
        var trianglesList = GetVisibleTriangulation().OfType<EditableItem>().Select(i => i.CloneTriangles(_pointFactory).ToList().AsReadOnly())
                                                     .ToArray();
        _export.ExportAsOne(trianglesList);
    }

    void RepairEditableItem(EditableItem editable)
    {
        // Stays None if the dialog closes without CloseRequest; the repair below still runs with
        // that mode.
        var mode = MedicModes.None;
        using (var ctrl = new xctrlMeshMedicMode(_allowedRepairOptions))
        using (var frm = new garvotorForm("Repair", false, true, false))
        {
            frm.AddControl(ctrl);
            ctrl.CloseRequest += s =>
            {
                mode = s;
                frm.Close();
            };
            frm.ShowDialog(this);
        }

        // The repair uses the mode from the dialog and sets the collinearity tolerance to
        // Global.AbsoluteEpsilon.
        var repaired = MeshMedic.RepairTriangulation(editable.CloneTriangles(), Options.Default.With(o => o.Mode = mode).With(o => o.ColinearEpsilon = Global.AbsoluteEpsilon));
        // The before state is deduplicated with order-invariant equality, so (A,B,C) and (B,C,A)
        // count as one triangle in the undo record.
        var original = editable.CloneTriangles().ToHashSet(Triangle.OrderInvariantTriangleEquality);
        PushUndo(new ReplaceTriangulationUndoRedo(original.ToList(), repaired, editable, $"Reparatur: {editable.Name}"));

        editable.SetTriangulation(repaired);

        editable.SignalRedraw3D();
        RedrawTriangulation();
    }

    /// <summary>
    /// Hides the main triangulation and export layout items and returns the same instance, so calls
    /// can be chained.
    /// </summary>
    public TriangulationEditor WithValidationMode()
    {
        layoutControlItemmainTriangulation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        layoutControlItemExportVisible.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        return this;
    }

    public TriangulationEditor WithMeasureMode()
    {
        layoutControlGroupData.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        layoutControlItemmainTriangulation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        layoutControlItemExportVisible.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        // Hides only items whose Tag is a ModeCategories other than Measure; items without such a
        // tag stay visible.
        layoutControlEditorModes.Items.Where(c => c.Tag is ModeCategories { } x && x != ModeCategories.Measure)
                                .ForEach(c => c.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never);

        // First throws InvalidOperationException if no mode has the Measure category.
        SwitchEditorMode(_allModes.First(m => m.EditorCategory == ModeCategories.Measure));

        return this;
    }

    private void spinEditScale_EditValueChanged(object sender, EventArgs e)
    {
        // Applies the new scale to every visible scalable mesh, not only to checked ones.
        foreach (var t in GetVisibleTriangulation().OfType<IScalableMesh>())
        {
            t.ScaleMesh((double)(decimal)spinEditScale.EditValue);
        }

        RedrawTriangulation();
    }


    protected override void CustomNodeCellEdit(GetCustomNodeCellEditEventArgs e)
    {
        if (TryGetTriangulationByNode(e.Node, out var t))
        {
            if (t is EditableItem editable)
            {
                // Editable rows return before the base call for every column, so only the inflate
                // column gets a custom editor there.
                if (e.Column.FieldName == Captions.InflateColumnFieldName)
                {
                    // Read-only with the text hidden, so the cell shows only the button.
                    var edit = new RepositoryItemButtonEdit { ReadOnly = true, TextEditStyle = TextEditStyles.HideTextEditor };
                    edit.Buttons.Clear();
                    var inflateButton = new EditorButton { Caption = "Inflate" };
                    var addedIndex    = edit.Buttons.Add(inflateButton);
                    // The handler captures this row's editable, so the button inflates the mesh of
                    // its own row.
                    edit.ButtonClick += (sender, args) => DuplicateAndInflate(editable);
                    e.RepositoryItem = edit;
                }

                return;
            }
        }

        base.CustomNodeCellEdit(e);
    }

    private void DuplicateAndInflate(EditableItem item)
    {
        // If TryGetResult reports no value, nothing is created.
        if (!ReusablePopup.TryGetResult<double>(
                    "Inflate", "Inflate", double.Parse,
                    out var distance, MaskType.Numeric
                   )) return;

        // The source item is not changed; the inflated copy becomes a new editable with the same
        // color and opacity.
        var inflated  = TriangulationEditor.Inflate(item.CloneTriangles().ToList(), distance).ToList();
        var container = new TriangulationContainer();
        container.ApplyData(inflated);

        AddEditable(container, $"Inflate: {item.Name} {distance}", item.Color, item.Opacity);

        // Each distinct inflated point, compared exactly, gets its coordinate set to the one
        // _pointSnapping.GetOrAdd returns for it.
        foreach (var pt in inflated.SelectMany(i => i.Points).Distinct(Point.ExactPointEquality))
        {
            pt.SetCoord(_pointSnapping.GetOrAdd(pt, true));
        }

        RefreshDataSource();
        RedrawTriangulation();
    }

    public static IEnumerable<Triangle> Inflate(IReadOnlyList<Triangle> triangles, double distance)
    {
        // Keyed by Point, so corners shared between triangles collect the normals of all their
        // triangles in one entry.
        var inflatedPoints = new Dictionary<Point, (Vector3d normalSum, Vector3d averageNormal, Point inlfatedPoint)>();
        foreach (var tri in triangles)
        {
            var planeNormal = tri.NormalVectorR;
            foreach (var pt in tri.Points)
            {
                if (!inflatedPoints.TryGetValue(pt, out var normal))
                {
                    // A vertex seen for the first time starts with zero sums.
                    normal = (new Vector3d(), new Vector3d(), new Point());
                }

                // A vertex on faces with normals (0,0,1) and (1,0,0) ends with the sum (1,0,1).
                inflatedPoints[pt] = (normalSum: normal.normalSum + planeNormal, averageNormal: Vector3d.Zero, normal.inlfatedPoint);
            }
        }

        // ToList takes a copy because the loop writes to the dictionary.
        foreach (var kvp in inflatedPoints.ToList())
        {
            // The sum is negated: (1,0,1) becomes about (-0.707,0,-0.707), so a distance of 2
            // moves the vertex by about (-1.414,0,-1.414).
            var averageNormal = -kvp.Value.normalSum.Normalize();
            inflatedPoints[kvp.Key] = (kvp.Value.normalSum, averageNormal, new Point(kvp.Key + averageNormal * distance));
        }

        // Runs lazily through yield; each source triangle gives exactly one offset triangle, in
        // the same order.
        foreach (var tri in triangles)
        {
            var (_, _, p1) = inflatedPoints[tri.Point1];
            var (_, _, p2) = inflatedPoints[tri.Point2];
            var (_, _, p3) = inflatedPoints[tri.Point3];

            yield return check_for_ccw(p1, p2, p3, tri.Point1, tri.Point2, tri.Point3);
        }
    }

    /// <summary>
    /// Triangle of the offset corners, turned so that its normal points the same way as the
    /// normal of the source triangle.
    /// </summary>
    private static Triangle check_for_ccw(Point p1, Point p2, Point p3, Point source1, Point source2, Point source3)
    {
        var normal = new Triangle(p1, p2, p3, false).NormalVector;
        var sourceNormal = new Triangle(source1, source2, source3, false).NormalVector;
        // A negative dot product means the offset triangle faces the other way; swapping p2 and p3
        // reverses its winding.
        return Vector3d.Dot(normal, sourceNormal) < 0 ? new Triangle(p1, p3, p2, false) : new Triangle(p1, p2, p3, false);
    }

    private void CreateConvexClone(EditableItem item)
    {
        // A planar item gets no hull and the user is told to inflate instead.
        if (item.IsPlanar())
        {
            var dr = garvotorMessageBox.ShowMessage("Geometry is planar, try inflate by 0.1m instead  ", "INFO", this);
            return;
        }

        var ch = new ConvexHull3d();
        ch.InitialPoints = new PointSet();
        // The predicate accepts every point, so all points of the item seed the hull.
        foreach (var p in item.ClonePoints(p => true))
        {
            var vtId = ch.InitialPoints.Add(p);
        }

        ch.ComputeHull();
        var container = new TriangulationContainer();
        container.ApplyData(ch.Triangles);
        // The hull is added as a new editable at opacity 0.3, next to the source.
        var t = AddEditable(container, item.Name + " convex", item.Color, 0.3);
        RefreshDataSource();
        RedrawTriangulation();
    }

    private void DeleteColinearTriangles(EditableItem item)
    {
        // Collects triangles that fail CheckIsValid.
        var colinear      = item.CloneTriangles(t => !t.CheckIsValid()).ToList();
        var removedPoints = item.RemoveTriangles(colinear);
        // The undo record holds the removed triangles as the before state and an empty list as the
        // after state.
        var undo          = new DefaultUndoRedo(new Dictionary<EditableItem, (IReadOnlyList<Triangle>, IReadOnlyList<Triangle>)> { [item] = (colinear, new List<Triangle>()) }, "Dreieck löschen");
        PushUndo(undo);
        RedrawTriangulation();
    }

    private void DeleteVerticalTriangles(EditableItem item)
    {
        // Collects triangles for which IsVertical is true, then removes them with the same undo
        // pattern as for invalid triangles.
        var removed       = item.CloneTriangles(t => t.IsVertical()).ToList();
        var removedPoints = item.RemoveTriangles(removed);
        var undo          = new DefaultUndoRedo(new Dictionary<EditableItem, (IReadOnlyList<Triangle>, IReadOnlyList<Triangle>)> { [item] = (removed, new List<Triangle>()) }, "Vertical Dreiecke löschen");
        PushUndo(undo);
        RedrawTriangulation();
    }

    void SwitchCurrentAndTrash(EditableItem item)
    {
        // Both lists are cloned before SetTriangulation and Clear, otherwise the trash contents
        // would be lost in the swap.
        var removed = item.CloneTriangles().ToList();
        var trash   = item.Trash.CloneTriangles().ToList();
        item.SetTriangulation(trash);
        item.Trash.Clear();
        var removedPoints = item.Trash.AddTrash(removed);

        // Both moves are grouped so that one undo step reverses the whole swap.
        PushUndo(new AggregateUndoRedo(new IUndoRedo[]
        {
                new RemoveTriangleUndoRedo(item, removed, false),
                new RemoveTriangleUndoRedo(item, trash, true),
        }, "Länschen und Müllhalde austauschen"));
        RedrawTriangulation();
    }

    protected override void UncheckAll()
    {
        // MasterItem rows keep their current check state; all other rows are unchecked.
        SetTriangulationChecked((triangulation, currentlyChecked) => triangulation is MasterItem ? currentlyChecked : false);
    }

    protected override void CustomUnboundColumnData(TreeListCustomColumnDataEventArgs e) { base.CustomUnboundColumnData(e); }

    private void TriangulationEditor_Load(object sender, EventArgs e)
    {
    }
}
