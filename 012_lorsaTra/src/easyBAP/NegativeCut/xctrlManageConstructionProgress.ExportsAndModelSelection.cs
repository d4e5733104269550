/*
 * Runs the construction-progress control's tree cells, exports and negative-model selection. Cell
 * handlers decide whether a tree cell can be edited, mostly by asking the node object in its Tag.
 * They also decide how enums, tags and property sets are shown. For exports, ExportD11 groups the
 * cuts by calendar day and calls the mode dispatcher on the UI thread. For each set flag, the
 * dispatcher builds a fresh export tree through GetExportHierarchy with that format's options and
 * writes it out. The model combo box holds NegativeModel items: its plus and delete buttons create
 * or remove models, typed text renames the current model, and a change of selection rebuilds the
 * tree.
 */
using DevExpress.Utils.Behaviors.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using lorsaTra.Common;
using zendaZa;
using zendaZa.Extensions;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using zendaZa.zalroliaPublish;
using prirozo;
using solsaBex;
using solvino.MultimodelContainer;
using caltaBex;
using selneVo;
using fennoNor;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace lorsaTra.easyBAP.NegativeCut
{
    partial class xctrlManageConstructionProgress
    {
        /// <summary>
        /// Starts with the cell enabled, then applies the rules in order: the node's own
        /// IsCellDisabled check, then the edit-buttons column exception, then whether the node is
        /// an IUnboundRecord that supports the column's tag.
        /// </summary>
        private void disabledCellEvents1_ProcessingCell(object sender, ProcessCellEventArgs e)
        {
            e.Disabled = false;

            var xTreeNode = mainTreeList.FindNodeByID(e.RecordId);
            // A column whose Tag is not a ColumnTags throws here, so every column reaching this
            // handler must carry one.
            if (mainTreeList.Columns[e.FieldName].Tag is ColumnTags columnTag)
            {
                // fine
            }
            else
                throw new InvalidOperationException("Incapable ColumnTag");

            // The node's own rule is checked before the edit-buttons exception, so it can disable
            // even that column.
            if (xTreeNode.Tag is IEditableHierarchyNode editableHierarchyNode && editableHierarchyNode.IsCellDisabled(columnTag))
            {
                e.Disabled = true;
                return;
            }


            // The edit-buttons column stays enabled for any node not disabled above, even one that
            // is not an IUnboundRecord.
            if (e.FieldName == treeListColumnEditButtons.FieldName)
                return;

            if (xTreeNode.Tag is not IUnboundRecord unboundRecord)
            {
                e.Disabled = true;
                return;
            }

            if (mainTreeList.Columns[e.FieldName].Tag is not ColumnTags fieldTag)
            {
                e.Disabled = true;
                return;
            }

            // The record decides per column tag whether that value can be set.
            if (unboundRecord.SupportsColumnSet(fieldTag))
            {
                // do nothing
            }
            else
            {
                e.Disabled = true;
                return;
            }
        }

        /// <summary>
        /// Replaces an enum value's text with its Description attribute; null and non-enum values
        /// keep the default text.
        /// </summary>
        private void repositoryItemTextEditEnum_CustomDisplayText(object? sender, CustomDisplayTextEventArgs e)
        {
            if (e.Value is null)
                return;

            if (e.Value is Enum val == false)
                return;

            e.DisplayText = val.GetAttribute<System.ComponentModel.DescriptionAttribute>().Description;
        }


        /// <summary>
        /// Nodes whose Tag is an IEditableHierarchyNode may change the cell appearance before
        /// drawing; all others are drawn unchanged.
        /// </summary>
        private void treeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Node.Tag is not IEditableHierarchyNode editable)
                return;

            editable.CustomAppearance(e.Appearance);
        }

        /// <summary>
        /// This button passes false, while the traverse-all button passes true.
        /// </summary>
        private void simpleButtonExecuteNegativeCut_Click(object sender, EventArgs e)
        {
            ExecuteNegativeModel(false);
        }


        /// <summary>
        /// Export tree of the cuts, built like a project export: one root part per day, named by
        /// the date and carrying the date as a property under the given name, holding the cut
        /// volumes of that day. The options' post-processing runs on the finished tree.
        /// </summary>
        private CpixmlExportTool GetExportHierarchy(IEnumerable<IGrouping<DateTime, (DateTime Date, IReadOnlyList<ICuttable> tuples)>> cutsPerDay, CPIXMLExportOptions options, string datePropertyName)
        {
            // A new tool is created on every call, so each export format gets its own tree with
            // its own options.
            var tool = new CpixmlExportTool(sytaTec.Leistungsverzeichnis.Instance.OZMask);
            foreach (var day in cutsPerDay)
            {
                // The same formatted date string is both the root's name and the value of the date
                // property.
                var date = CpixmlExportTool.FormatHelper.GetDateString(day.Key);
                var root = tool.NewRoot(date);
                root.AddProperty(new CpixmlExportTool.PropertyStringCpixml(datePropertyName, date, options.PropertyPrefix), false);
                // All tuples of the day group are flattened; with the grouping in ExportD11, each
                // group holds one tuple.
                foreach (var cuttable in day.SelectMany(d => d.tuples))
                    cuttable.ExportCPIXML(tool, root, options);
            }
            // Post-processing runs once, after every day has been added.
            options.PostProcess(tool);
            return tool;
        }

        void ExportMMC(IEnumerable<IGrouping<DateTime, (DateTime Date, IReadOnlyList<ICuttable> tuples)>> cutsPerDay)
        {
            // If the tree has no data, the method returns before any dialog opens.
            var options = new MMCExportOptions(ParentForm);
            var exportHierarchy = GetExportHierarchy(cutsPerDay, options, $"Zeitpunkt der{Environment.NewLine}Ausplanung");
            
            if (!exportHierarchy.HasData()) return;

            string mmcFile = null;

            using(var dlg = new SaveFileDialog() { Filter = "Massenmitdlungscontainer|*.mmc"})
            {
                // A cancelled dialog returns before the container is built.
                if(dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                mmcFile = dlg.FileName;
            }

            // The last argument is true only when the chosen MMC format is IFC.
            var container = exportHierarchy.ExportMMC(options, sytaTec.Leistungsverzeichnis.Instance, options.Format == solsaBex.MmcFileFormats.IFC);
            // Single() requires the container to hold exactly one link. An empty link table only
            // triggers a notice; the file is still saved afterwards.
            if (container.Links.Single().LinkTable.Link.Count == 0)
            {
               var fff = garvotorMessageBox.ShowMessage(
                    "Für die aktuellen Einstellungen sind im Export keine Daten vorhanden", 
                    "Hinweis", this.ParentForm
                );
            }

            // Save failures are reported in a message box with the exception text and are not
            // rethrown.
            try
            {
                container.Save(mmcFile);
                var result = garvotorMessageBox.ShowMessage("Generierung erfolgreich", "Export MMC", this);
            }
            catch (Exception ex)
            {
                var result = garvotorMessageBox.ShowMessage("Fehler bei der Generierung: " + ex.Message, "Fehler", this);
                
            }
        }

        void ExportIFC(IEnumerable<IGrouping<DateTime, (DateTime Date, IReadOnlyList<ICuttable> tuples)>> cutsPerDay)
        {
            var options = new IFCExportOptions(ParentForm);

            
            var exportHierarchy = GetExportHierarchy(cutsPerDay, options, $"Zeitpunkt der{Environment.NewLine}Ausplanung");

            if (!exportHierarchy.HasData()) return;

            using (var dlg = new SaveFileDialog() { Filter = "IFC(*.ifc)|*.ifc" })
            {
                // The name is cleared so that the empty-name check below skips writing when no
                // file name was chosen.
                dlg.FileName = string.Empty;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    if (dlg.FileName != string.Empty)
                    {

                        // The file is written with the current master project's file name; the
                        // info out value is discarded.
                        IfcProxyExport.WriteExportFile(exportHierarchy, projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileName, dlg.FileName, out var notUsedInfo,options);
                    }
                }
            }
        }


        void ExportCpixml(IEnumerable<IGrouping<DateTime,(DateTime Date, IReadOnlyList<ICuttable> tuples)>> cutsPerDay)
        {
            var options = new CPIXMLExportOptions(ParentForm);
            var exportHierarchy = GetExportHierarchy(cutsPerDay, options, $"Zeitpunkt der{Environment.NewLine}Ausplanung");
            
            if (!exportHierarchy.HasData()) return;


            // GetCpiFileName asks for the target path; output is written only when it returns
            // true.
            if (CpixmlExportTool.GetCpiFileName(string.Empty, out string cpiPath, null))
            {
                exportHierarchy.PerformOutput(cpiPath, string.Empty, string.Empty, options);
            }

        }

        void Export3DPdf(IEnumerable<IGrouping<DateTime, (DateTime Date, IReadOnlyList<ICuttable> tuples)>> cutsPerDay)
        {
            var options = new PDF3DExportOptions(ParentForm);

            var exportHierarchy = GetExportHierarchy(cutsPerDay, options, $"Zeitpunkt der{Environment.NewLine}Ausplanung");
            if (!exportHierarchy.HasData()) return;

            
            // No file dialog is opened here; the tree goes straight to the PdfFile instance
            // together with this control.
            PdfFile._Instance.CreatePDF(exportHierarchy, this);
        }

        void ExportInternal(IEnumerable<IGrouping<DateTime, (DateTime Date, IReadOnlyList<ICuttable> tuples)>> cutsPerDay)
        {
            var options = new InternalExportOptions(ParentForm);
            var exportHierarchy = GetExportHierarchy(cutsPerDay, options, $"Zeitpunkt der{Environment.NewLine}Ausplanung");
            if (!exportHierarchy.HasData()) return;


            TC_InternalExport.Export(exportHierarchy, options);
        }

        /// <summary>
        /// Each set flag runs its own export, in the fixed order CPIXML, 3D PDF, IFC, internal,
        /// MMC. Every export builds its own tree and options, so combined flags mean several
        /// dialogs in a row.
        /// </summary>
        void ExportCpixml(IReadOnlyList<IGrouping<DateTime, (DateTime Date, IReadOnlyList<ICuttable> tuples)>> cutsPerDay, ExportModes modes)
        {
            if(modes.HasFlag(ExportModes.CPIXML))
                ExportCpixml((IEnumerable<IGrouping<DateTime, (DateTime Date, IReadOnlyList<ICuttable> tuples)>>)cutsPerDay);

            if (modes.HasFlag(ExportModes.PDF3D))
                Export3DPdf(cutsPerDay);

            if (modes.HasFlag(ExportModes.IFC))
                ExportIFC(cutsPerDay);

            if (modes.HasFlag(ExportModes.Internal))
                ExportInternal(cutsPerDay);

            if (modes.HasFlag(ExportModes.MMC))
                ExportMMC(cutsPerDay);
        }

        private async void ExportD11(IEnumerable<(DateTime Date, IReadOnlyList<ICuttable> Cuts)> cuttables, ExportModes modes)
        {
            // Cuts are grouped by the calendar day they were cut on, and each day becomes one
            // (date, list) tuple. The second GroupBy on that date gives one group per day holding a
            // single tuple, and the groups are sorted by ascending date. ToList runs the grouping
            // here, before the work moves to another thread.
            var cutsPerDay = cuttables.GroupBy(x => x.Date.Date).Select(x => (x.Key, (IReadOnlyList<ICuttable>)x.SelectMany(c => c.Cuts).ToList())).GroupBy(x => x.Key).OrderBy(x=> x.Key).ToList();

            // The button is disabled and relabelled while exporting; the finally block restores
            // both, even if an export throws.
            var oldText = simpleButtonTraverseAll.Text;
            simpleButtonTraverseAll.Enabled = false;
            simpleButtonTraverseAll.Text = "Exportieren";
            try
            {
                // The exports run on the UI thread, because they open dialogs; they are queued so the button change is drawn first.
                await Task.Factory.StartNew(
                    () => ExportCpixml(cutsPerDay, modes),
                    System.Threading.CancellationToken.None,
                    TaskCreationOptions.None,
                    TaskScheduler.FromCurrentSynchronizationContext()
                );
            }
            finally
            {
                simpleButtonTraverseAll.Text = oldText;
                simpleButtonTraverseAll.Enabled = true;
            }
        }

        /// <summary>
        /// Returns false when the model is not in the list. Otherwise it removes the model and
        /// fixes the selection. Example: items A, B, C with B selected; removing B keeps index 1,
        /// which now selects C. With C selected at index 2, removing C leaves 2 items, so 2 &gt;= 2
        /// wraps to index 0 and selects A.
        /// </summary>
        private bool RemoveFromCombobox(NegativeModel model)
        {
            var index = comboBoxEditModelSelection.Properties.Items.IndexOf(model);
            if (index == -1)
                return false;

            var startIndex = this.comboBoxEditModelSelection.SelectedIndex;
            var selection = this.comboBoxEditModelSelection.SelectedItem;

            // Before the only remaining model is removed, the collection is asked for a new one.
            if (this._modelCollection.ModelsCount == 1) 
            {
                var newModel = _modelCollection.GetNew();
            }

            comboBoxEditModelSelection.Properties.Items.RemoveAt(index);


            // When a different item was selected, it is reselected by object, because its index
            // may have moved down by one.
            if (startIndex != index)
            { 
                comboBoxEditModelSelection.SelectedItem = selection;
                return true;
            }

           
            startIndex = startIndex >= comboBoxEditModelSelection.Properties.Items.Count ? 0 : startIndex;
            comboBoxEditModelSelection.SelectedIndex = startIndex;
            return true;
        }

        private void RemoveCurrent()
        {
            // Confirmation is asked only when the model already holds invoices; otherwise it is
            // removed at once.
            if (CurrentModel.AllInvoices.Count > 0)
            {
                var result = garvotorMessageBox.ShowMessageYesNo("Das Bearbeitungsmodell beinhaltet bereits gespeicherte Daten.\nWollen Sie das Bearbeitungsmodell wirklich löschen?", "Hinweis!", this);
                if (result != DialogResult.Yes)
                    return;
            }

            var removed = _modelCollection.Remove(CurrentModel);
            // The assert only runs in debug builds; in release the result of Remove is ignored.
            Debug.Assert(removed, "Model could not be removed!");
        }

        private void comboBoxEditModelSelection_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Text typed into the combo box renames the previously selected model instead of
            // selecting something new. This relies on the old value being a NegativeModel.
            if (e.NewValue is string str)
            {
                ((NegativeModel)e.OldValue).Name = str;
                // don't change edit value, keep old one
                e.NewValue = e.OldValue;
            }
        }


        private void comboBoxEditModelSelection_EditValueChanged(object sender, EventArgs e)
        {
            // Every change of selected model rebuilds the tree for the new current model.
            var rootNode = ResetNodes(this.CurrentModel);
        }

        private void comboBoxEditModelSelection_Properties_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // A value that is not a NegativeModel, including null, gives a null display text.
            e.DisplayText = (e.Value as NegativeModel)?.Name;
        }

        private void comboBoxEditModelSelection_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            // The cast requires every list item to be a NegativeModel.
            e.DisplayText = ((NegativeModel)e.Value).Name;
        }

        private void treeList_NodeChanged(object sender, DevExpress.XtraTreeList.NodeChangedEventArgs e)
        {
            // Only nodes whose Tag implements INotifyExpanded are told about expand and collapse;
            // all other change types are ignored.
            if (e.Node.Tag is INotifyExpanded notify)
            {
                if (e.ChangeType == DevExpress.XtraTreeList.NodeChangeTypeEnum.Expanded)
                {
                    notify.NotifyExpanded();
                } else if (e.ChangeType == DevExpress.XtraTreeList.NodeChangeTypeEnum.Collapsed)
                {
                    notify.NotifyCollapsed();
                }
            }
        }

        private void comboBoxEditModelSelection_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // A new model is named "Neues Modell" and selected, which through the value-changed
            // handler rebuilds the tree for it.
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                var newModel = _modelCollection.GetNew();
                newModel.Name = "Neues Modell";

                comboBoxEditModelSelection.SelectedItem = newModel;
                return;
            }

            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                RemoveCurrent();
                return;
            }
        }

        private void repositoryItemTextEditTagDisplay_CustomDisplayText(object? sender, CustomDisplayTextEventArgs e)
        {
            // Any value that is not a ConstructionTag, null included, throws instead of falling
            // back to default text.
            if (e.Value is ConstructionTag constructionTag == false)
                throw new ArgumentException("Tag bearbeiten nicht möglich!");

            e.DisplayText = constructionTag.DisplayName;
        }

        private void simpleButtonRefreshCuttables_Click(object sender, EventArgs e)
        {
            // ClearErrors and ShowErrors bracket the fetch, which uses the current state of the
            // BTM-as-volume check box.
            ClearErrors();
            FetchCurrentInfo(checkEditBTMAsVolume.Checked);
            ShowErrors();
        }

        private void checkEditBTMAsVolume_CheckedChanged(object sender, EventArgs e)
        {
            ClearErrors();
            // Same steps as the refresh button, run again whenever the check box changes.
            var entities = FetchCurrentInfo(checkEditBTMAsVolume.Checked);
            ShowErrors();

        }

        private void repositoryItemDateEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the OK button of the date editor applies the date; other buttons are ignored.
            if (e.Button.Kind != ButtonPredefines.OK)
                return;


            // The date editor posts every change at once, so the focused node already holds the
            // new date here.
            var focusedNode = (this.mainTreeList.FocusedNode.Tag as ConstructionTagNode)!;
            // update all tags 
            foreach (var tag in focusedNode.Parent.Tags)
            {
                // Every tag of the parent gets the focused node's date, not only the focused one.
                tag.Date = focusedNode.Date;
            }

            // Afterwards every sibling tree node under the parent is refreshed through UpdateNode,
            // so all rows show the new date.
            foreach(var node in focusedNode.Parent.TreeNode.Nodes.AsEnumerable())
            { 
                var result = UpdateNode(node);
            }
        }

        private void repositoryItemDateEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Posting at once commits the picked date to the node without the user having to leave
            // the cell.
            mainTreeList.PostEditor();
        }

        private void simpleButtonTraverseAll_Click(object sender, EventArgs e)
        {
            ExecuteNegativeModel(true);
        }

        private void repositoryItemCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Posting at once commits the check state right away, instead of when the cell loses
            // focus.
            mainTreeList.PostEditor();
        }

        private void comboBoxEditQtoMode_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Enums show their Description attribute, other values their ToString, and null stays
            // null.
            static string Output(object val)
            {
                if(val is Enum enumVal)
                    return enumVal.GetAttribute<System.ComponentModel.DescriptionAttribute>().Description;

                return val?.ToString();
            }

            e.DisplayText = Output(e.Value);
        }

        private void comboBoxEditQtoMode_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            // Same rule as the edit-field text above, applied to each dropdown item.
            static string Output(object val)
            {
                if (val is Enum enumVal)
                    return enumVal.GetAttribute<System.ComponentModel.DescriptionAttribute>().Description;

                return val?.ToString();
            }

            e.DisplayText = Output(e.Value);

        }

        private void repositoryItemButtonEditAreaProperties_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (e.Value is not ISet<PropertyBase> set)
                return;

            // For example, a set of three properties is shown as "3 Eigenschaft(en)"; any other
            // value keeps its default text.
            e.DisplayText = $"{set.Count} Eigenschaft(en)";
        }

        private void repositoryItemButtonEditAreaProperties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Requires the focused node's Tag to be an AreaNode; its property set is edited in
            // place.
            var currentSet = (this.mainTreeList.FocusedNode.Tag as AreaNode)!.Properties;
            
            // Every property of every area, across all invoices of all models, is collected and
            // passed to the editor as its third argument.
            var propertyMealst = this._modelCollection.Models
                .SelectMany(m => m.AllInvoices)
                .SelectMany(i => i.Areas)
                .SelectMany(a => a.Properties)
                .ToList();

            garvotorForm? frm = default!;
            // The editor is disposed only after the form that hosts it has been disposed.
            using (var ctrl = new xctrlPropertyCollectionEditor(currentSet, currentSet.Comparer, propertyMealst))
            {
                frm = new garvotorForm("Eigenschaften", true, true, ctrl)
                {
                    TopMost = false,
                    FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable
                };

                using (frm)
                {
                    // The accepted list is not used here; the handler only posts the tree editor
                    // and closes the form with OK.
                    ctrl.Accepted += new System.Action<System.Collections.Generic.IReadOnlyList<selneVo.PropertyBase>>((props) =>
                    {
                        this.mainTreeList.PostEditor();
                        frm.DialogResult = DialogResult.OK;
                        frm.Close();
                    });
                    // Cancelling just closes the form with Cancel.
                    ctrl.Cancelled += new System.Action(() =>
                    {
                        frm.DialogResult = DialogResult.Cancel;
                        frm.Close();
                    });
                    var dialogResult = frm.ShowDialog(this);
                }
            }
        }
    }
}
