/*
 * Supplies the cell editors for two vertical property grids and handles the clicks on those
 * editors' buttons, plus a toolbar export and disposal. When a grid asks for a cell editor, the
 * handler looks at the row's value or its parent row's value and hands back a shared repository
 * item, refilling its choices or switching its buttons first. The click handlers then read the
 * focused tree node or focused grid row, change the macro model, and refresh the view. The
 * follow-up-station button editor is shared by two kinds of row, so its button visibility is set
 * again on every request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using torvaRel;
using solsaBex;
using solvino.zalroRia.BMMacros;
using lorlaZa;
using gardeZo.Interactive;
using veltaNia.garvotor_commonUI.Editors.Extensions;
using fennoNor.Extensions.Generic;
using zalroRia;
using static solvino.zalroRia.BMMacros.BmMacro;
using zendaZa;
using BmMacroLine = solvino.zalroRia.BMMacros.BmMacroLine;

namespace lorsaTra.Basis.BMMacros
{
    public partial class xctrlBmMacroElements : XtraUserControl
    {
        private void propertyGridControlCurrentNode_CustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e)
        {
            var tag = propertyGridControlCurrentNode.SelectedObject;
            var parent = e.Row.ParentRow.Properties.Value;

            // A row that already holds a follow-up change gets the shared button editor with Plus
            // hidden.
            if (e.Row.Properties.Value is BmMacroLine.FollowUpStationChange)
            {
                repositoryItemButtonEditFollowUpStation.BeginInit();
                // All buttons are made visible first because the station-change branch below hides
                // Delete on this same item, and without the reset a button hidden there would stay
                // hidden here; BeginInit and EndInit group the changes.
                repositoryItemButtonEditFollowUpStation.Buttons.ForEach(b => b.Visible = true);
                repositoryItemButtonEditFollowUpStation.Buttons.FirstOrDefault(b => b.Kind == ButtonPredefines.Plus).Visible = false;
                repositoryItemButtonEditFollowUpStation.EndInit();

                e.RepositoryItem = repositoryItemButtonEditFollowUpStation;
            }
            else if (e.Row.Properties.Value is BmMacro.ExpressionOverrides exOv)
            {
                // The presets are reloaded on each request so that the list shows the macro that
                // owns this row.
                this._repositoryItemOverrides.ReinitializeItems(exOv.Macro.GetEffectiveOverridePresets().ToList());

                e.RepositoryItem = _repositoryItemOverrides;
            }
            else if (e.Row.Properties.Value is BmMacroLine.PostTriangulationEffects)
            {
                e.RepositoryItem = _repositoryItemPostEffects;
            }
            else if (parent is BmMacroLineGroupCommonVolume g && e.Row.Properties.FieldName == nameof(g.CommonVolume))
            {
                // The combo box is refilled with the common edge names of the group that owns this
                // common-volume row.
                repositoryItemComboBoxCommonEdgeKey.ReinitializeItems(g.GroupRootElement.Group.GetAllCommonEdgeNames());

                e.RepositoryItem = repositoryItemComboBoxCommonEdgeKey;
            }
            else if (parent is BmMacroLine.IStationChange && e.Row.Properties.FieldName.Split('.').Last()==nameof(BmMacroLine.IStationChange.FollowUpStation))
            {
                repositoryItemButtonEditFollowUpStation.BeginInit();
                repositoryItemButtonEditFollowUpStation.Buttons.ForEach(b => b.Visible = true);
                repositoryItemButtonEditFollowUpStation.Buttons.FirstOrDefault(b => b.Kind == ButtonPredefines.Delete).Visible = false;
                repositoryItemButtonEditFollowUpStation.EndInit();

                e.RepositoryItem = repositoryItemButtonEditFollowUpStation;
            }
        }

        private void repositoryItemButtonEditCommonVolume_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var focusedTag = GetFocusedTag<BmMacroLineGroupCommonVolume>(out var treeListNode);
            var group = focusedTag.GroupRootElement.Group;

            // Only Delete is handled here, and the focused tag is looked up before this check.
            if (e.Button.Kind != ButtonPredefines.Delete)
            {
                throw new InvalidOperationException();
            }

            // The tree node is removed only when the group reports that it removed the volume, but
            // UpdateAll and Redraw run either way.
            if (group.RemoveCommonVolume(focusedTag.CommonVolume.Guid))
            {
                treeListNode.Remove();
            }

            group.UpdateAll();
            Redraw();
        }

        private void repositoryItemButtonEditExternalLine_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var focusedTag = GetFocusedTag<BmMacroLineExternalLine>();

            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                // Picking returns null on cancel, which leaves the line unchanged; button kinds
                // other than Ellipsis do nothing.
                var commonData = _picker.PickElement<CommonDataNamedLine>("Linienelement auswählen");

                if (commonData is null) return;

                focusedTag.LineRootElement.Line.SetExternalLine(focusedTag.Name, new ExternalLineCommonData(commonData));

                UpdateCurrentNode();
            }
        }

        private void repositoryItemButtonEditFollowUpStation_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The button editor sits on the FollowUpStation child row, so the station change that
            // owns it is the parent row's value.
            var stationChange = propertyGridControlCurrentNode.FocusedRow.ParentRow.Properties.Value as BmMacroLine.IStationChange;

            if (stationChange is null) throw new InvalidOperationException();

            switch (e.Button.Kind)
            {
                case ButtonPredefines.Plus:
                    {
                        // Plus attaches a new follow-up built from the owning change, and Delete
                        // clears it.
                        stationChange.FollowUpStation = new BmMacroLine.FollowUpStationChange(stationChange);
                        break;

                    }
                case ButtonPredefines.Delete:
                    {
                        stationChange.FollowUpStation = null;
                        break;
                    }
                default:
                    {
                        throw new InvalidOperationException();
                    }
            }

            // Refreshing rebuilds the rows so that the editor choice above runs again for the
            // changed value, and then the focused row is expanded.
            propertyGridControlCurrentNode.RefreshAllProperties();
            propertyGridControlCurrentNode.FocusedRow.Expanded = true;
        }

        private void barButtonItemExportQty_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Volumes are extracted into a virtual storage using the OZ mask, and the export runs
            // only when at least one volume was found.
            var storage = new VolumeObjectDirectoryStorage(new Filter.Virtual.VirtualVolumeObjectStorage());
            var volumes = BmMacroStorage.Default.ExtractVolumes(storage, 
                new SimpleCPIXMLExportOptions(sytaTec.Leistungsverzeichnis.Instance.OZMask)).ToList();

            if (volumes.Count > 0) {

                IslComponent3D_UI.exportD11_BRZ(
                    volumes,
                    false
                );
            }
            else {
                garvotorMessageBox.ShowMessage("Nothing to export", Title: null); 
            }
        }

        private void propertyGridControlEditOptions_CustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e)
        {
            // This grid reuses the overrides editor of the current-node grid with the same
            // refilled presets.
            if (e.Row.Properties.Value is BmMacro.ExpressionOverrides exOv)
            {
                _repositoryItemOverrides.ReinitializeItems(exOv.Macro.GetEffectiveOverridePresets());

                e.RepositoryItem = _repositoryItemOverrides;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on the managed path, and the base class
            // disposal always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
