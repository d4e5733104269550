/*
 * Builds point constructions, line constructions and formula text in a macro editor by letting the
 * user pick points and lines in the graphic view from popup menus. Most menu entries store their
 * result in a captured local, and the menu's CloseUp handler then passes it to a success callback
 * or, if nothing was stored, calls the close callback. Each pick goes through PickElement, either
 * on this control or on _picker, and a null pick ends that construction at that step.
 * Constructions are built on CurrentStation and evaluated with GetCurrentVariables. The
 * station-variant handlers push an undo entry before adding or removing a station, then refresh
 * the grid, expressions and drawing through UpdateStation.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using valtenia.VectorGeometry;
using static lorlaZa.graphicInteractiveContext;
using solvino;
using solvino.zalroRia.BMMacros;
using braleMex;
using gardeZo;
using gardeZo.Extensions;
using gardeZo.Interactive;
using braleVex;
using briraVik;
using lorlaZa;
using static lorlaZa.graphicInteractiveContext;
using garvotor_icons;
using renreTra;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraTreeList;



namespace lorsaTra.Basis.BMMacros
{
    public partial class xctrlBMMacroManager : XtraUserControl
    {
        #region Point Construction

        /// <summary>
        /// Offers the derived-point, route-direction and line-intersection constructions in a popup
        /// at the mouse position over the property grid. The intersection entry reports through
        /// successCallback at once, with a proposed name and continuation flag. Every other entry
        /// only records its construction, and the construction is reported when the menu closes.
        /// </summary>
        private void ConstructPointInteractive(Action<PointConstructEventArgs> successCallback, Action closedCallback = null)
        {
            var menu = new DevExpress.Utils.Menu.DXPopupMenu();
            // Shared between the menu item handlers and the CloseUp handler. It stays null unless
            // an entry produced a construction that yields a point.
            BmMacro.IPointConstruction pointConstruction = null;

            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Relativ Abstände", (s, e) =>
            {
                var constr = new BmMacro.PointConstruction.DerivedPoint.RelativeDistances(CurrentStation);
                // A construction whose point cannot be computed for the current station is dropped
                // here, so pointConstruction keeps its earlier value.
                if (this.IsInvalidObject(constr)) return;
                pointConstruction = constr;
            }));
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Gerichtete Messabstände", (s, e) =>
            {
                var constr = new BmMacro.PointConstruction.DerivedPoint.AlgebraicPointDistances(CurrentStation);
                if (this.IsInvalidObject(constr)) return;
                pointConstruction = constr;
            }));
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Gerichtete Distanz Projektions-X", (s, e) =>
            {
                var constr = new BmMacro.PointConstruction.DerivedPoint.AlgebraicPointDistanceX(CurrentStation);
                if (this.IsInvalidObject(constr)) return;
                pointConstruction = constr;
            }));
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Gerichtete Distanz Projektions-Y", (s, e) =>
            {
                var constr = new BmMacro.PointConstruction.DerivedPoint.AlgebraicPointDistanceY(CurrentStation);
                if (this.IsInvalidObject(constr)) return;
                pointConstruction = constr;
            }));

            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Trassenrichtung", (s, e) =>
            {
                var constr = new BmMacro.PointConstruction.Branched(CurrentStation);
                if (this.IsInvalidObject(constr)) return;
                pointConstruction = constr;
            }));

            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Geschnittene Linien", (s, e) =>
            {
                // A cancelled pick of either line returns false here, and nothing is reported.
                if (!ConstructIntersectionInteractive(out var intersection, out var proposedName, out var continueConstruction))
                    return;
                if (this.IsInvalidObject(intersection)) return;

                successCallback(new PointConstructEventArgs(intersection, proposedName, continueConstruction));
            }));

            // The CloseUp handler is attached right after the popup is shown. The handlers above
            // only write pointConstruction, and this handler decides which callback to call.
            menu.ShowPopup(propertyGridControl, propertyGridControl.PointToClient(MousePosition));

            menu.CloseUp += (s, e) =>
            {
                // This path sets only Construction, so no proposed name reaches the caller.
                if (pointConstruction is not null)
                    successCallback(new PointConstructEventArgs
                    {
                        Construction = pointConstruction
                    });
                else
                    closedCallback?.Invoke();
            };
        }

        private string ConstructExpressionPointDistance()
        {
            var point1 = this.PickElement<BmMacro.PointIdentity>("Punkt auswählen");
            if (point1 is null)
                return null;
            var point2 = this.PickElement<BmMacro.PointIdentity>("Punkt auswählen");
            if (point2 is null)
                return null;
            return $"{@"distances"}(@{point1.Name};@{point2.Name})";
        }

        private string ConstructExpressionPointDistanceX()
        {
            var point1 = this.PickElement<BmMacro.PointIdentity>("Punkt auswählen");
            if (point1 is null)
                return null;
            var point2 = this.PickElement<BmMacro.PointIdentity>("Punkt auswählen");
            if (point2 is null)
                return null;
            return $"{@"distanceX"}(@{point1.Name};@{point2.Name})";
        }

        private string ConstructExpressionPointDistanceY()
        {
            var point1 = this.PickElement<BmMacro.PointIdentity>("Punkt auswählen");
            if (point1 is null)
                return null;
            var point2 = this.PickElement<BmMacro.PointIdentity>("Punkt auswählen");
            if (point2 is null)
                return null;
            return $"{@"distanceY"}(@{point1.Name};@{point2.Name})";
        }

        /// <summary>
        /// Wraps one picked point name in point(...). For example, picking A gives "point(A)".
        /// Cancelling returns null, and the callers below rely on that null to stop.
        /// </summary>
        private string ConstructExpressionPoint()
        {
            var point = _picker.PickElement<BmMacro.PointIdentity>("Punkt auswählen");
            if (point is null) return null;
            return $"point({point.Name})";
        }

        /// <summary>
        /// Nests the point term, so picking A gives "x(point(A))".
        /// </summary>
        private string ConstructExpressionPointX()
        {
            var point = ConstructExpressionPoint();
            if (point is null) return null;
            return $"x({point})";
        }

        /// <summary>
        /// Nests the point term, so picking A gives "y(point(A))".
        /// </summary>
        private string ConstructExpressionPointY()
        {
            var point = ConstructExpressionPoint();
            if (point is null) return null;
            return $"y({point})";
        }

        /// <summary>
        /// Takes three picks, and the second pick becomes the shared vertex. For example, picks A,
        /// B and C give
        /// "innerAngle(triangulate3D;point(B);point(A);triangulate3D;point(B);point(C))".
        /// Cancelling any pick returns null.
        /// </summary>
        private string ConstructExpressionInnerAngle()
        {
            var point1 = ConstructExpressionPoint();
            if (point1 is null) return null;
            var point2 = ConstructExpressionPoint();
            if (point2 is null) return null;
            var point3 = ConstructExpressionPoint();
            if (point3 is null) return null;
            return $"innerAngle({@"triangulate3D"};{point2};{point1};{@"triangulate3D"};{point2};{point3})";
        }

        /// <summary>
        /// Fills a formula template step by step from a popup. Each entry formats the current
        /// template with a newly built term and reports the result through successCallback.
        /// </summary>
        private void ConstructExpressionInteractive(Action<string> successCallback, Action closeCallback = null)
        {
            var menu = new DevExpress.Utils.Menu.DXPopupMenu();
            // Holds the current template. The term entries return early while it is null, so "+"
            // must be chosen first.
            string expressionMakro = null;

            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("+", (s, e) =>
                {
                    // Seeds a template with two slots. The first pick fills the first slot and
                    // turns the escaped second slot into "{0}" for the next pick.
                    successCallback(expressionMakro = $"{"add"}({"{0}"},{"{{0}}"})");
                }));
            var pointItem = menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Punkt", (s, e) =>
                {
                    if (expressionMakro is null) return;
                    // Fills the first "{0}" slot. For example, "add({0},{{0}})" with point A
                    // becomes "add(point(A),{0})", and picking B next gives
                    // "add(point(A),point(B))". A cancelled pick puts "{0}" back so the slot stays
                    // open. Once no placeholder is left, formatting leaves the text unchanged.
                    successCallback(expressionMakro = string.Format(expressionMakro, ConstructExpressionPoint() ?? "{0}"));
                }));

            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Punkt Anfang", (s, e) =>
                {
                    if (expressionMakro is null) return;
                    // Fills the slot with the x(point(...)) term from ConstructExpressionPointX.
                    successCallback(expressionMakro = string.Format(expressionMakro, ConstructExpressionPointX() ?? "{0}"));
                }));

            var pointYItem = menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Punkt y", (s, e) =>
                {
                    if (expressionMakro is null) return;
                    successCallback(expressionMakro = string.Format(expressionMakro, ConstructExpressionPointY() ?? "{0}"));
                }));

            var angleSegmentItem = menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Innenwinkel", (s, e) =>
                {
                    if (expressionMakro is null) return;
                    // The inner angle needs three picks before the slot is filled. A cancelled
                    // pick at any step leaves the template unchanged.
                    successCallback(expressionMakro = string.Format(expressionMakro, ConstructExpressionInnerAngle() ?? "{0}"));
                }));

            var distPointItemm = menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Punktdistanz (Skalarprodukt Norm)", (s, e) =>
                {
                    if (expressionMakro is null) return;
                    // Uses the two-point distance term from ConstructExpressionPointDistance.
                    // Cancelling either pick keeps the slot open.
                    successCallback(expressionMakro = string.Format(expressionMakro, ConstructExpressionPointDistance() ?? "{0}"));
                }));

            var distPointXItemm = menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Punktdistanz X (Skalarprodukt X-Achse)", (s, e) =>
                {
                    if (expressionMakro is null) return;
                    successCallback(expressionMakro = string.Format(expressionMakro, ConstructExpressionPointDistanceX() ?? "{0}"));
                }));

            menu.ShowPopup(this, PointToClient(MousePosition));
            // Unlike the point and line menus, closing always calls closeCallback, because the
            // results were already reported as each entry was chosen.
            menu.CloseUp += (s, e) =>
            {
                closeCallback?.Invoke();
            };
        }

        /// <summary>
        /// Builds a line through two picked points and names it with the macro's next line
        /// construction name. Cancelling either pick returns null.
        /// </summary>
        private BmMacro.ILineConstruction ConstructLineByPoints()
        {
            var p1 = _picker.PickElement<BmMacro.PointIdentity>("Punkt 1");
            if (p1 is null) return null;
            var p2 = _picker.PickElement<BmMacro.PointIdentity>("Punkt 2");
            if (p2 is null) return null;
            return new BmMacro.LineConstruction.LineByPoints(_bmMacro.GetNextLineConstructionName(), _bmMacro, p1, p2);
        }

        /// <summary>
        /// Builds a line through one picked point at an angle given by an expression.
        /// </summary>
        private BmMacro.ILineConstruction ConstructLineAngle()
        {
            var p1 = _picker.PickElement<BmMacro.PointIdentity>("Punkt 1");
            if (p1 is null) return null;

            BmMacro.ILineConstruction angleStart = null;
            // A start line is offered only when the macro already has lines. Otherwise angleStart
            // stays null.
            if (_bmMacro.Lines.Count > 0)
                angleStart = _picker.PickElement<BmMacro.ILineConstruction>("Startlinie wählen");

            // The line is created with "144.0" as its initial angle expression before the dialog
            // opens. The dialog receives the line itself.
            var line = new BmMacro.LineConstruction.LineAngle(_bmMacro.GetNextLineConstructionName(), _bmMacro, p1, "144.0", angleStart);
            // Cancelling the expression dialog discards the new line by returning null.
            if (!TryGetExpressionInteractive("Winkel", "Die Berechnung erzeugt den Winkel (gerichtet - Strahl von der Strecke aussgehend), die die Strecke mit der Azimutkomponente des Projektionselements bildet. Dieser ist 0 bis zum Mittelpunkt zwischen den Stationen. Danach ist der Winkel + 180.0.", line, out var exprStringAngle))
                return null;
            line.AngleDegExpressionString = exprStringAngle;
            return line;
        }

        /// <summary>
        /// Offers line-by-points and line-by-angle in a popup. Whichever entry ran last sets
        /// lineConstruction, and the choice is reported when the menu closes.
        /// </summary>
        private void ConstructLineInteractive(Action<LineConstruct> successCallback, Action closedCallback = null)
        {
            var menu = new DevExpress.Utils.Menu.DXPopupMenu();
            BmMacro.ILineConstruction lineConstruction = null;

            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Linie ab zwei Punkten", (s, e) =>
                {
                    lineConstruction = ConstructLineByPoints();
                }));
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Linie ab Winkel", (s, e) =>
                {
                    lineConstruction = ConstructLineAngle();
                }));

            menu.ShowPopup(this, PointToClient(MousePosition));

            menu.CloseUp += (s, e) =>
            {
                // The result is passed as a parameterless lambda that returns the captured
                // construction.
                if (lineConstruction is not null)
                    successCallback(() => lineConstruction);
                else
                    closedCallback?.Invoke();
            };
        }

        /// <summary>
        /// Reacts only to the ellipsis button. It replaces the construction of the pair selected in
        /// the property grid with the one built interactively.
        /// </summary>
        private void repositoryItemComboBoxPointConstructions_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
                return;
            var pair = propertyGridControl.SelectedObject as BmMacro.IdentityConstructionPair;

            ConstructPointInteractive(point => {
                pair.Construction = point.Construction;
                // When the construction is to be continued, as for line intersections, the
                // renaming and the reload are skipped.
                if (!point.ContinueConstruction)
                {
                    if (point.ProposedName != null)
                    {
                        // The proposed name is applied through TrySetName, and its result is not
                        // checked.
                        _bmMacro.TrySetName(pair.Identity, point.ProposedName);
                    }
                    ReloadPointConstructions();
                }
            });
        }

        /// <summary>
        /// Replaces the selected pair's construction with a comparison or mini-max construction
        /// chosen from a popup. Only the ellipsis button does this.
        /// </summary>
        private void repositoryItemButtonEditComparison_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
                return;

            var menu = new DevExpress.Utils.Menu.DXPopupMenu();
            BmMacro.IPointConstruction result = null;

            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Requirement ≥", (s, args) =>
            {
                // This entry uses the requirement points with greater-or-equal. The next entry
                // uses the whole point set with smaller-or-equal.
                result = new BmMacro.PointConstruction.Comparison(CurrentStation)
                {
                    UsePoints = BmMacro.PointConstruction.Comparison.PointMode.Requirement,
                    Mode = BmMacro.PointConstruction.Comparison.Configuration.GreaterOrEqual
                };
            }));
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Whole ≤", (s, args) =>
            {
                result = new BmMacro.PointConstruction.Comparison(CurrentStation)
                {
                    UsePoints = BmMacro.PointConstruction.Comparison.PointMode.Whole,
                    Mode = BmMacro.PointConstruction.Comparison.Configuration.SmallerOrEqual
                };
            }));
            menu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Mini-Max", (s, args) =>
            {
                result = new BmMacro.PointConstruction.MiniMaxPoint(CurrentStation);
            }));

            menu.ShowPopup(propertyGridControl, propertyGridControl.PointToClient(MousePosition));

            // Closing the menu without choosing an entry keeps the selected pair's
            // construction.
            menu.CloseUp += (s, args) =>
            {
                if (result != null)
                    ((BmMacro.IdentityConstructionPair)propertyGridControl.SelectedObject).Construction = result;
            };
        }

        #endregion

        private void UpdateStation(BmMacro.Station station)
        {
            // Switching the station pointer first makes the refreshes and the redraw below read
            // the new station.
            _stationPointer.CurrentPointer = station.Guid;
            propertyGridControl.RefreshAllProperties();
            gridViewExpressions.RefreshData();
            Redraw(false);
        }

        private void comboBoxEditStationVariant_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Kind)
            {
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis:
                    // The undo entry is pushed before the station is created, so undo returns to
                    // the state without the new variant.
                    PushUndo("Neue Stationsvariante erstellen", xctrlBMMacroManager.UndoRedo.StackableTypes.NonStackable, null, true);

                    // The new station is added based on the current one.
                    var newStation = _bmMacro.AddNewStation(_stationPointer.CurrentStation);
                    // If the name dialog is cancelled, the station keeps the name it was created
                    // with.
                    if (ReusablePopup.TryGetResult(
                        "Name der neuen Stationsvariante festlegen.",
                        "Name der Stationsvariante", st => st, out var name,
                        initialValue: newStation.Name))
                        newStation.Name = name;

                    // The new station is added to the combo box and selected before UpdateStation,
                    // so the editor and the station pointer agree.
                    var listItem = comboBoxEditStationVariant.Properties.Items.Add(newStation);
                    comboBoxEditStationVariant.EditValue = newStation;
                    UpdateStation(newStation);
                    break;
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Delete:
                    // At least one station variant must remain, so the deletion is refused with a
                    // message and no undo entry.
                    if (_bmMacro.Stations.Count == 1)
                    {
                        garvotorMessageBox.ShowMessage("Es ist nicht möglich die einzige Stationsvariante zu entfernen.", "Hinweis", this);
                        return;
                    }

                    PushUndo("Stationsvariante löschen", xctrlBMMacroManager.UndoRedo.StackableTypes.NonStackable, null, true);

                    // The current station is captured before the pointer moves, so the combo box
                    // item being removed is still the deleted one.
                    var toRemove = CurrentStation;
                    var removed = _bmMacro.RemoveStation(toRemove.Guid);
                    // After removal, the pointer moves to the first station left in the macro's
                    // dictionary.
                    _stationPointer.CurrentPointer = _bmMacro.Stations.Values.First().Guid;
                    comboBoxEditStationVariant.Properties.Items.Remove(toRemove);
                    comboBoxEditStationVariant.EditValue = CurrentStation;
                    UpdateStation(CurrentStation);
                    break;
            }
        }

        private void barButtonItemPickObject_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Picks any object in the view and selects the tree node whose Tag equals it. The
            // comparison calls Equals on the picked object, so nodes without a tag are simply
            // skipped.
            var o = this.PickElement<object>();
            if (o is null)
                return;
            var node = treeListMacro.NodesIterator.All.FirstOrDefault(n => o.Equals(n.Tag));
            // The selection is cleared first, so the picked node ends up as the only one selected.
            treeListMacro.ClearSelection();
            SelectNode(node);
        }

        private void repositoryItemComboBoxPointDefinitions_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
                return;

            // The Plus button picks a point from the view. The point is written into the focused
            // row's first record cell, and a cancelled pick changes nothing.
            var picked = this.PickElement<BmMacro.PointIdentity>("Punkt auswählen");
            if (picked is null)
                return;
            propertyGridControl.SetCellValue(propertyGridControl.FocusedRow, 0, picked);
        }

        private void repositoryItemComboBoxLineConstructions_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
                return;

            // Same as for points, but it picks a line construction.
            var picked = this.PickElement<BmMacro.ILineConstruction>("Linie auswählen");
            if (picked is null)
                return;
            propertyGridControl.SetCellValue(propertyGridControl.FocusedRow, 0, picked);
        }

        private void barCheckItemDraw_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Redraw(false);
        }

        /// <summary>
        /// Picks two line constructions and returns their intersection, built on CurrentStation and
        /// relative to the macro origin. The result is false if either pick is cancelled. On
        /// success, continueConstruction is set to true.
        /// </summary>
        private bool ConstructIntersectionInteractive(out BmMacro.IPointConstruction intersection, out string proposedName, out bool continueConstruction, BmMacro.PointIdentity current = null)
        {
            // Maps the macro's two-point lines by their end points. With the two-way equality
            // comparer, the pairs A-B and B-A are the same key.
            var existingLines = _bmMacro.Lines
                .OfType<BmMacro.LineConstruction.LineByPoints>()
                .ToDictionary(l => (l.Point1, l.Point2), BmMacro.PointIdentity.TwoWayIdentityPairEquality);

            continueConstruction = false;
            proposedName = "todoShouldNotUse!";

            intersection = null;
            // Declared before PickLine because the dragging lambda reads this variable each time
            // it is called. It holds the first line only after that line has been evaluated below.
            Line linePicked1 = default;

            BmMacro.ILineConstruction PickLine(Action<Line, DraggingData> onDragging)
            {
                Action<DraggingData> dragging = null;
                // Without an onDragging handler, no preview is drawn during the pick. The first
                // pick works this way.
                if (onDragging != null)
                    dragging = data => onDragging(linePicked1, data);
                return _picker.PickElement<BmMacro.ILineConstruction>("Linie auswählen", dragging, null, false);
            }

            var line1 = PickLine(null);
            if (line1 is null)
                return false;

            // The first line is evaluated on the current station before the second pick, so the
            // preview can show it.
            linePicked1 = line1.GetLine(CurrentStation, GetCurrentVariables());
            // The preview evaluates points on this copy of the current station.
            var variablesCopy = CurrentStation.Copy();
            var line2 = PickLine((pick, data) => 
                {
                    // Each drag step first draws the hovered line construction, then the first
                    // line in grey.
                    DrawSingleLineConstructionInRegularColor(existingLines, variablesCopy, pick, data);

                    // The line is drawn together with its inverse so both directions are visible.
                    // Its point nearest the macro origin is marked as well.
                    DrawPolyline(data.DGL, new List<Line> { linePicked1.Invert(), linePicked1, }, Color.Gray);
                    DrawPoint(data.DGL, linePicked1.Project(variablesCopy.GetPoint(_bmMacro.Origin, GetCurrentVariables())), Color.Gray);
                });

            if (line2 is null)
                return false;
            // The intersection keeps both line constructions rather than their evaluated lines.
            intersection = new BmMacro.PointConstruction.LineIntersection(
                CurrentStation, line1, line2, _bmMacro.Origin);


            continueConstruction = true;
            return true;
        }

        /// <summary>
        /// Draws the line construction under the cursor in its regular (not highlighted) colour,
        /// evaluated on the given station.
        /// </summary>
        private void DrawSingleLineConstructionInRegularColor(Dictionary<(BmMacro.PointIdentity, BmMacro.PointIdentity), BmMacro.LineConstruction.LineByPoints> existingLines, BmMacro.Station station, Line picked, DraggingData data)
        {
            // Draws only when the hovered object is both a line construction and a stationed
            // drawable. Any other selection draws nothing.
            if (data.GC.SelectedObject is BmMacro.ILineConstruction and BmMacro.IStationedDrawable drawable)
                drawable.Draw(data.DGL, station, GetDefaultDrawOptions(false, false), GetCurrentVariables());
        }

        /// <summary>
        /// Draws each line from its point along its direction vector in the given colour.
        /// </summary>
        private static void DrawPolyline(localDisplayList gl, IEnumerable<Line> lines, Color color)
        {
            // The colour is set once before the lines, and it applies to every segment added after
            // it.
            gl.AddColorDef(color);
            foreach (var line in lines)
                gl.AddLine2D(line.Point, line.Point + line.DirectionVector, 1);
        }

        private static void DrawPoint(localDisplayList gl, valtenia.VectorGeometry.Point point, Color color)
        {
            // The colour is set before the point so that the point is drawn in it.
            gl.AddColorDef(color);
            gl.AddPoint2D(point, 5, 2);
        }

        /// <summary>
        /// A construction that is missing or yields no point on the current station is not taken.
        /// </summary>
        private bool IsInvalidObject(BmMacro.IPointConstruction construction)
        {
            // The point is evaluated with the current variables, so a construction that works on
            // one station can be rejected on another.
            return construction is null || construction.GetPoint(GetCurrentVariables()) is null;
        }

        /// <summary>
        /// Shows changed point constructions and names: the point nodes are relabelled, the editors'
        /// lists refilled and the view redrawn.
        /// </summary>
        private void ReloadPointConstructions()
        {
            // Only the children of the point identities node are relabelled.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in _pointIdentitiesNode.Nodes)
                UpdateNode(node);
            RefreshComboboxValues();
            propertyGridControl.RefreshAllProperties();
            Redraw(false);
        }

        /// <summary>
        /// Always succeeds with a route-direction construction on the current station. It proposes
        /// the name "Gerade Trasse" and no continuation.
        /// </summary>
        private bool ConstructPointBranched(out BmMacro.IPointConstruction branched, out string proposedName, out bool continueConstruction, BmMacro.PointIdentity current = null)
        {
            branched = new BmMacro.PointConstruction.Branched(CurrentStation);
            continueConstruction = false;
            proposedName = "Gerade Trasse";
            return true;
        }
    }
}
