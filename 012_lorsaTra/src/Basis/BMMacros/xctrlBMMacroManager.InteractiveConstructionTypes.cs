/*
 * Holds small helper types that the macro manager control hands to menus, tree lists, property
 * grids and drag callbacks during interactive construction. Each helper stores the manager and the
 * objects one event needs (a point identity and station, a target node, an edge, a remembered text
 * selection) in public fields that must be set before its handler runs. The handler then calls
 * back into the manager. The choice classes record which construction delegate a menu entry
 * picked. On confirm they pass that delegate to a success callback and then always call the close
 * callback. The drag previews set one point of the station held in copy to an absolute position at
 * the cursor and redraw the macro with that station, while the option classes carry defaults for
 * property-grid editing.
 */
namespace lorsaTra.Basis.BMMacros
{
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.ViewInfo;
    using solvino;
    using solvino.drareTra;
    using solvino.zalroRia.BMMacros;
    using static solvino.zalroRia.BMMacros.BmMacro;
    using lorlaZa;
    using static lorlaZa.graphicInteractiveContext;
    using fennoNor.Extensions.Generic;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using System.Xml.Xsl;
    using BmMacro = solvino.zalroRia.BMMacros.BmMacro;

    public partial class xctrlBMMacroManager : DevExpress.XtraEditors.XtraUserControl
    {
        partial class AbsolutePointDragger
        {
            /// <summary>
            /// The point whose construction is overwritten on each drag; while it is null, OnDrag
            /// does nothing.
            /// </summary>
            public PointIdentity current;

            /// <summary>
            /// The station that receives the cursor position; it is written on every drag call, not
            /// only when the mouse is released.
            /// </summary>
            public Station copy;

            /// <summary>
            /// Replaces current's construction in copy with an Absolute construction at the drag's
            /// world position, converted to the valtenia point type. Unlike the preview classes
            /// below, it draws nothing itself.
            /// </summary>
            internal void OnDrag(DraggingData d)
            {
                if (current == null) return;
                copy.SetPoint(current, new PointConstruction.Absolute(copy, d.World.ToValteniaPoint()));
            }
        }

        /// <summary>
        /// Produces expression text for an editor. ExpressionInsertion.ApplyExpression treats a
        /// null return as a cancelled pick and leaves the value alone.
        /// </summary>
        private delegate string ExpressionConstruct();

        /// <summary>
        /// Builds a line construction interactively; LineConstructionChoice stores one of the
        /// manager's line builders in this form.
        /// </summary>
        private delegate ILineConstruction LineConstruct();

        /// <summary>
        /// Shape of the interactive point builders chosen in PointConstructionChoice. A builder
        /// returns the construction, a proposed name and whether construction goes on, and can
        /// receive an existing point identity.
        /// </summary>
        private delegate bool PointConstruct(out IPointConstruction pointConstruction, out string proposedPointName, out bool continueConstruction, PointIdentity current = null);

        /// <summary>
        /// Kinds of fixed folder nodes in the macro tree; the Description attributes carry their
        /// German captions.
        /// </summary>
        private enum NodeStructure
        {
            [Description("Lokal")]
            LocalDir,
            [Description("Global")]
            GlobalDir,
            [Description("Punktidentitäten")]
            PointIdentitiesDir,
            [Description("Punktkonstruktionen")]
            PointConstrcutionsDir,
            [Description("Geradenkonstruktionen")]
            LineConstructionsDir,
            [Description("Kantenkonstruktionen")]
            EdgeConstructionsDir,
            [Description("Volumenkonstruktionen")]
            VolumeConstructionsDir,
            [Description("Stationsketten")]
            StationChains,
        }

        /// <summary>
        /// Ties an expression check to the construction that owns the expression, so a handler that
        /// receives only the text can still pass the owner to manager.ValidateExpression.
        /// </summary>
        class ExpressionValidator
        {
            public xctrlBMMacroManager manager;

            public IMacroConstruction owner;

            internal bool Validate(string t) => manager.ValidateExpression(t, owner);
        }

        class NodeSelector
        {
            public object target;

            public xctrlBMMacroManager manager;

            public Func<TreeListNode, bool> predicate;

            /// <summary>
            /// Searches every node of treeListMacro with predicate, falling back to IsTargetNode
            /// and caching it in predicate on first use. Single throws when no node or more than
            /// one node matches, so the target must appear exactly once in the tree.
            /// </summary>
            internal void SelectTargetNode(object x, EventArgs y) => manager.SelectNode(manager.treeListMacro.NodesIterator.All.Single(predicate ?? (predicate = IsTargetNode)));

            /// <summary>
            /// A node matches when its Tag is the target itself, or when the Tag is an
            /// IdentityConstructionPair whose Identity is the target. Both tests compare through
            /// object, so they compare references.
            /// </summary>
            internal bool IsTargetNode(TreeListNode n)
            {
                if (n.Tag != target)
                {
                    if (n.Tag is IdentityConstructionPair icp)
                    {
                        return icp.Identity == target;
                    }

                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Adds corner points around center, building their offsets from the width and height
        /// expressions in options.
        /// </summary>
        class RectAroundCenterBuilder
        {
            public xctrlBMMacroManager manager;

            public PointIdentity center;

            public xctrlBMMacroManager.Options.RectAroundCenter options;

            /// <summary>
            /// Forwards option validation to manager.ValidateOptionsExpression with the field name
            /// and the editor's event args.
            /// </summary>
            internal void ValidateOption(object s, string fieldName, BaseContainerValidateEditorEventArgs args) => manager.ValidateOptionsExpression(fieldName, args, new string[] { "", "" });

            /// <summary>
            /// Creates a new point identity with the next free name and adds it to every station as
            /// a RelativeOffset from center. xFormat and yFormat receive the width or height
            /// expression as {0}: for example, a format "-({0})/2" with width "4" gives the x
            /// offset text "-(4)/2".
            /// </summary>
            internal PointIdentity AddCornerPoint(string xFormat, string yFormat)
            {
                PointIdentity pointIdentity = manager._bmMacro.GetNewPointIdentity(manager._bmMacro.GetNextPointIdentityName());
                // The offset construction is built once against CurrentStation, and that single
                // object is what AddPointToAllStations receives.
                BmMacro.PointConstruction.RelativeOffset r = new BmMacro.PointConstruction.RelativeOffset(manager.CurrentStation, center, string.Format(xFormat, options.WidthExpression), string.Format(yFormat, options.HeightExpression), "");
                manager.AddPointToAllStations(pointIdentity, r);
                return pointIdentity;
            }
        }

        /// <summary>
        /// Remembers an editor's text and selection from the moment an expression picker opened,
        /// together with the control that was disabled while picking.
        /// </summary>
        class ExpressionInsertion
        {
            public string oldValue;

            public int selectionStart;

            public int selectionLength;

            public Control parent;

            public Action<string> setValue;

            /// <summary>
            /// Runs the chosen builder and passes any non-null text to setValue. It does not
            /// re-enable the parent; EnableParent does that.
            /// </summary>
            internal void ApplyExpression(ExpressionConstruct expressionConstruct)
            {
                string text = expressionConstruct();
                if (text != null)
                {
                    setValue(text);
                }
            }

            /// <summary>
            /// Kept apart from ApplyExpression, so a cancelled pick that applies nothing still
            /// needs this call to give the parent back its input.
            /// </summary>
            internal void EnableParent() => parent.Enabled = true;
        }

        /// <summary>
        /// Describes where a picked expression is written back: either a grid view cell (gridView,
        /// col, handle) or a property grid row. Each Apply method uses one of these together with
        /// insertion.
        /// </summary>
        class ExpressionEditorTarget
        {
            public DevExpress.XtraGrid.Views.Grid.GridView gridView;

            public DevExpress.XtraGrid.Columns.GridColumn col;

            public int handle;

            public DevExpress.XtraVerticalGrid.PropertyGridControl propertyGrid;

            public DevExpress.XtraVerticalGrid.Rows.BaseRow row;

            public xctrlBMMacroManager.ExpressionInsertion insertion;

            /// <summary>
            /// Splices value into the remembered text in place of the old selection: oldValue "a+b"
            /// with selectionStart 2, selectionLength 1 and value "c*2" gives "a+c*2". Remove
            /// throws if the remembered range no longer fits inside oldValue.
            /// </summary>
            internal void ApplyToGridView(string value)
            {
                string text = insertion.oldValue.Remove(insertion.selectionStart, insertion.selectionLength);
                text = text.Insert(insertion.selectionStart, value);
                insertion.parent.Enabled = true;
                gridView.FocusedColumn = col;
                gridView.FocusedRowHandle = handle;
                // Runs only after the column and row are focused, so the editor opens on the
                // remembered cell before the spliced text is put into it.
                gridView.ShowEditor();
                gridView.ActiveEditor.EditValue = text;
            }

            /// <summary>
            /// Performs the same splice as ApplyToGridView, but re-enables the property grid itself
            /// rather than insertion.parent, and focuses the remembered row before opening its
            /// editor.
            /// </summary>
            internal void ApplyToPropertyGrid(string value)
            {
                string text = insertion.oldValue.Remove(insertion.selectionStart, insertion.selectionLength);
                text = text.Insert(insertion.selectionStart, value);
                propertyGrid.Enabled = true;
                propertyGrid.FocusedRow = row;
                propertyGrid.ShowEditor();
                propertyGrid.ActiveEditor.EditValue = text;
            }
        }

        /// <summary>
        /// Draws a live measurement while a polyline is picked: the picked points, a line to the
        /// cursor, and a tooltip with lengths.
        /// </summary>
        class PolylineMeasurement
        {
            public valtenia.VectorGeometry.Point start;

            public System.Collections.Generic.List<valtenia.VectorGeometry.Point> points;

            public xctrlBMMacroManager manager;

            /// <summary>
            /// Marks start and draws a rubber-band line from the last picked point to the cursor.
            /// Last throws when points is empty. With fewer than two points only this is drawn and
            /// no hint appears.
            /// </summary>
            internal void DrawMeasurement(DraggingData dragging)
            {
                dragging.DGL.AddAdaptiveModesOn();
                dragging.DGL.AddPoint2D(start, 0.2, 0.2);
                dragging.DGL.AddLine2D(points.Last(), dragging.World);

                if (points.Count < 2)
                {
                    return;
                }

                double w = 0d;
                // d and h use only the first and last picked points, not the extent of the whole
                // polyline: for points (0,0), (5,5), (3,4) they are 3 and 4, even though the
                // middle point lies further out.
                double d = Math.Abs(points.First().X - points.Last().X);
                double h = Math.Abs(points.First().Y - points.Last().Y);
                // Each edge from ToEdges is drawn and its length added to w; the rubber-band
                // segment to the cursor is not counted.
                foreach (var e in points.ToEdges())
                {
                    dragging.DGL.AddLine2D(e.StartPoint, e.EndPoint);
                    w += e.Length;
                }

                string msg = new StringBuilder()
                    .AppendLine(string.Format("Gesamtlänge: {0}", w))
                    .AppendLine(string.Format("Durchmesser x: {0}", d))
                    .AppendLine(string.Format("Durchmesser y: {0}", h))
                    .ToString();

                // Shows the three values as a hint 15 pixels right of and below the mouse in
                // screen coordinates, once per drag call.
                manager.defaultToolTipController.DefaultController.ShowHint(msg, null, new Point(Control.MousePosition.X + 15, Control.MousePosition.Y + 15));
            }
        }

        /// <summary>
        /// Collects the angle reference the user picks from a menu and writes it into the focused
        /// property grid row.
        /// </summary>
        class AngleRefSelection
        {
            public xctrlBMMacroManager manager;

            public IMacroConstruction owner;

            public IAngleRef result;

            /// <summary>
            /// Asks the user through manager.PickElement to point at a line construction. It
            /// returns a LineAngleRef bound to the current station and owner, or null when nothing
            /// is picked.
            /// </summary>
            internal IAngleRef PickLineAngleRef()
            {
                ILineConstruction lineConstruction = manager.PickElement<ILineConstruction>("Zeigen Sie auf eine Geradenkonstruktion");
                if (lineConstruction != null)
                {
                    return new BmMacro.AngleRefs.LineAngleRef(lineConstruction, "", manager.CurrentStation, owner);
                }

                return null;
            }

            /// <summary>
            /// Each menu handler replaces result. This one uses prompt text; the trigonometric one
            /// starts with empty expressions and the Sinus arrangement.
            /// </summary>
            internal void SelectExpressionAngleRef(object x, EventArgs y) => result = new BmMacro.AngleRefs.ExpressionAngleRef("Winkel = ", manager.CurrentStation, owner);

            internal void SelectTrigonometricAngleRef(object x, EventArgs y) => result = new BmMacro.AngleRefs.TrigonometricAngleRef(manager.CurrentStation, owner, "", "", BmMacro.AngleRefs.TrigonometricArrangements.Sinus);

            /// <summary>
            /// A cancelled pick sets result back to null, and ApplyResult then writes nothing.
            /// </summary>
            internal void SelectLineAngleRef(object x, EventArgs y) => result = PickLineAngleRef();

            /// <summary>
            /// Writes result into record index 0 of the focused row. It does nothing until a choice
            /// has produced a non-null result.
            /// </summary>
            internal void ApplyResult(object x, EventArgs y)
            {
                if (result != null)
                {
                    manager.propertyGridControl.SetCellValue(manager.propertyGridControl.FocusedRow, 0, result);
                }
            }
        }

        /// <summary>
        /// Tree-node predicate: true only for nodes whose Tag is a VolumeEdgeEntry whose Value
        /// equals edge.
        /// </summary>
        class VolumeEdgeMatcher
        {
            public IEdgeConstruction edge;

            internal bool Matches(TreeListNode n)
            {
                if (n.Tag is VolumeEdgeEntry vee)
                {
                    return vee.Value == edge;
                }

                return false;
            }
        }

        /// <summary>
        /// Option sets edited in a property grid for shape builders. DisplayName attributes give
        /// the German labels, and each constructor sets the defaults.
        /// </summary>
        static class Options
        {
            /// <summary>
            /// Defaults: edges are created, 18 subdivisions, radius expression "0".
            /// </summary>
            public sealed class Radius
            {
                public Radius()
                {
                    CreateEdges = true;
                    Subdivisions = 18;
                    RadiusExpression = "0";
                }


                [DisplayName("Kanten erstellen")]
                public bool CreateEdges
                {
                    get;
                    set;
                }

                [DisplayName("Unterteilungen")]
                public int Subdivisions
                {
                    get;
                    set;
                }

                [DisplayName("Radius")]
                public string RadiusExpression
                {
                    get;
                    set;
                }
            }

            /// <summary>
            /// Same defaults as Radius. The radius is held as expression text, not as a number.
            /// </summary>
            public sealed class FanBy3Points
            {
                public FanBy3Points()
                {
                    CreateEdges = true;
                    Subdivisions = 18;
                    RadiusExpression = "0";
                }


                [DisplayName("Kanten erstellen")]
                public bool CreateEdges
                {
                    get;
                    set;
                }

                [DisplayName("Unterteilungen")]
                public int Subdivisions
                {
                    get;
                    set;
                }

                [DisplayName("Radius")]
                public string RadiusExpression
                {
                    get;
                    set;
                }
            }

            /// <summary>
            /// Defaults: edges are created, 18 subdivisions, offset direction Right, offset length
            /// expression "1".
            /// </summary>
            public sealed class FanBy2Points
            {
                public FanBy2Points()
                {
                    CreateEdges = true;
                    Subdivisions = 18;
                    OrthonalDirection = Directions.Right;
                    OrthogonalOffsetLengthExpression = "1";
                }


                [DisplayName("Kanten erstellen")]
                public bool CreateEdges
                {
                    get;
                    set;
                }

                [DisplayName("Unterteilungen")]
                public int Subdivisions
                {
                    get;
                    set;
                }

                [DisplayName("Richtung Stichmaß entlang Linie")]
                public Directions OrthonalDirection
                {
                    get;
                    set;
                }

                [DisplayName("Stichmaßwert")]
                public string OrthogonalOffsetLengthExpression
                {
                    get;
                    set;
                }
            }

            /// <summary>
            /// Width and height start as "0". RectAroundCenterBuilder.AddCornerPoint puts these
            /// texts into its coordinate formats.
            /// </summary>
            public sealed class RectAroundCenter
            {
                public RectAroundCenter()
                {
                    CreateEdges = true;
                    WidthExpression = "0";
                    HeightExpression = "0";
                }


                [DisplayName("Kanten erstellen")]
                public bool CreateEdges
                {
                    get;
                    set;
                }

                [DisplayName("Breite")]
                public string WidthExpression
                {
                    get;
                    set;
                }

                [DisplayName("Höhe")]
                public string HeightExpression
                {
                    get;
                    set;
                }
            }
        }

        /// <summary>
        /// Applies the same test as VolumeEdgeMatcher: a VolumeEdgeEntry tag whose Value equals
        /// edge.
        /// </summary>
        class VolumeEdgeNodeMatcher
        {
            public IEdgeConstruction edge;

            internal bool Matches(TreeListNode n)
            {
                if (n.Tag is VolumeEdgeEntry vee)
                {
                    return vee.Value == edge;
                }

                return false;
            }
        }

        class SelectionPreview
        {
            public xctrlBMMacroManager manager;

            public BmMacro.DefaultVariableContext variables;

            /// <summary>
            /// Draws the selected object only if it is an IStationedDrawable, using the current
            /// station, the default draw options and the variables captured in this instance.
            /// </summary>
            internal void DrawSelected(DraggingData d)
            {
                if (d.InteractiveContext.SelectedObject is IStationedDrawable sd)
                {
                    sd.Draw(d.DGL, manager.CurrentStation, manager.GetDefaultDrawOptions(false, true), variables);
                }
            }
        }

        /// <summary>
        /// Drag handler for editing a volume's edges with the mouse: Shift plus left button adds
        /// the selected edge, and Control plus left button removes it.
        /// </summary>
        class VolumeEdgeEditing
        {
            public xctrlBMMacroManager manager;

            public IVolumeObjectConstruction volumeConstruction;

            public TreeListNode node;

            public Action<DraggingData> dragAction;

            internal void OnDrag(DraggingData d)
            {
                // Once the volume is no longer among the macro's Volumes (keyed by Guid), the
                // interactive context is closed and nothing is drawn, which ends editing of a
                // deleted volume.
                if (!manager._bmMacro.Volumes.ContainsKey(volumeConstruction.Guid))
                {
                    d.InteractiveContext.CloseContext();
                    return;
                }

                // Needs a selected edge, the left button held, and Shift or Control. When both
                // keys are held, the Shift branch wins and the edge is added.
                if (d.InteractiveContext.SelectedObject is IEdgeConstruction e && Control.MouseButtons.HasFlag(MouseButtons.Left) && (Control.ModifierKeys.HasFlag(Keys.Shift) || Control.ModifierKeys.HasFlag(Keys.Control)))
                {
                    if (Control.ModifierKeys.HasFlag(Keys.Shift))
                    {
                        TreeListNode n = manager.AddEdgeToVolumeConstruction(node, volumeConstruction,e);
                    }
                    else
                    {
                        manager.RemoveEdgeFromVolumeConstruction(node, volumeConstruction, e);
                    }

                    manager.Redraw(false);
                }

                // After any change and Redraw, the volume itself is drawn on every call; Yield
                // wraps the single volume as a sequence for Draw.
                BmMacro.StationedDrawableOptions options = manager.GetDefaultDrawOptions(false, true);
                manager.Draw(volumeConstruction.Yield(), manager.CurrentStation, manager.GetCurrentVariables(), d.DGL, options);
            }
        }

        class PropertyGridButtonClick
        {
            public PropertyGridButton button;

            /// <summary>
            /// Adapts a PropertyGridButton's Click to an event-handler signature.
            /// </summary>
            internal void OnClick(object x, EventArgs y) => button.Click();
        }

        class AbsolutePointPreview
        {
            public PointIdentity current;

            public Station copy;

            public xctrlBMMacroManager manager;

            /// <summary>
            /// Like AbsolutePointDragger, but after moving current it also redraws the whole macro
            /// with the station in copy, using temporary draw options.
            /// </summary>
            internal void OnDrag(DraggingData d)
            {
                if (current != null)
                {
                    copy.SetPoint(current, new PointConstruction.Absolute(copy, d.World.ToValteniaPoint()));
                    manager.Draw(d.DGL, manager.GetTempDrawOptions(), manager._bmMacro, copy);
                }
            }
        }

        class MovedPointPreview
        {
            public PointIdentity current;

            public Station copy;

            public xctrlBMMacroManager manager;

            /// <summary>
            /// Behaves exactly like AbsolutePointPreview.OnDrag.
            /// </summary>
            internal void OnDrag(DraggingData d)
            {
                if (current != null)
                {
                    copy.SetPoint(current, new PointConstruction.Absolute(copy, d.World.ToValteniaPoint()));
                    manager.Draw(d.DGL, manager.GetTempDrawOptions(), manager._bmMacro, copy);
                }
            }
        }

        /// <summary>
        /// Drag-callback helpers for building an offset point; each Draw method is used as its own
        /// callback.
        /// </summary>
        class OffsetPointPreview
        {
            public valtenia.VectorGeometry.Point start;

            public valtenia.VectorGeometry.Line line;

            public valtenia.VectorGeometry.Point stationed;

            public PointIdentity current;

            public Station copy;

            public xctrlBMMacroManager manager;

            internal void DrawLine(DraggingData d) => d.DGL.AddLine2D(start, d.World);

            /// <summary>
            /// Projects the cursor onto line and draws start to the foot point and the foot point
            /// to the cursor, showing the along-line part and the perpendicular part.
            /// </summary>
            internal void DrawProjection(DraggingData d)
            {
                var cp = line.Project(d.World.ToValteniaPoint());
                d.DGL.AddLine2D(start, cp);
                d.DGL.AddLine2D(cp, d.World);
            }

            /// <summary>
            /// Adds the vector from the cursor's projection on line to the cursor onto stationed.
            /// Example: line along the x axis, cursor (5,2), stationed (1,1) gives foot (5,0),
            /// vector (0,2) and end (1,3). Only the cursor's distance from the line moves the
            /// point.
            /// </summary>
            internal void DrawOffset(DraggingData d)
            {
                var cz = line.Project(d.World.ToValteniaPoint());

                valtenia.VectorGeometry.Vector3d v1 = new valtenia.VectorGeometry.Vector3d(cz, d.World.ToValteniaPoint());

                valtenia.VectorGeometry.Point end =  stationed + v1;
                d.DGL.AddLine2D(stationed, end);

                if (current != null)
                {
                    copy.SetPoint(current, new PointConstruction.Absolute(copy, end));
                }

                // The macro is redrawn with copy even when current is null and no point was moved.
                manager.Draw(d.DGL, manager.GetTempDrawOptions(), manager._bmMacro, copy);
            }
        }

        /// <summary>
        /// The result of the point construction menu: the construction, the name it proposes,
        /// whether the construction goes on, and whether the point goes to all stations or only
        /// to the current one.
        /// </summary>
        internal sealed class PointConstructEventArgs : EventArgs
        {
            internal enum ConstructionSettings
            {
                AllStation,
                CurrentStationOnly,
            }

            /// <summary>
            /// Leaves every property at its default: null references, false, and the first enum
            /// member.
            /// </summary>
            public PointConstructEventArgs()
            {
            }

            public PointConstructEventArgs(IPointConstruction construction, string proposedName, bool continueConstruction)
            {
                Construction = construction;
                ProposedName = proposedName;
                ContinueConstruction = continueConstruction;
            }

            public IPointConstruction Construction { get; set; }

            public string ProposedName { get; set; }

            public bool ContinueConstruction { get; set; }

            /// <summary>
            /// Defaults to AllStation, the enum's first member, unless it is set.
            /// </summary>
            public ConstructionSettings ConstructionSetting { get; set; }

            /// <summary>
            /// The point whose construction is replaced on the current station only.
            /// </summary>
            public PointIdentity Identity { get; set; }

            /// <summary>
            /// Sets the construction for <see cref="Identity"/> on the construction's own station;
            /// the other stations keep theirs.
            /// </summary>
            public void ApplyToCurrentStation() => Construction.Station.SetPoint(Identity, Construction);
        }

        /// <summary>
        /// Menu state for choosing a point construction method. Each Select handler stores one
        /// manager builder, and a later selection overwrites an earlier one.
        /// </summary>
        class PointConstructionChoice
        {
            public PointConstruct pointConstruction;

            public xctrlBMMacroManager manager;

            public Action<PointConstruct> successCallback;

            public Action closedCallback;

            internal void SelectAbsolute(object x, EventArgs y) => pointConstruction = manager.ConstructPointAbsolute;

            internal void SelectRelative(object x, EventArgs y) => pointConstruction = manager.ConstructPointRelative;

            internal void SelectIntersection(object x, EventArgs y) => pointConstruction = manager.ConstructIntersectionInteractive;

            internal void SelectBranched(object x, EventArgs y) => pointConstruction = manager.ConstructPointBranched;

            internal void SelectMirrored(object x, EventArgs y) => pointConstruction = manager.ConstructPointMirrored;

            internal void SelectCircumCenter(object x, EventArgs y) => pointConstruction = manager.ConstructCircumCenter;

            internal void SelectInterpolated(object x, EventArgs y) => pointConstruction = manager.ConstructInterpolated;

            internal void SelectExternalLineIntersection(object x, EventArgs y) => pointConstruction = manager.ConstructPointExternalLineIntersection;

            internal void SelectMinor(object x, EventArgs y) => pointConstruction = manager.ConstructPointMinor;

            /// <summary>
            /// Passes the chosen builder to successCallback only if one was selected, but calls
            /// closedCallback in every case, so closing without a choice still notifies the caller.
            /// </summary>
            internal void Confirm(object x, EventArgs y)
            {
                if (pointConstruction != null)
                {
                    successCallback?.Invoke(pointConstruction);
                }

                closedCallback?.Invoke();
            }
        }

        /// <summary>
        /// Follows the same select-then-confirm pattern for expression builders: distances,
        /// coordinates and inner angle.
        /// </summary>
        class ExpressionConstructionChoice
        {
            public ExpressionConstruct expressionMakro;

            public xctrlBMMacroManager manager;

            public Action<ExpressionConstruct> successCallback;

            public Action closeCallback;

            internal void SelectPointDistance(object x, EventArgs y) => expressionMakro = manager.ConstructExpressionPointDistance;

            internal void SelectPointDistanceX(object x, EventArgs y) => expressionMakro = manager.ConstructExpressionPointDistanceX;

            internal void SelectPointDistanceY(object x, EventArgs y) => expressionMakro = manager.ConstructExpressionPointDistanceY;

            internal void SelectPoint(object x, EventArgs y) => expressionMakro = manager.ConstructExpressionPoint;

            internal void SelectPointX(object x, EventArgs y) => expressionMakro = manager.ConstructExpressionPointX;

            internal void SelectPointY(object x, EventArgs y) => expressionMakro = manager.ConstructExpressionPointY;

            internal void SelectInnerAngle(object x, EventArgs y) => expressionMakro = manager.ConstructExpressionInnerAngle;

            /// <summary>
            /// Calls successCallback only for a chosen builder and closeCallback in every case.
            /// </summary>
            internal void Confirm(object x, EventArgs y)
            {
                if (expressionMakro != null)
                {
                    successCallback?.Invoke(expressionMakro);
                }

                closeCallback?.Invoke();
            }
        }

        /// <summary>
        /// Follows the same select-then-confirm pattern for line builders: a line by points or a
        /// line by angle.
        /// </summary>
        class LineConstructionChoice
        {
            public LineConstruct lineConstruction;

            public xctrlBMMacroManager manager;

            public Action<LineConstruct> successCallback;

            public Action closedCallback;

            internal void SelectByPoints(object x, EventArgs y) => lineConstruction = manager.ConstructLineByPoints;

            internal void SelectAngle(object x, EventArgs y) => lineConstruction = manager.ConstructLineAngle;

            /// <summary>
            /// Calls successCallback only for a chosen builder and closedCallback in every case.
            /// </summary>
            internal void Confirm(object x, EventArgs y)
            {
                if (lineConstruction != null)
                {
                    successCallback?.Invoke(lineConstruction);
                }

                closedCallback?.Invoke();
            }
        }
    }
}
