/*
 * Event handlers for a control that edits macro lines, their points, station changes, axis
 * reference lines, line groups and common volumes, each shown as a node in a tree list. A button
 * click on a tree row branches on the button kind. It changes the model object held in the node's
 * tag, adds or removes the matching tree node, and then calls Redraw. Interactive picks go through
 * _picker, whose mouse-move callbacks draw previews into the dragging display list using
 * DrawIntersectionStationChange, MarkLocation and DrawWidth. Selecting a node loads its tag into
 * the property grid and draws a highlight into the temporary display list. ImmediatePost writes
 * editor values to the edited object as soon as they change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Linq;

using valtenia.VectorGeometry;

using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;

using lorsaTra.Common.Extensions;


using zendaZa;
using zendaZa.torvaRel;

using torvaRel;

using solvino.drareTra;

using solvino.zalroRia.BMMacros;

using lorlaZa;



using gardeZo.Interactive;

using veltaNia.garvotor_commonUI;


using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;


using Point = valtenia.VectorGeometry.Point;
namespace lorsaTra.Basis.BMMacros
{
    public partial class xctrlBmMacroElements : XtraUserControl
    {
        /// <summary>
        /// Preview while a station change is placed. It draws the fixed location, a guide to the
        /// cursor and a line back to the station change's current point. It also draws a ray from
        /// the location to each preview station point, and then every preview path in its own
        /// colour.
        /// </summary>
        private void DrawIntersectionStationChange(graphicInteractiveContext.DraggingData m, Point location, BmMacroLine.StationChangeIntersection stationChange)
        {
            // Colours are picked by path index modulo the nine entries, so the tenth path (i = 9)
            // reuses Firebrick.
            Color[] paths = new[]
            {
                Color.Firebrick, Color.LightGreen, Color.OrangeRed, Color.LightBlue, Color.PaleVioletRed, Color.PaleGreen, Color.Aqua, Color.Black, Color.LightCyan
            };

            m.DGL.AddAdaptiveModesOn();
            m.DGL.AddPoint2D(location, 5, 2);
            m.DGL.AddLine2D(location, m.World, 2);
            m.DGL.AddLine2D(stationChange.Point, location, 1);

            // Filled by the out argument of GetStationLocationPreview, so it is only read after
            // the foreach has started that call.
            IReadOnlyList<IReadOnlyList<Point>> path;
            // The direction handed to the preview runs from the fixed location to the current
            // cursor position, so the rays follow the mouse.
            foreach (Point p in stationChange.Line.GetStationLocationPreview(location,
                new Vector3d(location, m.World.ToValteniaPoint()), stationChange.FollowUpStation,
                out path))
            {
                m.DGL.AddLine2D(location, p, 1);
            }

            for (int i = 0; i < path.Count; i++)
            {
                IReadOnlyList<Point> plot = path[i];
                Color color = paths[i % paths.Length];
                // The colour definition goes in ahead of the path's edges, so each path is drawn
                // in its own palette colour.
                m.DGL.AddColorDef(color);

                foreach (Edge e in plot.ToEdges())
                {
                    m.DGL.AddLine2D(e.StartPoint, e.EndPoint, 3);
                }
            }
        }

        /// <summary>
        /// Buttons on a station-change row. Delete drops the change from its line and the tree.
        /// Plus places new changes. Redo re-picks the point and direction of the focused change.
        /// Any other button kind throws.
        /// </summary>
        private void repositoryItemButtonEditEditStationChange_ButtonClick(object sender,
            ButtonPressedEventArgs e)
        {
            BmMacroLineStationChange stationChange = GetFocusedTag<BmMacroLineStationChange>();
            ButtonPredefines kind = e.Button.Kind;

            switch (kind)
            {
                case ButtonPredefines.Delete:
                    bool wasRemoved = stationChange.LineRootElement.Line.RemoveStationChange(stationChange.StationChange);
                    treeListMain.FocusedNode.Remove();
                    Redraw(stationChange, true);
                    break;
                case ButtonPredefines.Plus:
                    // The loop keeps placing station changes until either pick is cancelled with a
                    // null result, so several can be added in a row before the loop exits.
                    while (true)
                    {
                        Point? point0 = _picker.PickPoint(false);

                        if (point0 == null) break;
                        // The second pick previews from the first picked point, so the user sees
                        // the direction the vector will take.
                        Point? point1 = _picker.PickPoint(false,
                            m => DrawIntersectionStationChange(m, point0, stationChange.StationChange));
                        if (point1 == null)
                            break;

                        // Each new change starts as a copy of the focused one, so only Point and
                        // Vector differ; the vector runs from the first pick to the second.
                        var station =
                            stationChange.StationChange.Copy();
                        station.Point = point0;
                        station.Vector = new Vector3d(point0, point1);
                        // The object is created only for what its constructor does; no reference
                        // to it is kept.
                        new BmMacroLineStationChange(this, station, stationChange.Parent);
                        stationChange.Line.AddStationChange(station);
                        Redraw(stationChange, true);
                    }

                    break;
                case ButtonPredefines.Redo:

                    // The first pick previews from the change's current point, which is still
                    // unchanged at this stage.
                    Point point = _picker.PickPoint(false,
                        m => DrawIntersectionStationChange(m, stationChange.StationChange.Point,
                            stationChange.StationChange));

                    if (point != null)
                    {
                        Point? point1 =
                            _picker.PickPoint(false,
                                m => DrawIntersectionStationChange(m, point, stationChange.StationChange));

                        if (point1 != null)
                        {
                            // Point and vector are written only when both picks succeed;
                            // cancelling the second pick leaves the station change as it was.
                            stationChange.StationChange.Point = point;
                            stationChange.StationChange.Vector = new Vector3d(point, point1);
                            Redraw(stationChange, true);
                        }
                    }

                    break;
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Hides the parent form while a line slice is picked in the main window. A handler is
        /// appended to the callback that shows the form again and brings it to the front. Delegates
        /// combined with += run in the order they were added, so the caller's callback runs before
        /// the form reappears.
        /// </summary>
        private void PickSectionOfInterest(
            Action<IReadOnlyList<Point>> callback,
            string message = "Linienspeicherlinie wählen")
        {
            Form frm = ParentForm;
            frm.Hide();
            callback += ps =>
            {
                frm.Show();
                frm.BringToFront();
            };
            _picker.PickLineSlice(callback, MainForm._Instance, message);
        }

        /// <summary>
        /// Buttons on a line's points row. Plus adds points interactively. Clear empties the line's
        /// points and the child nodes. Search appends the points of a picked line slice. Other
        /// button kinds do nothing.
        /// </summary>
        private void repositoryItemButtonEditLinePoints_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            TreeListNode? focused = treeListMain.FocusedNode;
            BmMacroLinePoints? points = (BmMacroLinePoints)focused.Tag;

            switch (e.Button.Kind)
            {
                case ButtonPredefines.Plus:
                    AddNewLinePoint(focused);
                    break;
                case ButtonPredefines.Clear:
                    points.LineRootElement.Line.ClearPoints();
                    focused.Nodes.Clear();
                    Redraw(points);
                    break;
                case ButtonPredefines.Search:
                    PickSectionOfInterest(ProcessPath);

                    break;
            }

            void ProcessPath(IReadOnlyList<Point> path)
            {
                // A cancelled pick passes an empty path, which adds nothing.
                if (path.Count == 0)
                    return;
                // Read again after each AddPoint, so Last() gives the point just appended for the
                // new node.
                var currentPoints = points.LineRootElement.Line.Points;
                // This is decided before any point is added.
                bool firstTime = currentPoints.Count == 0;
                foreach (Point pos in path)
                {
                    points.LineRootElement.Line.AddPoint(pos, BmMacroLine.UpReferenceModeChanges.NoChange,
                        BmMacroLine.ForcedUpVectorModeChanges.NoChange);

                    // Each added point gets its tree node, which the later Apply call indexes into.
                    new BmMacroLinePoint(this, currentPoints.Last(),
                        points);
                }

                // When the line already had points, the nodes of the tree are refreshed as a whole.
                if (!firstTime)
                {
                    UpdateAllNodes();
                }

                ((BmMacroLinePoint)focused.Nodes[currentPoints.Count - 1].Tag)
                    .Apply();

                // Redraw without an argument is used here, whereas the other branches pass the
                // points element.
                Redraw();
            }
        }

        /// <summary>
        /// Picks points one after another and appends them to the line until a pick is cancelled.
        /// The Z value is taken from the edit options at each pick, seeded from the last point's Z
        /// or 0 on an empty line. For example, a last point at Z = 12.5 makes a click at (3, 4)
        /// become (3, 4, 12.5) unless the user changes Z in between.
        /// </summary>
        private void AddNewLinePoint(TreeListNode parent, bool redraw = true)
        {
            Point? lastPoint = ((Element) parent.Tag).LineRootElement.Line.Points.LastOrDefault()?.Point;
            
            EditOptions.LinePointConstruction info = new EditOptions.LinePointConstruction
            {
                Z = lastPoint?.Z ?? 0
            };
            // The options stay visible during the whole loop, so a Z edited midway applies to
            // every later point.
            ShowEditOptions(info);

            while (true)
            {
                Point? point = _picker.PickPoint(false, m =>
                {
                    MarkLocation(m, lastPoint);
                });
                if (point == null) break;
                // The picked Z is overwritten, so every point lies at the height set in the
                // options.
                point.Z = info.Z;
                AddPoint(parent, point, redraw);
                // The next preview joins the cursor to the point just placed.
                lastPoint = point;
            }

            // Runs after a cancelled pick as well, since the only exit from the loop is the break.
            HideEditorOptions();
            parent.Expand(false);
        }

        /// <summary>
        /// Appends a point with no change to the up-reference or forced-up-vector modes and creates
        /// its tree node. Callers adding many points can pass redraw = false and redraw once at the
        /// end.
        /// </summary>
        private void AddPoint(TreeListNode parent, Point point, bool redraw = true)
        {
            BmMacroLinePoints points = (BmMacroLinePoints)parent.Tag;
            BmMacroLine.LinePoint linePoint = points.Parent.Line.AddPoint(point,
                BmMacroLine.UpReferenceModeChanges.NoChange, BmMacroLine.ForcedUpVectorModeChanges.NoChange);
            _ = new BmMacroLinePoint(this, linePoint, points);
            if (redraw)
            {
                Redraw(points);
            }
        }

        /// <summary>
        /// Marks the cursor while a line point is picked, joined to the point placed before it.
        /// </summary>
        private static void MarkLocation(graphicInteractiveContext.DraggingData m, Point? from)
        {
            // Nothing is drawn while there is no world position under the cursor.
            if (m.World == null)
                return;
            m.DGL.AddAdaptiveModesOn();
            m.DGL.AddPoint2D(m.World, 5, 2);
            if (from != null)
                m.DGL.AddLine2D(from, m.World, 1);
        }

        /// <summary>
        /// Draws a neighbour's width as a bar across the guide from <paramref name="from"/> to
        /// <paramref name="to"/>, centred on <paramref name="to"/>, and returns the bar; a point
        /// without width draws nothing and gives null.
        /// </summary>
        private static Line DrawWidth(graphicInteractiveContext.DraggingData m, GeometrieManager.GeoPoint from, Point to, double width)
        {
            // Worked case: from (0,0), to (10,0), width 4 gives along (10,0,0). Its perpendicular
            // normalises to (0,1,0), scaled by 2, so the bar runs from (10,-2) to (10,2).
            if (width <= 0)
                return null;
            Vector3d along = new Vector3d(from.ToValteniaPoint(), to);
            Vector3d across = new Vector3d(-along.Y, along.X, 0).Normalize() * (width / 2);
            Line bar = new Line(to - across, to + across);
            m.DGL.AddLine2D(to - across, to + across, 1);
            return bar;
        }

        /// <summary>
        /// Shows the single selected node's tag in the property grid, or nothing when no node is
        /// selected, and redraws the highlight for it. Single() expects at most one selected node.
        /// </summary>
        private void treeList1_SelectionChanged(object sender, EventArgs e)
        {
            object item = treeListMain.Selection.Count == 0 ? null : treeListMain.Selection.Single().Tag;

            // BeginUpdate and EndUpdate wrap the object swap, the editability change and the
            // category reordering, so the grid refreshes once.
            propertyGridControlCurrentNode.BeginUpdate();
            propertyGridControlCurrentNode.SelectedObject = item;
            propertyGridControlCurrentNode.SetAllPropertyGridRowsEditable();
            AssureCategoryOrder(propertyGridControlCurrentNode, "1 Basiseigenschaften", "2 Sonstige Eigenschaften");
            propertyGridControlCurrentNode.EndUpdate();

            // The temporary list is cleared before highlight mode starts, so only the current
            // selection is highlighted; RedrawTemp then shows it.
            localDisplayList glist = _graphicDataSource.TGL;
            glist.Clear();
            glist.StartHighlightMode();

            // Tags of any other type, or a null tag, leave the highlight empty.
            switch (item)
            {
                case BmMacroLineStationChange stationChange:
                    stationChange.StationChange.Draw(glist);
                    break;
                case BmMacroLinePoint point:
                    glist.AddAdaptiveModesOn();
                    glist.AddPoint2D(point.X, point.Y, 3, 4);
                    break;
                case BmMacroLineGroupCommonVolume groupCommonVolume:
                    _ = groupCommonVolume.CommonVolume.drawObject(glist);
                    break;
                case BmMacroLineElement macroLine:
                    _ = macroLine.Line.drawObject(glist);
                    break;
                case BmMacroLineGroupElement macroGroup:
                    _ = macroGroup.Group.drawObject(glist);
                    break;
            }

            _graphicDataSource.RedrawTemp();
        }

        private void propertyGridControlEditOptions_SelectedChanged(object sender,
            DevExpress.XtraVerticalGrid.Events.SelectedChangedEventArgs e)
        {
            propertyGridControlEditOptions.BestFit();
        }

        private void propertyGridControlCurrentNode_SelectedChanged(object sender,
            DevExpress.XtraVerticalGrid.Events.SelectedChangedEventArgs e)
        {
            propertyGridControlCurrentNode.BestFit();
        }

        /// <summary>
        /// Posts the combo value to the property grid right away, so the edited object changes
        /// without waiting for the editor to lose focus. Throws when the sender is not a
        /// ComboBoxEdit.
        /// </summary>
        private void repositoryItemComboBoxStations_EditValueChanged(object sender, EventArgs e)
        {
            ComboBoxEdit comboBoxEdit = sender as ComboBoxEdit ?? throw new InvalidOperationException();
            if (comboBoxEdit.Parent is PropertyGridControl propertyGridControl)
                _ = propertyGridControl.PostEditor();
        }

        /// <summary>
        /// Only node additions are handled; each direct child of the added node is then refreshed
        /// through UpdateNode.
        /// </summary>
        private void treeListMain_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            if (e.ChangeType != NodeChangeTypeEnum.Add) 
                return;
            e.Node.Nodes.ForEach(UpdateNode);
        }

        /// <summary>
        /// Only the Search button is handled. A named line is picked and converted to a 3D
        /// polyline. That same polyline goes into the model line and the new tree node. Later
        /// removal passes the node's Polyline back to RemoveReferenceLine.
        /// </summary>
        private void repositoryItemButtonEditAddAxisRef_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Search) return;
            var line = _picker.PickElement<CommonDataNamedLine>("Referenzellinie für Analyse auswählen");
            if (line == null) return;
            var focusedTag = (BmMacroAxisReferenceLines)treeListMain.FocusedNode.Tag;
            var polyline = line.ToGeoLine3D();
            focusedTag.Parent.Line.AddAxisReferenceLine(polyline);
            new BmMacroAxisReferenceLine(this, focusedTag, polyline);
        }

        /// <summary>
        /// Buttons on a line row. Delete removes the line from its group, or from storage when it
        /// has none, and then refreshes the 3D body tool and its store. Search opens the inspection
        /// dialog, but only for a line with at least two points, and afterwards re-triangulates and
        /// refreshes the drawing and nodes.
        /// </summary>
        private void repositoryItemButtonEditLine_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            TreeListNode focusedNode = treeListMain.FocusedNode;
            BmMacroLineElement element = (BmMacroLineElement)focusedNode.Tag;
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Delete:
                    _ = element.Line.Group != null ? element.Line.Group.RemoveLine(element.Line.Guid) : _storage.RemoveLine(element.Line.Guid);
                    focusedNode.Remove();
                    CommonData3DKoerperTool.RefreshNodeData();
                    xctrl3DKoerperSpeicher._Instance.ReloadNodes();
                    Redraw();
                    break;
                case ButtonPredefines.Search:
                    if(element.Line.Points.Count < 2)
                    {
                        garvotorMessageBox.ShowMessage("Für die Berechnung muss mindestens eine Linie mit zwei Punkten bestehen", "Meldung", this);
                        break;
                    }
                    // The dialog runs before the triangulation update, so whatever it changes on
                    // the line goes into the new triangulations.
                    xctrlBmMacroLineInspect.ShowDialog(element.Line, this);
                    element.Line.UpdateTriangulations();
                    Redraw();
                    UpdateAllNodes();
                    break;
            }
        }

        /// <summary>
        /// Only Delete is handled. The line is reached through two Parent steps from the
        /// reference-line node, and the node's own polyline selects which reference line goes.
        /// </summary>
        private void repositoryItemButtonEditRemoveAxisRef_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Delete) return;
            var node = treeListMain.FocusedNode;
            var focusedTag = (BmMacroAxisReferenceLine)node.Tag;
            _ = focusedTag.Parent.Parent.Line.RemoveReferenceLine(focusedTag.Polyline);
            node.Remove();
        }

        /// <summary>
        /// Shows the macro manager in a modal dialog only when this call created it; an existing
        /// instance just has its window restored.
        /// </summary>
        private void barButtonItemOpenMacroEditor_ItemClick(object sender, ItemClickEventArgs e)
        {
            xctrlBMMacroManager section = xctrlBMMacroManager.GetOrCreateInstance(out bool created);
            if (created)
            {
                using (garvotorForm form = new garvotorForm("Makro-Verwaltung", true, true, section) { TopMost = false, FormBorderStyle = FormBorderStyle.Sizable })
                {
                    form.ShowDialog(this);
                }
            }
            else
            {
                section.ParentForm.TryRestoreFromMinimized();
            }
            

        }

        /// <summary>
        /// Re-triangulates every line that passes _lineFilter, passing the toggle's state, and
        /// updates every group that passes _groupFilter. It redraws once after both loops.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (BmMacroLine line in _storage.Lines.Values.Where(_lineFilter))
            {
                line.UpdateTriangulations(barToggleSwitchItem1.Checked);
            }

            foreach (BmMacroLineGroup group in _storage.Grouped.Values.Where(_groupFilter))
            {
                group.UpdateAll();
            }

            Redraw();
        }

        /// <summary>
        /// Buttons on a single line point. Delete removes it from the line and the tree. Redo
        /// re-picks its position while previewing both neighbours and their widths. Other button
        /// kinds are ignored.
        /// </summary>
        private void repositoryItemButtonEditLinePoint_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            BmMacroLinePoint point = GetFocusedTag<BmMacroLinePoint>(out TreeListNode node);
            BmMacroLine line = point.LineRootElement.Line;
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Delete:
                    line.RemovePoint(point.LinePoint);
                    node.Remove();
                    Redraw(point);
                    break;
                case ButtonPredefines.Redo:
                    int index = line.GetPointIndex(point.LinePoint);
                    IReadOnlyList<BmMacroLine.LinePoint> points = line.Points;
                    EditOptions.LinePointConstruction info = new EditOptions.LinePointConstruction { Z = point.Z };
                    ShowEditOptions(info);
                    // The first point has no predecessor and the last has no successor; a line
                    // with one point previews neither.
                    BmMacroLine.LinePoint prev = index == 0
                        ? null
                        : points[index - 1];
                    BmMacroLine.LinePoint next = index == points.Count - 1
                        ? null
                        : points[index + 1];
                    // For each neighbour the guide from the cursor is extended by that neighbour's
                    // width through Extrapolate. A line is drawn from that point to the neighbour,
                    // and the width bar is drawn across it with DrawWidth.
                    Point? p = _picker.PickPoint(false, m =>
                    {
                        if (m.World == null)
                            return;
                        if (prev != null)
                        {
                            Line tmp = new Line(m.World.ToValteniaPoint(), prev.Point.ToValteniaPoint());
                            Point p1 = tmp.Extrapolate(tmp.Lenght() + prev.Width);
                            m.DGL.AddAdaptiveModesOn();
                            m.DGL.AddLine2D(p1, prev.Point, 1);
                            _ = DrawWidth(m, m.World, p1, prev.Width);
                        }

                        if (next != null)
                        {
                            Line tmp = new Line(m.World.ToValteniaPoint(), next.Point.ToValteniaPoint());
                            Point p2 = tmp.Extrapolate(tmp.Lenght() + next.Width);
                            m.DGL.AddAdaptiveModesOn();
                            m.DGL.AddLine2D(p2, next.Point, 1);
                            _ = DrawWidth(m, m.World, p2, next.Width);
                        }
                    });
                    // The options are hidden before the result is checked, so this also happens on
                    // a cancelled pick.
                    HideEditorOptions();
                    if (p != null)
                    {
                        // The existing point is moved in place; X and Y come from the pick, and Z
                        // comes from the edit options, which start at the point's own Z.
                        point.LinePoint.Point.SetCoord(p.X, p.Y, info.Z);
                        Redraw(point);
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Posts the value of the editor that raised the event to whichever grid hosts it: a
        /// property grid, the focused view of a grid control, or a tree list. Other hosts are left
        /// alone, and the cast throws if the sender is not a BaseEdit.
        /// </summary>
        private void ImmediatePost(object x, EventArgs y)
        {
            switch (((BaseEdit) x).Parent)
            {
                case PropertyGridControl grid:
                    _ = grid.PostEditor();
                    break;
                case GridControl grid:
                    _ = grid.FocusedView.PostEditor();
                    break;
                case TreeList grid:
                    grid.PostEditor();
                    break;
            }
        }

        /// <summary>
        /// ImmediatePost is subscribed to each editor the options grid shows, so option values such
        /// as Z reach their object while a pick loop is still running.
        /// </summary>
        private void propertyGridControlEditOptions_ShownEditor(object sender, EventArgs e) =>
            propertyGridControlEditOptions.ActiveEditor.EditValueChanged += ImmediatePost;

        private void xctrlBmMacroElements_Load(object sender, EventArgs e)
        {
            // The handler is attached at load, so ParentForm must already be set by then; closing
            // the form closes all picker windows.
            ParentForm.FormClosing += (x, y) =>
            {
                _picker.CloseAll();
            };
        }

        /// <summary>
        /// The closed combo shows an enum value's Description attribute instead of its name;
        /// non-enum values keep their text.
        /// </summary>
        private void repositoryItemComboBoxUpRef_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (!(e.Value is Enum val)) return;
            e.DisplayText = val.GetAttribute<DescriptionAttribute>().Description;
        }

        /// <summary>
        /// Same mapping for the items in the drop-down list.
        /// </summary>
        private void repositoryItemComboBoxUpRef_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            if (!(e.Value is Enum val)) return;
            e.DisplayText = val.GetAttribute<DescriptionAttribute>().Description;
        }

        /// <summary>
        /// Picks a line, line point or station-change intersection in the drawing. It then finds
        /// the tree node whose element value is the picked object and reveals it. If no node
        /// matches, a message is shown and nothing changes.
        /// </summary>
        private void barButtonItemPickElement_ItemClick(object sender, ItemClickEventArgs e)
        {
            var macroElement = _picker.PickElement("Element auswählen",
                mouseMove: null, typeFilter: new[]
                {
                    typeof(BmMacroLine),
                    typeof(BmMacroLine.LinePoint),
                    typeof(BmMacroLine.StationChangeIntersection)
                });
            if (macroElement == null) return;

            TreeListNode found = treeListMain.NodesIterator.All.FirstOrDefault(n => ((Element)n.Tag).Value == macroElement);
            if (found == null)
            {
                garvotorMessageBox.ShowMessage("Element in aktueller Darstellung nicht gefunden", "Fehler", this);
                return;
            }

            treeListMain.CollapseAll();
            // Reverse puts the outermost ancestor first, so the nodes are expanded from the root
            // downwards.
            found.TraverseLinks(n => n.ParentNode).Reverse().ForEach(n => n.Expand(false));
            treeListMain.ClearSelection();
            treeListMain.SelectNode(found);
            treeListMain.FocusedNode = found;
            // Scrolls the tree so the found node is the top visible row.
            treeListMain.TopVisibleNodeIndex = treeListMain.GetNodeIndex(found);
        }

        private void repositoryItemCheckEdit_CheckedChanged(object sender, EventArgs e) =>
            ImmediatePost(sender, e);

        /// <summary>
        /// Buttons on a line group. Plus asks for a macro and adds a new line built from it to the
        /// group. Delete removes the group from storage and removes its node only when that
        /// succeeds, and refreshes the 3D body tool either way. Other button kinds throw.
        /// </summary>
        private void repositoryItemButtonEditLineGroup_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            BmMacroLineGroupElement element = GetFocusedTag<BmMacroLineGroupElement>(out TreeListNode node);
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Plus:
                    // Cancelling the macro selection adds nothing.
                    if (!ReusableSelectionGrid.TrySelectSingle(BmMacroStorage.Default.Macros.Values, "Makro-Element auswählen", out BmMacro macro, this))
                        break;
                    BmMacroLine line = new BmMacroLine(macro, "US_3D_DrainageLine");
                    var l = element.Group.AddLine(line);
                    new BmMacroLineElement(this, element, line);
                    break;
                case ButtonPredefines.Delete:
                    if(_storage.RemoveLineGroup(element.Group.Guid))
                    {
                        node.Remove();
                    }
                    CommonData3DKoerperTool.RefreshNodeData();
                    xctrl3DKoerperSpeicher._Instance.ReloadNodes();
                    Redraw();
                    break;
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Only Plus is accepted. It asks the focused node's group for a new common volume and adds
        /// a tree node for it; any other button kind throws.
        /// </summary>
        private void repositoryItemButtonEditLineGroupExternal_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Plus:
                    BmMacroLineGroupCommonVolumes parent =
                        GetFocusedTag<BmMacroLineGroupCommonVolumes>(out TreeListNode node);
                    BmMacroLineGroup.CommonVolume cv = parent.GroupRootElement.Group.GetNewCommonVolume();
                    new BmMacroLineGroupCommonVolume(this, parent, cv);
                    break;
                default:
                    throw new InvalidOperationException();
            }
        }
    }
}
