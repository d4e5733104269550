/*
 * Handles the macro editor's tree-row buttons, toolbar buttons and name edits: removing edges,
 * renaming the current station or macro, picking, deleting and storing macros in the shared store,
 * and generating point shapes (circle, centered rectangle, fans). Most edits first push an undo
 * step, then change `_bmMacro`, and finally call `Redraw`. The shape commands share one flow: pick
 * existing points interactively, let the user edit an options object in a dialog whose expression
 * fields are checked by `ValidateExpression`, and add the new points to every station. Optional
 * edges then chain the points in order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;

using System.Windows.Forms;
using valtenia.VectorGeometry;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes.Operations;
using solvino.zalroRia.BMMacros;
using static lorlaZa.graphicInteractiveContext;
using gardeZo.Interactive;
using caldero;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using solvino;
using fennoNor;
using fennoNor.garvotor_common;
using fennoNor.Extensions.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;


namespace lorsaTra.Basis.BMMacros
{
    public partial class xctrlBMMacroManager : XtraUserControl
    {
        #region tree operations
        /// <summary>
        /// Only the Delete button is expected here; any other kind throws. The undo step is built
        /// from a deep clone taken before the removal, but it is pushed only after `RemoveEdge`
        /// succeeds, so a failed removal shows a message and leaves the tree, the macro and the
        /// undo stack unchanged.
        /// </summary>
        void repositoryItemButtonEditEdgeEntry_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Delete)
                throw new InvalidOperationException();
            var node = treeListMacro.FocusedNode;
            var edgeEntry = (VolumeEdgeEntry)node.Tag;
            // The snapshot must be cloned now, because the removal below mutates `_bmMacro` in
            // place.
            var undo = new UndoRedo(nameof(BmMacro.RemoveEdge), SerializationTool.DeepClone(_bmMacro));
            if (!edgeEntry.Parent.RemoveEdge(edgeEntry.Value))
            {
                var res = garvotorMessageBox.ShowMessage("Failed to remove edge entry", "Failed", this);
                return;
            }
            node.Remove();
            PushUndo(undo, true);
            Redraw(false);
        }

        /// <summary>
        /// The focused node's tag is an edge construction. Delete removes it from its macro and
        /// then from the tree. SpinLeft shows which points it depends on. Any other button kind
        /// throws.
        /// </summary>
        void repositoryItemButtonEditEdgeConstructionElement_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var node = treeListMacro.FocusedNode;
            var val = (BmMacro.IEdgeConstruction)node.Tag;
            switch (e.Button.Kind)
            {
                case ButtonPredefines.Delete:
                    // The tree node is removed only when the macro accepted the removal, so the
                    // tree and the macro stay in step.
                    if (!val.Macro.RemoveEdge(val))
                    {
                        var res = garvotorMessageBox.ShowMessage("Failed to remove edge entry", "Failed", this);
                        return;
                    }
                    node.Remove();
                    Redraw(false);
                    break;
                case ButtonPredefines.SpinLeft:
                    ShowPointDependencies(this, (BmMacro.IMacroConstruction)val);
                    break;
                default:
                    throw new InvalidOperationException();
            }
        }

        #endregion



        #region GUI interactions

        // Undo captions of the station and macro name edits.
        const string StationUndoRedoIdentifier = "Stationsvariante umbenennen";
        const string MacroNameUndoRedoIdentifier = "Makroname ändern";

        /// <summary>
        /// A typed string renames the current station instead of becoming the edit value.
        /// Cancelling the change keeps the combo's value as the station object, while the rename
        /// itself is kept and covered by the undo step pushed just before it.
        /// </summary>
        void comboBoxEditStationVariant_Properties_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue is string newStationName)
            {
                PushUndo(StationUndoRedoIdentifier, UndoRedo.StackableTypes.NonStackable, null, true);
                _stationPointer.CurrentStation.Name = newStationName;
                // ReSharper disable once PossibleNullReferenceException
                ((CancelEventArgs)e).Cancel = true;
            }
        }
        /// <summary>
        /// Ignored while a macro is being loaded. Otherwise the edit value is the chosen station
        /// object, and `UpdateStation` switches the editor to it.
        /// </summary>
        void comboBoxEditStationVariant_Properties_EditValueChanged(object sender, EventArgs e)
        {
            if (_initializingBmMAcro)
                return;
            var baseEdit = comboBoxEditStationVariant.EditValue;
            var station = (BmMacro.Station)baseEdit;
            UpdateStation(station);
        }
        void barButtonItemSelectExisting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Returns without change when the selection dialog is cancelled.
            if (!ReusableSelectionGrid.TrySelectSingle(BmMacroStorage.Default.Macros.Values, "Select macro", out BmMacro macro, this))
                return;
            // The chosen macro already comes from the store, so adding it again is disabled.
            SetMacro(macro, true, false, true);
            barButtonItemAddCurrent.Enabled = false;
        }
        /// <summary>
        /// Each name change pushes an undo step tagged `MacroName` rather than `NonStackable`, the
        /// tag used by the station rename.
        /// </summary>
        void textEditMacroName_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!_initializingBmMAcro)
            {
                PushUndo(MacroNameUndoRedoIdentifier, UndoRedo.StackableTypes.MacroName, null, true);
            }
        }
        /// <summary>
        /// The guard keeps programmatic text updates during loading from writing back into the
        /// macro.
        /// </summary>
        void textEditMacroName_EditValueChanged(object sender, EventArgs e)
        {
            if (!_initializingBmMAcro)
            {
                _bmMacro.Name = textEditMacroName.Text;
            }
        }
        /// <summary>
        /// Deletes each selected macro from the store. If one of them is the macro being edited,
        /// the editor first switches to a fresh one-station macro, built as in `NewMacro`, and
        /// re-enables storing it. A macro missing from the store produces a message, and the loop
        /// continues with the rest.
        /// </summary>
        void barButtonItemDeleteMacro_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!ReusableSelectionGrid.TrySelectMultiple(BmMacroStorage.Default.Macros.Values, "Lösche", out var macros, this))
                return;
            foreach (var bmMacro in macros)
            {
                if (bmMacro.Guid == _bmMacro.Guid)
                {
                    var newMacro = new BmMacro();
                    newMacro.AddStation(new BmMacro.Station(newMacro));
                    newMacro.FillMissing();
                    SetMacro(newMacro, true, false, true);
                    barButtonItemAddCurrent.Enabled = true;
                }
                if (!BmMacroStorage.Default.RemoveMacro(bmMacro.Guid))
                {
                    var res = garvotorMessageBox.ShowMessage("Macro \"" + bmMacro.Name + "\" doesn't exist in store", "Failed", this);
                }
            }
        }
        /// <summary>
        /// The button is disabled whether or not the store accepted the macro.
        /// </summary>
        void barButtonItemAddCurrent_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!BmMacroStorage.Default.AddMacro(_bmMacro))
            {
                garvotorMessageBox.ShowMessage("Macro could not be added to the store.", "Failed", this);
            }
            // ReSharper disable once PossibleNullReferenceException
            barButtonItemAddCurrent.Enabled = false;
        }

        /// <summary>
        /// A new macro gets one station, then `FillMissing`, before it is shown. It is not in the
        /// store yet, so storing it is enabled.
        /// </summary>
        void NewMacro()
        {
            var macro = new BmMacro();
            macro.AddStation(new BmMacro.Station(macro));
            macro.FillMissing();
            SetMacro(macro, true, false, true);
            // ReSharper disable once PossibleNullReferenceException
            barButtonItemAddCurrent.Enabled = true;
        }
        void barButtonItemNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            NewMacro();

        }

        /// <summary>
        /// Builds a circle of `Subdivisions` points around a picked center. The undo step is pushed
        /// before the pick, and the radius expression is stored under a fresh expression name. Each
        /// point is a `RelativeOffset` from the center using that name and an angle of i *
        /// stepLength.
        /// </summary>
        void barButtonItemCircle_ItemClick(object sender, ItemClickEventArgs e)
        {
            PushUndo(nameof(BmMacroStorage.Default.AddMacro), UndoRedo.StackableTypes.NonStackable, null, true);
            var center = PickElement<BmMacro.PointIdentity>("Pick point");
            if (center == null)
                return;
            var options = new Options.Radius();
            ReusablePropertyEditor.EditObjectDialog(options, "Circle", this,
                (s, fieldName, args) =>
                {
                    if (fieldName != nameof(Options.Radius.RadiusExpression))
                        return;
                    if (!ValidateExpression((string)args.Value))
                    {
                        args.Valid = false;
                        args.ErrorText = "Invalid expression";
                    }
                }, null, null);
            // With 8 subdivisions the step is 45, giving angles 0, 45, …, 315. With 0, the double
            // division yields infinity without throwing, the loop below does not run, and no edges
            // are made.
            var stepLength = 360d / options.Subdivisions;
            // The `CircleRadius` base name is made unique against the existing expression names,
            // so repeated circles do not overwrite each other's radius.
            var name = Naming.GetNextName(_bmMacro.ExpressionIdentities.Keys, ex => ex, "CircleRadius");
            AddExpressionToAllStations(new BmMacro.ExpressionIdentity(name, _bmMacro), new BmMacro.Expression(options.RadiusExpression, CurrentStation));
            var points = new List<BmMacro.PointIdentity>();
            for (var i = 0; i < options.Subdivisions; i++)
            {
                var val = new BmMacro.PointConstruction.RelativeOffset(CurrentStation, center, name, "eu", (i * stepLength).ToString());
                var identity = _bmMacro.GetNewPointIdentity(_bmMacro.GetNextPointIdentityName());
                points.Add(identity);
                AddPointToAllStations(identity, val);
            }
            if (options.CreateEdges && points.Count > 0)
            {
                // ReSharper disable once AssignNullToNotNullAttribute
                points.Add(points.First());
                // Appending the first point closes the ring, so zipping the list with itself
                // shifted by one yields n edges. For 4 points p0..p3 the pairs are (p0,p1),
                // (p1,p2), (p2,p3) and (p3,p0).
                foreach (var (a, b) in points.Zip(points.Skip(1), (a, b) => (a, b)))
                {
                    var _ = AddEdgeConstruction(new BmMacro.EdgeConstruction.TwoPoints(_bmMacro.GetNextEdgeConstructionName(), a, b, _bmMacro));
                }
            }
            Redraw(false);
        }
        /// <summary>
        /// Shared validation callback for the option dialogs. Fields not named in
        /// `expressionFieldNames` pass untouched. Listed fields must hold a valid expression, or
        /// the editor reports "Invalid expression".
        /// </summary>
        void ValidateOptionsExpression(string fieldName, BaseContainerValidateEditorEventArgs args, params string[] expressionFieldNames)
        {
            if (!expressionFieldNames.Contains(fieldName))
                return;
            if (!ValidateExpression((string)args.Value))
            {
                args.Valid = false;
                args.ErrorText = "Invalid expression";
            }
        }
        /// <summary>
        /// Adds four corner points around a picked center, with the width and height taken from the
        /// options. The undo step is pushed only after the pick succeeds.
        /// </summary>
        void barButtonItemRectAroundCenter_ItemClick(object sender, ItemClickEventArgs e)
        {
            var center = PickElement<BmMacro.PointIdentity>("Pick point");
            if (center == null)
                return;
            PushUndo("barButtonItemRectAroundCenter_ItemClick", UndoRedo.StackableTypes.NonStackable, null, true);
            var options = new Options.RectAroundCenter();
            ReusablePropertyEditor.EditObjectDialog(options, "Rect", this,
                (s, fieldName, args) =>
                {
                    ValidateOptionsExpression(fieldName, args,
                        nameof(options.WidthExpression),
                        nameof(options.HeightExpression));
                });

            // The corners lie half the width and half the height away from the center; "2,0"
            // keeps the division decimal (',' is the expressions' decimal separator).
            var builder = new RectAroundCenterBuilder { manager = this, center = center, options = options };
            const string minus = "-({0})/2,0";
            const string plus = "({0})/2,0";
            // The corners are listed in order around the rectangle: (-,-), (+,-), (+,+), (-,+).
            // With the first corner repeated, consecutive pairs form the four sides.
            var data = new List<BmMacro.PointIdentity>
            {
                builder.AddCornerPoint(minus, minus),
                builder.AddCornerPoint(plus, minus),
                builder.AddCornerPoint(plus, plus),
                builder.AddCornerPoint(minus, plus)
            };
            data.Add(data.First()); // close
            if (options.CreateEdges)
            {
                foreach (var (a, b) in data.Pair())
                {
                    var val = new BmMacro.EdgeConstruction.TwoPoints(_bmMacro.GetNextEdgeConstructionName(), a, b, _bmMacro);
                    var _ = AddEdgeConstruction(val);
                }
            }
            Redraw(true);
        }
        /// <summary>
        /// Needs three picked points: the center and the two fan end points. Cancelling any pick
        /// aborts before the undo step is pushed.
        /// </summary>
        void barButtonItemFanBy3Points_ItemClick(object sender, ItemClickEventArgs e)
        {
            var center = PickElement<BmMacro.PointIdentity>("Pick center");
            if (center == null)
                return;
            var point0 = PickElement<BmMacro.PointIdentity>("Pick point on fan");
            if (point0 == null)
                return;
            var point1 = PickElement<BmMacro.PointIdentity>("Pick second end point of fan");
            if (point1 == null)
                return;
            PushUndo("barButtonItemFanBy3Points_ItemClick", UndoRedo.StackableTypes.NonStackable, null, true);
            var context = GetCurrentVariables();

            // The default radius is the length of the vector from center to point0, evaluated for
            // the current station with the current variables. The user may replace it in the
            // dialog.
            var options = new Options.FanBy3Points
            {
                RadiusExpression = new Vector3d(CurrentStation.GetPoint(center, context), CurrentStation.GetPoint(point0, context)).Norm.ToString()
            };
            ReusablePropertyEditor.EditObjectDialog(options, "Fan", this,
                (s, f, args) => ValidateOptionsExpression(f, args, nameof(options.RadiusExpression)));
            FanBy3Points(center, point0, point1, options.Subdivisions, options.RadiusExpression, options.CreateEdges);
        }
        /// <summary>
        /// Builds a fan from two picked end points. A new point is constructed between them with
        /// ratio "1/2,0", offset orthogonally by the options' length expression and direction. A
        /// second new point is then built as a `CircumCenter` from the end points and this new
        /// point.
        /// </summary>
        void barButtonItemFanBy2Points_ItemClick(object sender, ItemClickEventArgs e)
        {
            var point0 = PickElement<BmMacro.PointIdentity>("Pick end point of fan");
            if (point0 == null)
                return;
            var point1 = PickElement<BmMacro.PointIdentity>("Pick second end point of fan");
            if (point1 == null)
                return;
            PushUndo("barButtonItemFanBy2Points_ItemClick", UndoRedo.StackableTypes.NonStackable, null, true);
            var options = new Options.FanBy2Points();
            ReusablePropertyEditor.EditObjectDialog(options, "Fan", this,
                (s, f, args) => ValidateOptionsExpression(f, args, nameof(options.OrthogonalOffsetLengthExpression)));
            var center = _bmMacro.GetNewPointIdentity(_bmMacro.GetNextPointIdentityName());
            var cons = new BmMacro.PointConstruction.BetweenPoints(CurrentStation,  point0, point1, "1/2,0", options.OrthogonalOffsetLengthExpression, options.OrthonalDirection);
            var upnode1 = AddPointToAllStations(center, cons);
            var point2 = _bmMacro.GetNewPointIdentity(_bmMacro.GetNextPointIdentityName());
            var cons2 = new BmMacro.PointConstruction.CircumCenter(CurrentStation, point0, point1, center, point0);
            AddPointToAllStations(point2, cons2);
            Redraw(false);
        }
        /// <summary>
        /// Builds the inner points of a fan from point1 to point2 around center, then optionally
        /// chains all points with edges. The first and last entries are the existing end points, so
        /// subdivisions - 1 new points are added.
        /// </summary>
        void FanBy3Points(BmMacro.PointIdentity center, BmMacro.PointIdentity point1, BmMacro.PointIdentity point2, int subdivisions, string radiusExpression, bool createEdges)
        {
            var fanPoints = new List<BmMacro.PointIdentity> { point1 };
            for (var i = 1; i < subdivisions; i++)
            {
                var tempPoint = _bmMacro.GetNewPointIdentity(_bmMacro.GetNextPointIdentityName());
                // The fraction runs i / subdivisions. With 4 subdivisions the inner points sit at
                // 0.25, 0.5 and 0.75, giving 5 points and 4 edges. With 1 or fewer there are no
                // inner points, and only one edge, between the two end points.
                var cons = new BmMacro.PointConstruction.Fanned(CurrentStation, center, point1, point2, radiusExpression, i * (1d / subdivisions));
                fanPoints.Add(tempPoint);
                AddPointToAllStations(tempPoint, cons);
            }
            fanPoints.Add(point2);
            // The fan is left open: unlike the circle and the rectangle, the first point is not
            // appended again.
            if (createEdges)
            {
                foreach (var (a, b) in fanPoints.Pair())
                {
                    var val = new BmMacro.EdgeConstruction.TwoPoints(_bmMacro.GetNextEdgeConstructionName(), a, b, _bmMacro);
                    AddEdgeConstruction(val);
                }
            }
            Redraw(false);
        }
        #endregion
    }
}
