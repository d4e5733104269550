/*
 * Handles the macro manager's interactive picking in the graphics view and its property grid for
 * the selected tree node. The Plus and Delete button handlers push an undo entry, then run pick
 * loops through _picker (PickElement, PickPoint) that create or change point, edge, line and
 * volume constructions in _bmMacro. Each new construction gets a tree node and the view is
 * redrawn. Selecting one tree node binds its Tag to the property grid, makes the leaf rows
 * editable, colours rows through IHighlightableProperties and draws the tag temporarily. A cell
 * edit pushes an undo entry while it is changing; once committed, the grid, drawing, tree nodes
 * and highlights are refreshed.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using solvino.drareTra;
using solvino.zalroRia.BMMacros;
using static solvino.zalroRia.BMMacros.BmMacro;
using static lorlaZa.graphicInteractiveContext;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EditorButton = DevExpress.XtraEditors.Controls.EditorButton;
using Line = valtenia.VectorGeometry.Line;
using Point = valtenia.VectorGeometry.Point;
using Vector3d = valtenia.VectorGeometry.Vector3d;

namespace lorsaTra.Basis.BMMacros
{
    public partial class xctrlBMMacroManager : XtraUserControl
    {
        /// <summary>
        /// Toggles an edge in a volume construction and mirrors the change in the tree. It returns
        /// the new child node when the edge was added and null when it was removed.
        /// </summary>
        TreeListNode AddOrRemoveEdgeToVolumeConstruction(TreeListNode volumeNode,
                                                         BmMacro.IVolumeObjectConstruction volumeConstruction,
                                                         BmMacro.IEdgeConstruction edge)
        {

            // Membership is keyed by the edge's Guid, so picking an edge already in the volume
            // removes it, and picking it again adds it back.
            if (volumeConstruction.EdgeConstructions.ContainsKey(edge.Guid))
            {
                var changedEdge = volumeConstruction.RemoveEdge(edge);
                // Single throws if the volume node does not hold exactly one child whose
                // VolumeEdgeEntry refers to this edge, so tree and model must stay in step.
                volumeNode.Nodes.Single(node => node.Tag is VolumeEdgeEntry entry && entry.Value == edge).Remove();
                return null;
            }
            else
            {
                volumeConstruction.AddEdge(edge);
                // The node's Tag wraps both the volume and the edge in a VolumeEdgeEntry, which is
                // what the removal branch matches on.
                var subNode = treeListMacro.AppendNode(null, volumeNode, new VolumeEdgeEntry(volumeConstruction, edge));

                UpdateNode(subNode);
                return subNode;
            }
        }

        /// <summary>
        /// Creates a point identity, adds it to all stations and returns it. A null name takes the
        /// macro's next point name, and a null construction places the point through a default
        /// construction.
        /// </summary>
        BmMacro.PointIdentity AddNewPointIdentityToAllStations(
                                                               string name = null,
                                                               BmMacro.IPointConstruction construction = null,
                                                               bool selectInTree = true)
        {
            var pointIdentity = _bmMacro.GetNewPointIdentity(name ?? _bmMacro.GetNextPointIdentityName());

            // The default is a zero offset from the macro origin on the current station, so the
            // new point sits at the origin until it is edited.
            construction = construction ?? new BmMacro.PointConstruction.RelativeOffset(CurrentStation, _bmMacro.Origin,
                 Point.Zero, "");

            var treeNode = AddPointToAllStations(pointIdentity, construction);

            if (selectInTree)
                SelectNode(treeNode);

            return pointIdentity;
        }

        void AddNewLineConstruction()
        {
            // Line constructions belong to the macro, so adding one applies it to all stations.
            ConstructLineInteractive(lineconstruction =>
                                     {
                                         AddLineConstruction(lineconstruction);
                                     });
        }


        /// <summary>
        /// Passes typeof(T) as the only type filter and casts the result; callers treat a null
        /// result as a cancelled pick.
        /// </summary>
        T PickElement<T>(string message = null, Action<DraggingData> mouseMove = null)
        {
            return (T)PickElement(message, mouseMove, typeof(T));
        }

        object PickElement(string message, Action<DraggingData> mouseMove, params Type[] typeFilter)
        {
            var variables = GetCurrentVariables();

            // Delegate combination runs the caller's handler first and then the hover highlight; a
            // null caller handler just becomes the highlight alone.
            mouseMove += data => HighlightHovered(data);

            return _picker.PickElement(message, mouseMove, typeFilter: typeFilter);
        }

        /// <summary>
        /// Draws the macro element under the cursor highlighted into the dragging list while
        /// picking.
        /// </summary>
        void HighlightHovered(DraggingData data)
        {
            // Only selected objects that implement IStationedDrawable are drawn; anything else
            // under the cursor gets no highlight.
            if (data.GC.SelectedObject is IStationedDrawable drawable)
                drawable.Draw(data.DGL, CurrentStation, GetDefaultDrawOptions(false, true), GetCurrentVariables());
        }

        /// <summary>
        /// The point identity under the cursor, resolved on the given station; the identity being
        /// constructed is skipped.
        /// </summary>
        bool TryGetHoveredPoint(DraggingData data, Station station, PointIdentity current, out Point point)
        {
            point = null;
            // Returns false with a null point when nothing, a non-point or the identity under
            // construction is hovered.
            if (data.GC.SelectedObject is not PointIdentity identity || identity.Equals(current))
                return false;
            // Can still be null when the station cannot resolve the identity with the current
            // variables, which also yields false.
            point = station.GetPoint(identity, GetCurrentVariables());
            return point != null;
        }

        /// <summary>
        /// Passes the arguments on to _picker in a different order, with mouseMove before message.
        /// </summary>
        public Point PickPoint(bool snap = false, string message = null, Action<DraggingData> mouseMove = null)
        {
            return _picker.PickPoint(snap, mouseMove, message);
        }

        /// <summary>
        /// Two-step pick of the edge's end points. A cancel at either step returns false without
        /// adding anything, which ends the caller's repeat loop.
        /// </summary>
        bool AddNewEdgeConstruction()
        {
            var pointIdentity1 = PickElement<BmMacro.PointIdentity>("Schritt 1 von 2 - Wählen Sie den ersten Punkt");
            if (pointIdentity1 == null)
                return false;

            var pointIdentity2 = PickElement<BmMacro.PointIdentity>("Schritt 2 von 2 - Wählen Sie den zweiten Punkt");
            if (pointIdentity2 == null)
                return false;

            var edge = new BmMacro.EdgeConstruction.TwoPoints(_bmMacro.GetNextEdgeConstructionName(),
                 pointIdentity1, pointIdentity2, _bmMacro);

            var node = AddEdgeConstruction(edge);

            SelectNode(node);

            return true;
        }

        void AddNewVolumeConstruction()
        {
            var volumeConstruction = new BmMacro.VolumeConstruction.Default(_bmMacro.GetNextVolumeConstructionName(), _bmMacro);
            var node = AddVolumeConstruction(volumeConstruction);

            SelectNode(node);
        }


        /// <summary>
        /// Only the Plus button is handled. The interactive point construction reports back how its
        /// result is to be applied.
        /// </summary>
        void repositoryItemButtonEditPointIdentities_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                ConstructPointInteractive(
                                          pointConstruct =>
                                          {
                                              // AllStation creates a new identity on every
                                              // station; CurrentStationOnly applies the
                                              // construction to the current station alone and then
                                              // only redraws.
                                              switch (pointConstruct.ConstructionSetting)
                                              {
                                                  case xctrlBMMacroManager.PointConstructEventArgs.ConstructionSettings.AllStation:
                                                      // A construction that goes on proposes no usable name, so the macro's next name is taken.
                                                      AddNewPointIdentityToAllStations(pointConstruct.ContinueConstruction ? null : pointConstruct.ProposedName, pointConstruct.Construction);
                                                      break;
                                                  case xctrlBMMacroManager.PointConstructEventArgs.ConstructionSettings.CurrentStationOnly:
                                                      pointConstruct.ApplyToCurrentStation();
                                                      Redraw();
                                                      break;
                                                  default:
                                                      throw new ArgumentOutOfRangeException();
                                              }
                                          });
            }
            else
            {
                // Any other button kind on this editor is treated as an invalid state.
                throw new InvalidOperationException();
            }
        }

        void repositoryItemButtonEditLineConstructions_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Plus)
                throw new InvalidOperationException();

            // The undo entry is pushed before the construction is started.
            PushUndo("Linienkonstruktion anlegen", UndoRedo.StackableTypes.NonStackable);

            AddNewLineConstruction();
        }

        void repositoryItemButtonEditEdgeConstructions_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Plus)
                throw new InvalidOperationException();

            // A single undo entry is pushed before the loop, not one per created edge.
            PushUndo("Kantenkonstruktion(en) anlegen", UndoRedo.StackableTypes.NonStackable);

            // Repeats until a point pick is cancelled, redrawing after each edge so that earlier
            // edges are visible while the next points are picked.
            while (AddNewEdgeConstruction())
            {
                Redraw();
            }

            Redraw();

            // Expands the edge group node when exactly one edge exists, e.g. right after the first
            // edge of the macro was created.
            if (_bmMacro.Edges.Count == 1)
                _edgeConstructionsNode.Expand();
        }

        void repositoryItemButtonEditVolumeConstructions_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Plus)
                throw new InvalidOperationException();

            PushUndo("Volumenkonstruktion anlegen", UndoRedo.StackableTypes.NonStackable);

            AddNewVolumeConstruction();

            // Same rule as for edges: the group is expanded when the first volume exists.
            if (_bmMacro.Volumes.Count == 1)
                _volumeConstructionsNode.Expand();
        }

        /// <summary>
        /// Acts on the focused tree node, whose Tag must be a volume construction; any other node
        /// throws.
        /// </summary>
        void repositoryItemButtonEditVolumeConstructionElement_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var node = treeListMacro.FocusedNode;
            var volumeConstruction = node.Tag as BmMacro.IVolumeObjectConstruction;
            if (volumeConstruction == null)
                throw new InvalidOperationException();

            switch (e.Button.Kind)
            {
                case ButtonPredefines.Plus:
                    PushUndo("Kante zu Volumenkonstruktion hinzufügen", UndoRedo.StackableTypes.NonStackable);

                    // Each picked edge is toggled in or out of the volume, so clicking an already
                    // included edge removes it. A cancelled pick (null) ends the loop.
                    while (true)
                    {
                        var edge = PickElement<BmMacro.IEdgeConstruction>(
                                                                          mouseMove: _ => HighlightHovered(_));
                        if (edge == null)
                            break;

                        AddOrRemoveEdgeToVolumeConstruction(node, volumeConstruction, edge);
                        Redraw();
                    }

                    break;

                case ButtonPredefines.Delete:
                    PushUndo("Volumenkonstruktion löschen", UndoRedo.StackableTypes.NonStackable);

                    // The volume is removed from the macro first and its node from the tree
                    // afterwards.
                    _bmMacro.RemoveVolume(volumeConstruction);
                    treeListMacro.Nodes.Remove(node);

                    Redraw();
                    break;

                case ButtonPredefines.Options:
                    // Options shows which points the construction depends on.
                    var vmc = node.Tag as IMacroConstruction;
                    ShowPointDependencies(this, vmc);
                    break;

                default:
                    throw new InvalidOperationException();
            }
        }

        void treeListMacro_SelectionChanged(object sender, EventArgs e)
        {
            // The grid is cleared first, so an empty or multiple selection leaves it empty.
            propertyGridControl.Rows.Clear();
            propertyGridControl.SelectedObject = null;

            if (treeListMacro.Selection.Count != 1)
                return;

            var tag = treeListMacro.Selection.First().Tag;

            if (tag == null)
                throw new InvalidOperationException();

            // Tags of type NodeStructure show nothing in the grid.
            if (tag is NodeStructure)
                return;

            propertyGridControl.SelectedObject = tag;
            // ForceInitialize builds the rows now, so ExpandAllRows and the row walks below find
            // them.
            propertyGridControl.ForceInitialize();
            propertyGridControl.ExpandAllRows();

            SetAllPropertyGridRowsEditable();

            HighlightProperties();

            // The selected construction is drawn into the temporary layer.
            if (tag is IStationedDrawable)
                RedrawTemp(((IStationedDrawable)tag));
        }

        /// <summary>
        /// Walks the whole row tree recursively and clears ReadOnly only on leaf rows; rows that
        /// have child rows are left as they are.
        /// </summary>
        void SetAllPropertyGridRowsEditable()
        {
            propertyGridControl.Rows.TraverseTreeStructure<VGridRows, BaseRow, BaseRow>(n => n, n => n, n => n.ChildRows)
                .Where(r => r.ChildRows.Count == 0)
                .ForEach(r => r.Properties.ReadOnly = false);
        }

        /// <summary>
        /// Colours a row when the value of its parent row implements IHighlightableProperties and
        /// that value asks for it by property name, station and variables. Top-level rows have no
        /// parent and are skipped. Rows that are not highlighted keep their current BackColor.
        /// </summary>
        void HighlightProperties()
        {
            var rows = propertyGridControl.Rows.TraverseTreeStructure<VGridRows, BaseRow, BaseRow>(n => n, n => n, n => n.ChildRows);
            var variables = GetCurrentVariables();
            foreach (var stationedItemRow in rows)
            {
                if (stationedItemRow.ParentRow == null)
                    continue;

                var highlight = stationedItemRow.ParentRow.Properties.Value as IHighlightableProperties;

                if (highlight == null)
                    continue;

                var propertyDescriptor = propertyGridControl.GetPropertyDescriptor(stationedItemRow);

                if (!highlight.ShouldHighlight(propertyDescriptor.Name, CurrentStation, variables))
                    continue;

                stationedItemRow.AppearanceCell.BackColor = highlight.GetHighlightColor(propertyDescriptor.Name,
                     CurrentStation, variables);
            }
        }

        /// <summary>
        /// Chooses the editor for each row. The checks run in order and a later match overrides an
        /// earlier one: PropertyGridButton, then ExpressionStringAttribute, then a List of
        /// StationChain.Entry values.
        /// </summary>
        void propertyGridControl_CustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e)
        {
            var descriptor = propertyGridControl.GetPropertyDescriptor(e.Row);
            var button = descriptor as PropertyGridButton;
            if (button != null)
            {
                // The generic button editor is one shared instance. Each call clears its buttons
                // and adds a single button of the descriptor's Kind, whose click calls the
                // descriptor's Click.
                var repositoryItemButtonEdit = repositoryItemButtonEditGenericButton;
                repositoryItemButtonEdit.Buttons.Clear();
                var button1 = new EditorButton(button.Kind);
                button1.Click += (obj, ev) => button.Click();
                repositoryItemButtonEdit.Buttons.Add(button1);

                e.RepositoryItem = repositoryItemButtonEdit;
            }

            if (descriptor.Attributes.OfType<ExpressionStringAttribute>().Any())
            {
                e.RepositoryItem = this.repositoryItemButtonEditExpressionString;
            }

            if (e.Row.Properties.Value is List<BmMacro.StationChain.Entry>)
            {
                e.RepositoryItem = _repositoryItemButtonEditEntryList;
            }
        }

        void propertyGridControl_CustomPropertyDescriptors(object sender, CustomPropertyDescriptorsEventArgs e)
        {
            var source = e.Source;
        }

        /// <summary>
        /// Fires before the new value is committed, so the undo entry captures the state before the
        /// edit. The label uses the selected object's string form, and the field name is passed
        /// along with it.
        /// </summary>
        void propertyGridControl_CellValueChanging(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            PushUndo(String.Format("{0}-Eigenschaft geändert", propertyGridControl.SelectedObject),
                 UndoRedo.StackableTypes.PropertyGridCell, fieldName: e.Row.Properties.FieldName);
        }

        IEnumerable<object> GetAllPropertyGridValues()
        {
            return propertyGridControl.Rows.TraverseTreeStructure<VGridRows, BaseRow, BaseRow>(n => n, n => n, n => n.ChildRows).Select(r => r.Properties.Value);
        }

        /// <summary>
        /// A committed edit can change other rows, the drawing and node captions. So editability is
        /// reapplied, the view is redrawn and every tree node is updated.
        /// </summary>
        void propertyGridControl_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            var obj = propertyGridControl.SelectedObject;
            var fieldName = e.Row.Properties.FieldName;

            SetAllPropertyGridRowsEditable();
            Redraw();

            treeListMacro.NodesIterator.All.ForEach(UpdateNode);

            // Highlighting is recomputed only if some grid row value is highlightable.
            if (GetAllPropertyGridValues().Any(v => v is IHighlightableProperties))
            { HighlightProperties(); }
        }

        /// <summary>
        /// Like the Relative and Minor variants, returns a construction, a proposed name and a
        /// continue flag. On a cancelled pick it returns false with a null construction. This one
        /// stores the picked coordinates as an absolute point on the current station, with an empty
        /// proposed name.
        /// </summary>
        bool ConstructPointAbsolute(out BmMacro.IPointConstruction absolute, out string proposedName, out bool continueConstruction, BmMacro.PointIdentity current = null)
        {
            var copy = CurrentStation.Copy();
            var point = PickPoint(false, "Punkt auswählen",_ =>  HighlightHovered(_));

            absolute = null;

            continueConstruction = false;

            proposedName = "";

            if (point == null)
                return false;

            absolute = new BmMacro.PointConstruction.Absolute(CurrentStation, point);
            continueConstruction = true;

            return true;
        }

        /// <summary>
        /// Picks a base identity, then a position, and stores the offset from the base as it
        /// resolves on the current station. Example: a base at (2,3,0) and a pick at (5,7,0) give
        /// the offset (3,4,0).
        /// </summary>
        bool ConstructPointRelative(out BmMacro.IPointConstruction relative, out string proposedName, out bool continueConstruction, BmMacro.PointIdentity current = null)
        {
            var basePoint = PickElement<BmMacro.PointIdentity>();

            relative = null;

            continueConstruction = false;

            proposedName = "";

            if (basePoint == null)
                return false;

            var copy = CurrentStation.Copy();
            var point = PickPoint(false, "Punkt auswählen",_ =>  HighlightHovered(_));
            if (point == null)
                return false;

            var relativePoint = point == null ? Point.Zero : point - CurrentStation.GetPoint(basePoint, GetCurrentVariables());

            relative = new BmMacro.PointConstruction.RelativeOffset(CurrentStation, basePoint, relativePoint, "");
            continueConstruction = true;

            return true;
        }

        /// <summary>
        /// Builds a right-angle point from a base point and a line towards an end point, using a
        /// stationing along that line, an orthogonal distance and a ±90 angle. It returns false if
        /// either identity pick is cancelled or both identities resolve to the same position, since
        /// no line exists then. The proposed name is set before any pick.
        /// </summary>
        bool ConstructPointMinor(out BmMacro.IPointConstruction minor, out string proposedName, out bool continueConstruction, BmMacro.PointIdentity current = null)
        {
            minor = null;

            continueConstruction = false;

            proposedName = "rechtwink";

            var basePoint = PickElement<BmMacro.PointIdentity>();
            if (basePoint == null)
                return false;

            var start = CurrentStation.GetPoint(basePoint, GetCurrentVariables());

            var endPointIdentity = PickElement<BmMacro.PointIdentity>(
                                                                      "Endpunkt der Linie, von welcher der Rechtwinkel ausgegangen wird",
                                                                      _ => HighlightHovered(_));

            if (endPointIdentity == null)
                return false;

            var endPoint = CurrentStation.GetPoint(endPointIdentity, GetCurrentVariables());

            if (start.DistanceTo(endPoint) == 0)
                return false;

            var line = new Line(start, endPoint);

            var point = PickPoint(message: "Längenreferenzpunkt", mouseMove: _ => HighlightHovered(_));

            // Stationing is the 2D distance from start to the reference point projected onto the
            // line, negative when the projection lies behind start. Example: start (0,0), end
            // (10,0) and a pick at (4,3) project to (4,0), giving 4; a pick at (-2,1) gives -2. A
            // cancelled pick gives 0.
            var stationed = point == null ? start : line.Project(point);

            var stationing = stationed.EqualsExact(start) ? 0 : stationed.Distance2DTo(start) * Math.Sign(line.DirectionVector.Dot(new Vector3d(start, stationed)));

            var copy = CurrentStation.Copy();
            var orthoPoint = PickPoint(message: "Orthopunkt", mouseMove: _ => HighlightHovered(_));
            // The distance from the line carries no side. The side is carried separately as +90 or
            // -90 from the signed angle to the ortho point, and it is 90 when the distance is 0 or
            // the pick was cancelled.
            var orthogonal = orthoPoint == null ? 0 : line.DistanceTo(orthoPoint);

            var sign = orthogonal == 0f ? 90 : 90 * Math.Sign(line.DirectionVector.SignedAngleUp(new Vector3d(start, orthoPoint)));

            // The numbers are passed as expression strings, e.g. angle "90" or "-90", stationing
            // "4" and orthogonal "3" for the example above.
            minor = new BmMacro.PointConstruction.MinorPoint(this.CurrentStation, basePoint, endPointIdentity, new BmMacro.AngleRefs.ExpressionAngleRef(sign.ToString(), CurrentStation, null),
                 stationing.ToString(), orthogonal.ToString(), true, false);

            continueConstruction = true;

            return true;
        }
    }
}
