/*
 * Builds special points (a mirrored point, a circumcenter, a point between two points, an external
 * line intersection) by letting the user pick existing points in the view while a live preview is
 * drawn. It also edits and validates the macro's expressions, saves and loads macros, imports
 * layer and tool macros, and handles the remove and dependency buttons of the macro tree. The
 * Construct methods share one pattern. They preset failing out values and take a station copy for
 * hover lookups. They then pick with PickElement and return false on a null pick, or else build
 * the construction against CurrentStation and set continueConstruction. Mutating handlers push an
 * undo entry before changing _bmMacro. SetMacro rebuilds the whole UI around a macro.
 */
using valtenia.VectorGeometry;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using zendaZa.Extensions.BmMacro;
using solvino.zalroRia.BMMacros;
using static lorlaZa.graphicInteractiveContext;
using gardeZo.Extensions.BmMacro;
using gardeZo.Interactive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using caldero;
using ixderen.Koerper3DFunctions;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using torviVik;

namespace lorsaTra.Basis.BMMacros
{
    public partial class xctrlBMMacroManager : XtraUserControl
    {
        /// <summary>
        /// Needs one picked reference point. The out values are preset so that a cancelled pick
        /// returns false with a null construction, while proposedName is still "Mirrored".
        /// </summary>
        bool ConstructPointMirrored(out BmMacro.IPointConstruction mirrored, out string proposedName, out bool continueConstruction, BmMacro.PointIdentity current = null)
        {
            continueConstruction = false;
            mirrored = null;
            proposedName = "Mirrored";

            // Hover lookups in the preview callback query this copy, which is taken once before
            // picking starts, not CurrentStation itself.
            var copy = CurrentStation.Copy();
            // Runs during dragging and marks the hovered point, if any. The current identity is
            // forwarded unchanged to TryGetHoveredPoint.
            var referencePoint = PickElement<BmMacro.PointIdentity>("Pick Reference Point", d =>
            {
                if (TryGetHoveredPoint(d, copy, current, out var points))
                {
                    d.ShowPoint(points);
                }
            });

            if (referencePoint == null)
            {
                return false;
            }

            // The construction refers to the picked identity, not to its resolved coordinates.
            mirrored = new BmMacro.PointConstruction.Mirror(CurrentStation, referencePoint);
            continueConstruction = true;
            return true;
        }

        /// <summary>
        /// Needs three picks, all sharing one preview callback whose drawing grows with the number
        /// of points confirmed so far.
        /// </summary>
        bool ConstructCircumCenter(out BmMacro.IPointConstruction circumCenter, out string proposedName, out bool continueConstruction, BmMacro.PointIdentity current = null)
        {
            continueConstruction = false;
            circumCenter = null;
            proposedName = "Center";
            // Holds the resolved coordinates of the picks confirmed so far. The callback reads it
            // on every drag update, so it must be filled before the next pick starts.
            var currentPoints = new List<Point>();

            var copy = CurrentStation.Copy();
            void onDragUpdate(DraggingData d)
            {
                if (TryGetHoveredPoint(d, copy, current, out var points))
                {
                    // The hovered point is appended to the confirmed ones. For example, after two
                    // confirmed picks p has 3 entries, so the circumcenter preview is drawn. After
                    // one pick, p has 2 entries and a line is drawn.
                    var p = currentPoints.Concat([points]).ToArray();
                    d.ShowPoint(points);
                    if (p.Length == 3)
                    {
                        Point c = null;
                        try
                        {
                            // If TryCreate fails, c stays null and this update shows only the
                            // hovered point.
                            c = Triangle.TryCreate(p[0], p[1], p[2], out var triangle) ? triangle.Circumcircle.Center : null;
                            if (c == null)
                            {
                                return;
                            }
                            d.ShowLine(p[0], c);
                            d.ShowLine(p[1], c);
                            d.ShowLine(p[2], c);
                        }
                        catch
                        {
                            // Any exception from the circumcenter computation or the line drawing
                            // is caught, so dragging continues, and only c is shown for this
                            // update.
                            d.ShowPoint(c); 
                        }

                    }
                    else //p.Length < 3
                    {
                        // p always has at least the hovered point here, so only lengths 1 and 2
                        // reach this branch.
                        if (p.Length == 2)
                        {
                            d.ShowLine(p[0], p[1]);
                        }
                        else //p.Length < 2
                        {
                            // No pick has been confirmed yet, so p holds only the hovered point.
                            d.ShowPoint(p[0]);
                        }
                    }
                }
            }

            // Taken once and used to turn each picked identity into coordinates for the preview.
            var dtv = GetCurrentVariables();

            var intersectionObjectPicked = PickElement<BmMacro.PointIdentity>("Pick 1. Point", onDragUpdate);

            if (intersectionObjectPicked == null)
            {
                return false;
            }
            // Added only after a successful pick, so the next pick's preview includes this point.
            currentPoints.Add(CurrentStation.GetPoint(intersectionObjectPicked, dtv));

            var intersectionObjectPicked2 = PickElement<BmMacro.PointIdentity>("Pick 2. Point", onDragUpdate);

            if (intersectionObjectPicked2 == null)
            {
                return false;
            }
            currentPoints.Add(CurrentStation.GetPoint(intersectionObjectPicked2, dtv));

            // The third pick is not resolved, because no later preview needs its coordinates.
            var intersectionObjectPicked3 = PickElement<BmMacro.PointIdentity>("Pick 3. Point", onDragUpdate);

            if (intersectionObjectPicked3 == null)
            {
                return false;
            }

            // The first picked identity is passed both as the first point and as the last
            // argument.
            circumCenter = new BmMacro.PointConstruction.CircumCenter(
                CurrentStation,
                intersectionObjectPicked,
                intersectionObjectPicked2,
                intersectionObjectPicked3,
                intersectionObjectPicked
                );
            continueConstruction = true;
            return true;
        }

        /// <summary>
        /// Needs two picks through _picker. The second pick's preview draws a line from the first
        /// resolved point to the hovered point.
        /// </summary>
        bool ConstructInterpolated(out BmMacro.IPointConstruction center, out string proposedName, out bool continueConstruction, BmMacro.PointIdentity current = null)
        {
            continueConstruction = false;
            center = null;
            proposedName = "In between";

            var copy = CurrentStation.Copy();

            var firstPointPicked = _picker.PickElement<BmMacro.PointIdentity>("Pick 1. Point", d =>
            {
                if (TryGetHoveredPoint(d, copy, current, out var points))
                {
                    d.ShowPoint(points);
                }
            });

            if (firstPointPicked == null)
            {
                return false;
            }

            // Resolved once here, so the second preview callback can draw from it on every drag
            // update without resolving it again.
            Point firstPoint = CurrentStation.GetPoint(firstPointPicked, GetCurrentVariables());

            var secondPointPicked = _picker.PickElement<BmMacro.PointIdentity>("Pick 2. Point", d =>
            {
                if (TryGetHoveredPoint(d, copy, current, out var points))
                {
                    d.ShowLine(firstPoint, points);
                    d.ShowPoint(points);
                }
            }); ;

            if (secondPointPicked == null)
            {
                return false;
            }

            // The new point starts with the ratio text "1" and the macro's allowed expression
            // (zero) as side offset; both are left for later editing.
            center = new BmMacro.PointConstruction.BetweenPoints(
                CurrentStation,
                firstPointPicked,
                secondPointPicked,
                "1",
                BmMacro.AllowedExpression,
                BmMacro.Directions.Right);

            continueConstruction = true;
            return true;
        }

        /// <summary>
        /// Needs one pick. The remaining construction arguments are fixed here as null and 100.
        /// </summary>
        private bool ConstructPointExternalLineIntersection(out BmMacro.IPointConstruction externalIntersection, out string proposedName, out bool continueConstruction, BmMacro.PointIdentity current = null)
        {
            continueConstruction = false;
            externalIntersection = null;
            proposedName = "External Line Intersection";
            var copy = CurrentStation.Copy();
            //external intersection with line
            var lineObjectPicked = _picker.PickElement<BmMacro.PointIdentity>("Pick Line", d =>
            {
                if (TryGetHoveredPoint(d, copy, current, out var points))
                {
                    d.ShowPoint(points);
                }
            });

            if (lineObjectPicked == null)
            {
                return false;
            }
            externalIntersection = new BmMacro.PointConstruction.ExternalLinePlaneIntersection(CurrentStation, lineObjectPicked, null, 100d);
            continueConstruction = true;
            return true;
        }

        private bool ValidateExpression(string expressionString, BmMacro.IMacroConstruction owner = null)
        {
            // owner is optional and is passed through to the station's check.
            return CurrentStation.ValidateExpression(expressionString, owner);
        }

        private bool TryGetExpressionInteractive(string title, string editCaption, BmMacro.IMacroConstruction owner, out string expressionString)
        {
            // The popup starts with AllowedExpression, returns the typed text unchanged, and
            // accepts only text that ValidateExpression approves for owner. The boolean from
            // TryGetResult is returned as is.
            return ReusablePopup.TryGetResult<string>(title, editCaption, s => { return s; }, out expressionString, validateText: s => ValidateExpression(s, owner), initialValue: BmMacro.AllowedExpression);
        }

        private string GetExpressionInteractive(string title, string editCaption, double defaultValue, BmMacro.IMacroConstruction owner)
        {
            // Without a popup result, the default number is formatted with double.ToString, which
            // uses the current culture. The callers here pass 0, which gives "0".
            return TryGetExpressionInteractive(title, editCaption, owner, out var expressionString) ? expressionString : defaultValue.ToString();
        }


        private void barButtonItemBTMacroOnPoint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The undo entry is pushed before the point pick and the macro selection, both of
            // which may end the handler early.
            PushUndo("Machine on Point", UndoRedo.StackableTypes.NonStackable, invalidateCache: true);
            var startPointPicked = PickElement<BmMacro.PointIdentity>();

            if (startPointPicked == null)
            {
                return;
            }

            var macro = new ToolMacroGatherer().SelectMakro();

            if (macro == null)
            {
                return;
            }
            // The factor is kept as expression text, or "0" when the popup gives no result.
            var factor = GetExpressionInteractive("Expression for Factor", "Factor", 0, null);

            // AddBTMacro's out value is discarded, and its returned log is shown. SetMacro with
            // default arguments then rebuilds the UI and clears the undo and redo stacks.
            ReusableLogList.ShowLog(_bmMacro.AddBTMacro(CurrentStation, macro, startPointPicked, factor, out _));
            SetMacro(_bmMacro);
        }

        private void barButtonItemImportLayerMacroRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // NewMacro runs first, so the Origin read below belongs to the newly created macro.
            NewMacro();

            ImportLayerMacro(gardeZo.Extensions.BmMacro.LayerMacroSides.Right, _bmMacro.Origin);
        }

        private void barButtonItemImportLayerMacroLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            NewMacro();

            ImportLayerMacro(gardeZo.Extensions.BmMacro.LayerMacroSides.Left, _bmMacro.Origin);
        }

        private void ImportLayerMacro(gardeZo.Extensions.BmMacro.LayerMacroSides side, BmMacro.PointIdentity source)
        {
            PushUndo("Import Layer Macro", UndoRedo.StackableTypes.NonStackable, invalidateCache: true);
            // Each entry of the layer dictionary is offered wrapped for the grid. Cancelling
            // returns before the factor prompt and changes nothing.
            if (!ReusableSelectionGrid.TrySelectSingle(GARVOTOR_Oberbauten._Instance.Data.OberbauDictionary.Values.Select((GARVOTOR_Oberbau l) => { return new LayerMacroSelectionWrapper(l); }).ToList(), "Select Existing Layer Macro", out LayerMacroSelectionWrapper selection, this))
            {
                return;
            }

            var factor = GetExpressionInteractive("Expression for Factor", "Factor", 0, null);

            // Imports onto the given side, starting at source, with the factor expression text.
            _bmMacro.ImportLayerMacro(CurrentStation, selection.LayerMacro, source, side, factor);
            SetMacro(_bmMacro);
        }

        private void simpleButtonAddNewExpression_Click(object sender, EventArgs e)
        {
            PushUndo("Add Expression", UndoRedo.StackableTypes.NonStackable, invalidateCache: true);
            // The identity gets the macro's next free expression name and is registered in the
            // macro before any station receives an expression for it.
            var ident = new BmMacro.ExpressionIdentity(_bmMacro.GetNextExpressionName(), _bmMacro);
            _bmMacro.AddExpressionIdentity(ident);
            // The new expression starts with AllowedExpression as its text and is bound to
            // CurrentStation.
            var expression = new BmMacro.Expression(BmMacro.AllowedExpression, CurrentStation);
            AddExpressionToAllStations(ident, expression);
        }

        private void gridViewExpressions_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Runs before the value changes, so the undo entry holds the old value. The entry is
            // of the grid-cell kind and tagged with the column's field name.
            PushUndo("Change Expression", UndoRedo.StackableTypes.GridCell, e.Column.FieldName, invalidateCache: true);
        }

        private void gridViewExpressions_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            Redraw();

            // Only a rename needs the property grid refreshed, since other properties show the
            // expression names.
            if (e.Column.FieldName == "Name")
            {
                propertyGridControl.RefreshAllProperties();
            }
        }

        private void gridViewExpressions_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // The focused column and row decide what is validated, not anything taken from e.
            string columnName = gridViewExpressions.FocusedColumn.FieldName;
            int rowHandle = gridViewExpressions.FocusedRowHandle;

            // Only the Expression column is validated; edits to other columns pass unchecked.
            if (columnName != "Expression")
            {
                return;
            }

            var structRow = (BmMacro.IdentityExpressionPair)gridViewExpressions.GetRow(rowHandle);

            // First check: the text must compile against the macro.
            if (!BmMacro.Expression.TryCompile((string)e.Value, _bmMacro, out var error))
            {
                e.ErrorText = "Cannot compile Expression: " + error.Message;
                e.Valid = false;
                return;
            }

            //check for existence of dependencies in current station
            if (!BmMacro.Expression.TryGetDependencies((string)e.Value, CurrentStation, out var dependencies, out var _, out _, structRow.Identity))
            {
                e.ErrorText = "Cannot gather dependencies of Expression";
                e.Valid = false;
                return;
            }

            // Third check: each dependency must exist in this station. For example, if the text
            // uses a and b but the station only has a, the error reads "Unknown identities: b in
            // current Station".
            var unknown = dependencies.Where(i => !CurrentStation.Expressions.ContainsKey(i)).ToList();

            if (unknown.Count > 0)
            {
                e.ErrorText = "Unknown identities: " + string.Join(", ", unknown) + " in current Station";
                e.Valid = false;
                return;
            }
        }

        private void gridViewExpressions_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            string fieldName = e.Column.FieldName;
            // Only these two columns get button editors; all other columns keep their default
            // editor.
            switch (fieldName)
            {
                case "Expression":
                    e.RepositoryItem = repositoryItemButtonEditExpressionString;
                    break;
                case "Name":
                    e.RepositoryItem = repositoryItemButtonExpressionName;
                    break;
            }
        }

        private void barButtonItemSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using var saveFileDialog = new SaveFileDialog();
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Any exception while saving is shown as a message box and not rethrown.
            try
            {
                var container = SerializationContainer.SaveToFile(_bmMacro, saveFileDialog.FileName);
            }
            catch
            {
                var result = garvotorMessageBox.ShowMessage("Could not save file", "Error", this);
            }
        }

        private void barButtonItemLoad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using var openDialog = new OpenFileDialog();

            if (openDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            BmMacro loadedMacro = null;

            try
            {
                // A failed load or a failed cast to BmMacro shows a message and returns before
                // loadedMacro is used.
                loadedMacro = (BmMacro)SerializationContainer.LoadFromFile(openDialog.FileName);
            }
            catch
            {
                var result = garvotorMessageBox.ShowMessage("Could not load file", "Error", this);
                return;
            }

            // When the GUID is already in storage, the stored instance replaces the loaded one and
            // nothing new is added. The message box only informs the user.
            if (BmMacroStorage.Default.Macros.TryGetValue(loadedMacro.Guid, out var existing))
            {
                var result = garvotorMessageBox.ShowMessage(
                    "Another macro with identical GUID is already load, do you want to use the already loaded macro?",
                    "Use already loaded",
                    this
                    );
                loadedMacro = existing;
            }
            else
            {
                BmMacroStorage.Default.AddMacro(loadedMacro);
            }
            barButtonItemAddCurrent.Enabled = false;
            // Zooming after the redraw fits the view to the newly shown macro.
            SetMacro(loadedMacro, zoomAfterRedraw: true);
        }

        /// <summary>
        /// Order matters: the picker and selection are cleared before _bmMacro is swapped, and the
        /// StationPointer, combo values, tree and grid are rebuilt from the new macro afterwards.
        /// _initializingBmMAcro stays true for the whole rebuild.
        /// </summary>
        private void SetMacro(BmMacro macro, bool clearUndoCache = true, bool zoomAfterRedraw = false, bool redraw = true)
        {
            _initializingBmMAcro = true;
            _picker.CloseAll();
            SelectNode(null);
            _bmMacro = macro;
            _stationPointer = new BmMacro.StationPointer(_bmMacro);
            RefreshComboboxValues();
            BuildTree();
            BuildExpressionGrid();
            gridControlExpressions.ForceInitialize();
            textEditMacroName.Text = _bmMacro.Name;
            propertyGridControlDefaultVariables.SelectedObject = _bmMacro.DefaultVariables;

            // BeginInit and EndInit bracket the refill of the station list.
            comboBoxEditStationVariant.Properties.BeginInit();
            comboBoxEditStationVariant.Properties.Items.Clear();
            object[] stations = macro.Stations.Values.ToArray();
            comboBoxEditStationVariant.Properties.Items.AddRange(stations);
            comboBoxEditStationVariant.Properties.EndInit();
            // First throws if the macro has no stations, so SetMacro needs a macro with at least
            // one station.
            comboBoxEditStationVariant.EditValue = _bmMacro.Stations.Values.First();

            // With the default true, all undo and redo history is dropped and both buttons are
            // disabled.
            if (clearUndoCache)
            {
                _undoStack.Clear();
                _redoStack.Clear();
                barButtonItemUndo.Enabled = false;
                barButtonItemRedo.Enabled = false;
                UpdateUndoRedoButtons();
            }

            if (redraw)
            {
                Redraw(zoomAfterRedraw);
            }
            _initializingBmMAcro = false;
        }

        private void ShowPointDependencies(Control control, BmMacro.PointIdentity point)
        {
            // Looks up the point's construction in the current station and shows that
            // construction's point dependencies.
            ShowPointDependencies(control, CurrentStation.GetPointConstruction(point));
        }

        private void ShowPointDependencies(Control control, BmMacro.IMacroConstruction macro)
        {
            // Only point identities are kept, and the HashSet removes duplicates. An empty set
            // shows no menu.
            var dependencies = macro.GetDependencies(new BmMacro.DefaultDependencyCache())
                .Where(dependency => dependency is BmMacro.PointIdentity)
                .ToHashSet();

            if (dependencies.Count == 0)
            {
                return;
            }

            var menu = new DXPopupMenu();
            foreach (var dependency in dependencies)
            {
                // Each item selects the tree node of its dependency through a NodeSelector that
                // holds the target and this manager.
                menu.Items.Add(new DXMenuItem(dependency.ToString(), new NodeSelector { target = dependency, manager = this }.SelectTargetNode));
            }
            // The popup opens at the mouse cursor, converted into the control's client
            // coordinates.
            menu.ShowPopup(control, control.PointToClient(Control.MousePosition));
        }

        private void repositoryItemButtonEditPointIdentityElement_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var node = treeListMacro.FocusedNode;
            // The focused node's Tag is cast with as, so a Tag of another type gives null and
            // fails on first use.
            var pair = node.Tag as BmMacro.IdentityConstructionPair;

            // Ellipsis removes the point from every station, Plus shows its dependencies, and any
            // other button kind throws.
            switch (e.Button.Kind)
            {
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis:
                    var identity = pair.Identity;
                    PushUndo("Remove Point", UndoRedo.StackableTypes.NonStackable, invalidateCache: true);
                    RemovePointFromAllStations(node, identity);
                    Redraw();
                    break;
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Plus:
                    ShowPointDependencies((Control)sender, pair.Identity);
                    break;
                default:
                    throw new InvalidOperationException();
            }
        }

        private void repositoryItemButtonEditLineConstructionElement_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var node = treeListMacro.FocusedNode;
            // A direct cast, so the focused node's Tag must be an ILineConstruction.
            var line = (BmMacro.ILineConstruction)node.Tag;

            switch (e.Button.Kind)
            {
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis:
                    PushUndo("Remove Line", UndoRedo.StackableTypes.NonStackable, invalidateCache: true);
                    // When RemoveLine returns false, the tree node stays and the undo entry pushed
                    // above remains.
                    if (!_bmMacro.RemoveLine(line))
                    {
                        return;
                    }
                    node.Remove();
                    Redraw();
                    break;
                case DevExpress.XtraEditors.Controls.ButtonPredefines.Plus:
                    // The dependency popup is anchored to this control rather than to the clicked
                    // editor.
                    ShowPointDependencies(this, line);
                    break;
                default:
                    throw new InvalidOperationException();
            }
        }
    }
}
