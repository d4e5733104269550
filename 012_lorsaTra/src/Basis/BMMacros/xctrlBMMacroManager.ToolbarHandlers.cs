/*
 * Event handlers for the macro manager control's toolbar buttons, grid editors and property grids.
 * Each reacts to a user action by reading or changing the shared _bmMacro model or the
 * CurrentStation, then refreshes the view through Redraw, RefreshAllProperties or SetMacro.
 * Several edits call PushUndo before they change anything, so Undo and Redo can restore the
 * earlier state. Interactive steps let the user pick a point in the CAD view with PickElement, or
 * choose stations and points in modal selection grids. When such a pick or dialog is cancelled,
 * the handler returns without changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using solvino.zalroRia.BMMacros;
using solvino.drareTra;
using static solvino.zalroRia.BMMacros.BmMacro.PointConstruction;
using BmMacro = solvino.zalroRia.BMMacros.BmMacro;

namespace lorsaTra.Basis.BMMacros;

public partial class xctrlBMMacroManager : DevExpress.XtraEditors.XtraUserControl
{
    /// <summary>
    /// Starts interactive expression construction from the editor's ellipsis button and writes the
    /// resulting string back into the grid cell or property row that hosts the editor.
    /// </summary>
    void repositoryItemButtonEditExpressionString_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        // Only the ellipsis button starts construction; any other button kind is ignored here.
        if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
        {
            return;
        }
        var button = (DevExpress.XtraEditors.ButtonEdit)sender;
        var parent = button.Parent;
        var oldValue = (string)button.EditValue;
        // The selection is saved now and restored in the completion callback, so the user's caret
        // position survives the construction step.
        var selectionStart = button.SelectionStart;
        var selectionLength = button.SelectionLength;
        Action<string> setValue;
        // The editor can sit in a GridControl or a PropertyGridControl. setValue captures the
        // focused row and column now, so the result goes to the cell that was focused when the
        // button was pressed, even if focus moves later. Any other host throws.
        switch (parent)
        {
            case DevExpress.XtraGrid.GridControl gc:
                var gridView = (DevExpress.XtraGrid.Views.Grid.GridView)gc.FocusedView;
                var handle = gridView.FocusedRowHandle;
                var col = gridView.FocusedColumn;
                setValue = new Action<string>(value => gridView.SetRowCellValue(handle, col, value));
                break;
            case DevExpress.XtraVerticalGrid.PropertyGridControl pg:
                var row = pg.FocusedRow;

                setValue = new Action<string>(value =>
                {
                    row.Properties.Value = value;
                });
                break;
            default:
                throw new InvalidOperationException();
        }
        // The host is disabled while construction runs, so no other edits can happen; the second
        // callback below enables it again.
        parent.Enabled = false;
        // The first callback receives the constructed expression and stores it. The second
        // restores the host's enabled state and focus, then the editor's original selection.
        this.ConstructExpressionInteractive(ec =>
        {
            setValue(ec);
        }, () =>
        {
            parent.Enabled = true;
            parent.Focus();

            var te = (DevExpress.XtraEditors.TextEdit)button;
            te.SelectionStart = selectionStart;
            te.SelectionLength = selectionLength;
        });
    }

    /// <summary>
    /// Shows a popup at the mouse position that lists each expression constant as "name
    /// (description)". The items have no click action and serve only as a reference.
    /// </summary>
    private void simpleButtonExpressionHelp_Click(object sender, EventArgs e)
    {
        var popupMenu =
            new DevExpress.Utils.Menu.DXPopupMenu();
        foreach( var (name, description) in 
            solvino.zalroRia.BMMacros.BmMacro.ExpressionConstants.GetDescriptions())
        {
            popupMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem(
                $"{name} ({description})" ));
        }
        popupMenu.ShowPopup(this,
            PointToClient(Control.MousePosition));
    }

    private void barButtonItemUndo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
       Undo();
    }

    private void barButtonItemRedo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        Redo();
    }

    private void barButtonItemLayerMacroOnPointRight_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // PickElement returns null when the pick is cancelled, and then nothing is imported.
        var pointIdentity = this.PickElement<BmMacro.PointIdentity>("Referenzpunkt");
        if (pointIdentity is null)
        {
            return;
        }
        ImportLayerMacro( gardeZo.Extensions.BmMacro.LayerMacroSides.Right, pointIdentity);
    }

    private void barButtonItemLayerMacroOnPointLeft_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        var pointIdentity = this.PickElement<BmMacro.PointIdentity>("Referenzpunkt");
        if (pointIdentity is null)
        {
            return;
        }
        ImportLayerMacro( gardeZo.Extensions.BmMacro.LayerMacroSides.Left, pointIdentity);
    }

    /// <summary>
    /// Runs while the cell is being edited, before the new value is committed, so PushUndo records
    /// the state before the change. Redraw follows in CellValueChanged once the value is in place.
    /// </summary>
    private void propertyGridControlDefaultVariables_CellValueChanging(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
    {
        PushUndo(
            "Änderung an Standardvariablen", 
            UndoRedo.StackableTypes.PropertyGridCell, 
            e.Row.Properties.FieldName,
            forceKeyframe: true);
    }

    private void propertyGridControlDefaultVariables_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
    {
        Redraw();
    }

    private void propertyGridControl_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        var focusedRow = propertyGridControl.FocusedRow;
        var propertyDescriptor = propertyGridControl.GetPropertyDescriptor(focusedRow);
    }

    /// <summary>
    /// Plus creates a new station chain, registers it with the macro and appends it to the tree
    /// under _stationChainsNode. Any other button kind throws.
    /// </summary>
    private void repositoryItemButtonEditStationChains_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
        {
            var newStationChain = new BmMacro.StationChain(
                $"Neuer Abschnitt",
                _bmMacro);
            _bmMacro.AddStationChange(newStationChain);
            // The chain is passed as the node's tag; the delete handler below reads
            // FocusedNode.Tag back as a StationChain.
            var node = treeListMacro.AppendNode(null, _stationChainsNode, newStationChain);
            UpdateNode(node);
            _stationChainsNode.Expand(false);
        }
        else
        {
            throw new InvalidOperationException();
        }
    }

    private void repositoryItemButtonEditStationChain_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        // Assumes the focused tree node is a station chain node whose Tag holds the chain.
        var stationChain = (BmMacro.StationChain)treeListMacro.FocusedNode.Tag;
        if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
        {
            // The tree node is removed only when the macro reports that it removed the chain,
            // which keeps the tree and the model in step.
            if (_bmMacro.RemoveStationChain(stationChain.Guid))
            {
                treeListMacro.FocusedNode.Remove();
            }
        }
        else
        {
            throw new InvalidOperationException();
        }
    }

    private void xctrlBMMacroManager_Load(object sender, EventArgs e)
    {
        // ParentForm must already be set when Load fires. Clearing ExportScreenshot on closing
        // detaches the viewer's screenshot hook before the form goes away.
        ParentForm.FormClosing += (sender, e) =>
        {
            xctrlViewer3dCAD.ExportScreenshot = null;
        };
        Redraw(true);
    }

    private void barButtonItemCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // The copy is stored under a suffixed name and becomes the edited macro. Passing
        // clearUndoCache false keeps the existing undo history.
        var copy = _bmMacro.Copy();
        copy.Name = $"{copy.Name} (Kopie)";
        var ok = BmMacroStorage.Default.AddMacro(copy);
        SetMacro(copy, clearUndoCache: false);
    }

    /// <summary>
    /// Manages override presets. Plus creates a preset, adds it to the model and the combo, selects
    /// it and opens its editor dialog. Delete removes the selected preset. Redo reopens the editor
    /// for the selected preset. With no selection, Delete and Redo do nothing.
    /// </summary>
    private void comboBoxEditOverrideVariants_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        var edit = comboBoxEditOverrideVariants;
        var sel = (DevExpress.XtraEditors.BaseEdit)edit;
        var selectedOverride = (BmMacro.ExpressionOverrides)sel.EditValue;
        switch (e.Button.Kind)
        {
            case DevExpress.XtraEditors.Controls.ButtonPredefines.Plus:
                var newOverride = new BmMacro.ExpressionOverrides(_bmMacro);
                _bmMacro.AddOverridePreset(newOverride);
                var newIndex = edit.Properties.Items.Add(newOverride);
                edit.SelectedItem = (newOverride);
                new xctrlExpressionOverrides(newOverride).ShowForm(
                    "Variablenwerte angleichen", this, true, ctrl => ctrl.AcceptButton);
                Redraw();
                break;
            case DevExpress.XtraEditors.Controls.ButtonPredefines.Delete:
                if (selectedOverride == null)
                {
                    return;
                }
                
                // The combo item is removed only if the model agrees to remove the preset;
                // otherwise the user is told that deletion was refused.
                if (_bmMacro.RemoveOverridePreset(selectedOverride))
                {
                    edit.Properties.Items.Remove(selectedOverride);
                }
                else
                {
                    var res = garvotorMessageBox.ShowMessage(
                        $"Konnte nicht gelöscht werden. Falscher Bearbeitungsstatus?",
                        owner: this);
                }
                
                break;
            case DevExpress.XtraEditors.Controls.ButtonPredefines.Redo:
                if (selectedOverride == null)
                {
                    return;
                }

                new xctrlExpressionOverrides(selectedOverride).ShowForm(
                    "Variablenwerte angleichen", this, true, ctrl => ctrl.AcceptButton);
                Redraw();
                break;
        }
    }

    private void comboBoxEditOverrideVariants_Properties_EditValueChanged(object sender, EventArgs e)
    {
        Redraw();
    }

    /// <summary>
    /// Puts the value on the clipboard and shows a hint over the editor that confirms what was
    /// copied.
    /// </summary>
    void CopyValue(DevExpress.XtraEditors.BaseEdit edit, string value)
    {
        Clipboard.SetText(value);
        var arg = new DevExpress.Utils.ToolTipControllerShowEventArgs(edit, edit)
        {
            IconType = DevExpress.Utils.ToolTipIconType.Application,
            ToolTip = $"Kopiert: {value}"
        };
        defaultToolTipController.DefaultController.ShowHint(arg, edit);
    }

    private void repositoryItemButtonEditDefaultVariable_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        var edit = (DevExpress.XtraEditors.BaseEdit)sender;
        // Copies the focused row's caption, which is the variable's displayed name, not its value.
        CopyValue(edit, propertyGridControlDefaultVariables.FocusedRow.Properties.Caption);
    }

    private void repositoryItemButtonExpressionName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        var edit = (DevExpress.XtraEditors.BaseEdit)sender;
        CopyValue(edit, edit.Text);
    }

    private void barButtonItemMeasure_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Measuring starts with a first picked point. Its position is evaluated at CurrentStation
        // with the current variable values.
        var point = this.PickElement<BmMacro.PointIdentity>();
        if (point is null)
        {
            return;
        }

        var start = CurrentStation.GetPoint(point, GetCurrentVariables());
        var points = new List<valtenia.VectorGeometry.Point>() { start };
        // Keeps asking for further points until a pick is cancelled; each picked point is
        // evaluated the same way as the first.
        while ((point = this.PickElement<BmMacro.PointIdentity>(null, draggingData =>
        {
        })) != null)
        {
            var pos = CurrentStation.GetPoint(point, GetCurrentVariables());
            points.Add(pos);
        }
        // Hides any hint left over from the picking session.
        defaultToolTipController.DefaultController.HideHint();
    }


    /// <summary>
    /// Moves the picked point's current construction into a new point variable that is added to
    /// every station, then replaces the point's construction at CurrentStation with an external
    /// line-plane intersection that refers to that new variable.
    /// </summary>
    private void barButtonItemConvertToExternalLineIntersection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        var point = this.PickElement<BmMacro.PointIdentity>(message: "Wählen Sie einen Punkt im CAD, der dem Inhalt des aktuellen Punktes entspricht");
        if (point is null)
        {
            return;
        }

        // The construction is read before SetPoint replaces it, so the new variable carries the
        // point's old content.
        var cp = CurrentStation.GetPointConstruction(point);

        defaultToolTipController.DefaultController.HideHint();

        // When the name popup is cancelled, the name falls back to the point's name with a suffix,
        // for example "P1" becomes "P1 (Kopie)".
        var newName = gardeZo.Interactive.ReusablePopup.TryGetResult("Neue Variable", "Name", out string resultText)
            ? resultText
            : point.Name + " (Kopie)";

        // The undo snapshot is taken before any change, so one undo reverts both the added
        // variable and the replaced construction.
        PushUndo("Konvertieren zu externer Höhenbestimmung", UndoRedo.StackableTypes.NonStackable, forceKeyframe: true);

        var insertedVariable = AddNewPointIdentityToAllStations(newName, cp.Copy(CurrentStation), true);
        var newme = new ExternalLinePlaneIntersection(CurrentStation, insertedVariable, "", 100);

        CurrentStation.SetPoint(point, newme);
        propertyGridControl.RefreshAllProperties();
        Redraw();
    }

    /// <summary>
    /// Replaces the construction of a picked target point with a copy of the construction that a
    /// chosen point has at a chosen station.
    /// </summary>
    private void barButtonItemCopyConstruction_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        var point = this.PickElement<BmMacro.PointIdentity>(message: "Wählen Sie den Punkt aus, der die Konstruktion erhalten soll");
        if (point is null)
        {
            return;
        }

        BmMacro.Station seldStation;
        // With a single station there is nothing to choose, so the selection dialog is skipped.
        if (_bmMacro.Stations.Count == 1)
        {
            seldStation = _bmMacro.Stations.Values.First();
        }
        else
        {
            // The grid shows only the Name column; cancelling either selection ends the handler
            // without changes.
            if (!gardeZo.Interactive.ReusableSelectionGrid.TrySelectSingle(
                    _bmMacro.Stations.Values,
                    "Daten kopieren von Station",
                    out seldStation, this, c => c.Visible = c.FieldName == nameof(BmMacro.Station.Name)))
                return;
        }

        if (!gardeZo.Interactive.ReusableSelectionGrid.TrySelectSingle(
                _bmMacro.PointIdentities.Values,
                "Daten kopieren von Punktvariable",
                out BmMacro.PointIdentity seldPoint, this, c => c.Visible = c.FieldName == nameof(BmMacro.PointIdentity.Name)))
            return;

        var copiedCp = seldStation.GetPointConstruction(seldPoint).Copy(CurrentStation);

        // A copy that depends on the target point would make the point depend on itself, so the
        // copy is refused before any undo entry is pushed.
        if (copiedCp.HasDependency(point))
        {
            var result = garvotorMessageBox.ShowMessage(
                "Kopieren nicht möglich. Die Konstruktion hängt vom gewählten Punkt ab.", owner: this);
            return;
        }

        PushUndo("Daten kopieren Referenz", UndoRedo.StackableTypes.NonStackable, forceKeyframe: true);

        CurrentStation.SetPoint(point, copiedCp);
        propertyGridControl.RefreshAllProperties();
        Redraw();
    }

    private void barButtonItemRemoveUnused_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // The Yes and No buttons get custom captions just for this dialog through a temporary
        // localizer.
        var res = garvotorMessageBox.ShowMessage($"Soll das Macro aufgeräumt werden? Schrittweise Referenzen, die nicht referenziert werden, werden entfernt.", "Achtung", new[] { DialogResult.Yes, DialogResult.No }, fenreNo.IconTypes.Information, tempLocalization: new global::DynamicLocalizer(DevExpress.XtraEditors.Controls.Localizer.Active)
        {
            [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxYesButtonText] = "Ja:Aufräumen!",
            [DevExpress.XtraEditors.Controls.StringId.XtraMessageBoxNoButtonText] = "Nein:Lieber nicht"
        });

        if (res != DialogResult.Yes)
        {
            return;
        }

        var sum = 0;
        // Removing unused references can leave others unused, so passes repeat until one removes
        // nothing, capped at 100 passes. For example, passes that remove 3, then 1, then 0 give a
        // sum of 4.
        for (int i = 0; i < 100; i++)
        {
            var delta = _bmMacro.CleanUpLooseReferences();
            if (delta == 0)
            {
                break;
            }
            else
            {
                sum += delta;
            }
        }

        if (sum == 0)
        {
            garvotorMessageBox.ShowMessage(
                $"Es wurden keine Referenzen gefunden, die nicht verwendet werden.", "Information", owner: this);
        }
        else
        {
            var result = garvotorMessageBox.ShowMessage(
                $"Es wurden {sum} Variablen entfernt.", "Information", owner: this);
        }
        // Reloading the same macro refreshes the tree and grids after the removals, while the undo
        // history is kept.
        SetMacro(_bmMacro, clearUndoCache: false);
    }

    /// <summary>
    /// Offers the kinds of angle reference in a popup at the mouse position. The chosen reference
    /// is attached to the construction that owns the focused property row.
    /// </summary>
    private void repositoryItemButtonEditAngleRef_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
        {
            return;
        }
        // The owning construction is the value of the focused row's parent row; the as-cast gives
        // null if that value is not an IMacroConstruction.
        var parent = propertyGridControl.FocusedRow.ParentRow.Properties.Value as BmMacro.IMacroConstruction;

        var popupMenu = new DevExpress.Utils.Menu.DXPopupMenu();
        var selection = new AngleRefSelection { manager = this, owner = parent };
        popupMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("", selection.SelectExpressionAngleRef));
        popupMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("", selection.SelectTrigonometricAngleRef));
        // A line-based angle reference is offered only when the macro has at least one line.
        popupMenu.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("", selection.SelectLineAngleRef) { Enabled = CurrentStation.Macro.Lines.Count > 0 });

        popupMenu.ShowPopup(propertyGridControl, propertyGridControl.PointToClient(Control.MousePosition));
        // When the menu closes, the result is applied only if an option was chosen, and then the
        // properties and the drawing are refreshed.
        popupMenu.CloseUp += (sender, e) =>
        {
            if (selection.result != null)
            {
                selection.ApplyResult(sender, e);

                propertyGridControl.RefreshAllProperties();
                Redraw();
            }
        };
    }

    /// <summary>
    /// Disposes the designer-created components when disposing is true, then lets the base class
    /// release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
                components.Dispose();
        }
        base.Dispose(disposing);
    }
}
