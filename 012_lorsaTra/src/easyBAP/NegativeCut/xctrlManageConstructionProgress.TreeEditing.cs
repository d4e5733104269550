/*
 * Runs the editing side of the construction-progress tree. It builds per-row button editors cached
 * by their set of button functions, and a popup tag chooser built from the tag list. It also
 * copies values between tree cells and the row records kept in each node's Tag. UpdateNode pushes
 * record values into cells while a shared flag keeps the cell-changed handler from writing them
 * back. Running the negative model gathers the current items and may compute a cut order over the
 * chosen dates. It shows each day and the cut volumes in a 3D viewer dialog, then exports by the
 * selected modes.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.Utils.Menu;

using fennoNor;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.Extensions.Generic;

using ixderen = zendaZa.ixderen;
using garvotor_common = fennoNor.garvotor_common;

using lorlaZa;
using isl_engineer = veltaNia.garvotor_commonUI.Editors;
using veltaNia.garvotor_commonUI.Editors;

using zalroRia;

using lorsaTra.Common;

using solsaBex;


namespace lorsaTra.easyBAP.NegativeCut
{
    using TagTreeItem = isl_engineer::TreeListItem<garvotor_common::ConstructionTag>;

    public partial class xctrlManageConstructionProgress: DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Returns one button editor per distinct flag combination: it is built on first request
        /// and kept in _buttonRepoEdits, so rows with the same functions share it. Buttons are
        /// added in a fixed order: axis, pick, duplicate, remove, new. For example, Pick|Remove
        /// gives a pick glyph followed by a delete button, and a later request for Pick|Remove
        /// returns that same instance.
        /// </summary>
        RepositoryItemButtonEdit GetOrAddButtonRepositoryItem(ButtonFunctionalities funcs)
        {
            if(_buttonRepoEdits.TryGetValue(funcs, out RepositoryItemButtonEdit edit))
            {
                return edit;
            }

            edit = new RepositoryItemButtonEdit()
            {
                TextEditStyle = TextEditStyles.HideTextEditor,
            };
            // Each button's Tag holds its single flag, which the shared click handler reads to
            // decide which function to run on the focused node.
            edit.ButtonClick += repositoryItemButtonEdit_ButtonClick;
            // A new RepositoryItemButtonEdit comes with a default button, so the list is emptied
            // and only the flagged buttons appear.
            edit.Buttons.Clear();

            if(funcs.HasFlag(ButtonFunctionalities.AxisToPoly))
            {
                edit.Buttons.Add(new EditorButton()
                {
                    Kind = ButtonPredefines.Glyph,
                    Tag = ButtonFunctionalities.AxisToPoly,
                    ToolTip = "Axis selection from Plan",
                }.With((b) => b.ImageOptions.SvgImage = svgImageCollection["Project_AchseVorgang"])
                 .With((b) => b.ImageOptions.SvgImageSize = new Size(14,14)));
            }

            if(funcs.HasFlag(ButtonFunctionalities.Pick))
            {
                edit.Buttons.Add(new EditorButton()
                {
                    Kind = ButtonPredefines.Glyph,
                    Tag = ButtonFunctionalities.Pick,
                    ToolTip = "Pick from Plan",
                }.With((b) => b.ImageOptions.SvgImage = svgImageCollection["Bidding_Lv_LIN_Kandidat"])
                 .With((b) => b.ImageOptions.SvgImageSize = new Size(14, 14)));
            }

            if(funcs.HasFlag(ButtonFunctionalities.Duplicate))
            {
                edit.Buttons.Add(new EditorButton()
                {
                    Kind = ButtonPredefines.Glyph,
                    Tag = ButtonFunctionalities.Duplicate,
                    ToolTip = "Duplicate row",
                }.With((b) => b.ImageOptions.SvgImage = svgImageCollection["Interface_CopyItemHover"])
                 .With((b) => b.ImageOptions.SvgImageSize = new Size(14, 14)));
            }

            if(funcs.HasFlag(ButtonFunctionalities.Remove))
            {
                edit.Buttons.Add(new EditorButton()
                {
                    Kind = ButtonPredefines.Delete,
                    Tag = ButtonFunctionalities.Remove,
                    ToolTip = "Remove row",
                });
            }

            if(funcs.HasFlag(ButtonFunctionalities.New))
            {
                edit.Buttons.Add(new EditorButton()
                {
                    Kind = ButtonPredefines.Plus,
                    Tag = ButtonFunctionalities.New,
                    ToolTip = "Add a row",
                });
            }

            // The lookup above failed, so this key is not yet present and Add cannot collide.
            _buttonRepoEdits.Add(funcs, edit);

            return edit;
        }

        /// <summary>
        /// Places a tree of all tags in a popup container, wires the repository item to it and
        /// hands the tree back through tagTree. Closing the popup applies the choice to the focused
        /// row of mainTreeList. Opening it focuses the tag whose key matches the edit value.
        /// </summary>
        void InitTreeLookup(RepositoryItemPopupContainerEdit repo, out TreeList tagTree)
        {
            var control = new PopupContainerControl();
            TagTreeItem root;
            var lookupTreeList = _tags.ToTreeListItems(null, out root).CreateTree();
            lookupTreeList.Dock = DockStyle.Fill;
            lookupTreeList.Parent = control;
            control.Controls.Add(lookupTreeList);

            repo.PopupFormMinSize = new Size(450, 400);
            repo.PopupWidthMode = PopupWidthMode.ContentWidth;
            repo.PopupControl = control;
            repo.CustomDisplayText += (s, e) =>
            {
                if(e.Value == null) return;
                var it = e.Value as garvotor_common::ConstructionTag;
                if(it == null) return;
                e.DisplayText = it.DisplayName;
            };
            repo.Closed += (s, e) =>
            {
                // When the edit value is the Dummy placeholder, closing the popup removes the
                // focused row instead of assigning a tag.
                if(ReferenceEquals(((PopupBaseEdit)s).EditValue, TreeListItemExtensions.Dummy))
                    EditButton(mainTreeList.FocusedNode, ButtonFunctionalities.Remove);
                else
                {
                    // The item focused in the chooser takes precedence. Otherwise the tag is read
                    // from the edit value when that is a TagTreeItem.
                    garvotor_common::ConstructionTag selectedTag = (lookupTreeList.GetDataRecordByNode(lookupTreeList.FocusedNode) as TagTreeItem)?.Value ?? (((PopupBaseEdit)s).EditValue as TagTreeItem)?.Value;
                    // Passes false, so choosing a tag here does not redraw the 2D view.
                    EditTag(mainTreeList.FocusedNode, selectedTag, false);
                }
            };
            repo.BeforePopup += (s, e) =>
            {
                // The edit value is read as a node key id; Convert.ToInt32 gives 0 for null, so
                // null and ids below 1 clear the chooser's selection.
                int nodeId = Convert.ToInt32(((PopupBaseEdit)s).EditValue);
                if(nodeId < 1) lookupTreeList.UnselectAll();
                else lookupTreeList.SetFocusedNode(lookupTreeList.FindNodeByKeyID(nodeId));
            };
            lookupTreeList.CustomDrawNodeCell += (s, e) =>
            {
                if(!e.Node.HasChildren) return;
            };
            tagTree = lookupTreeList;
        }

        /// <summary>
        /// Runs a row button's function on the node, as a click on that button does.
        /// </summary>
        void EditButton(TreeListNode node, ButtonFunctionalities func)
        {
            // A null node, or a node whose Tag is not an IEditableHierarchyNode, is ignored.
            if(node?.Tag is IEditableHierarchyNode editable)
                editable.Execute(node, func);
        }

        /// <summary>
        /// Puts the tag on the milestone row held by the node and shows it; with redraw the 2D
        /// view is drawn again too. Other rows and a null tag are left unchanged.
        /// </summary>
        void EditTag(TreeListNode node, garvotor_common::ConstructionTag tag, bool redraw)
        {
            if(tag == null || !(node?.Tag is ConstructionTagNode row) || row.Readonly)
                return;

            row.Tag = tag;
            UpdateNode(node);

            if(redraw)
                Redraw2D();
        }

        /// <summary>
        /// Update the node value bound to the `IUnboundRecord` "tag" held by the node.
        /// </summary>
        /// <returns>`true` if node was updated or `false` if not or if content display should be kept</returns>
        bool UpdateNode(TreeListNode node)
        {
            // While the flag is set, a cell write from this method is in progress, so nothing is
            // refreshed and false is returned.
            if(_selectionUpdatesDisabled) return false;
            var row = node.Tag as IUnboundRecord;

            if(row == null)
                return false;

            // Only columns tagged with a ColumnTags value that the record can read are filled;
            // other cells keep what they show.
            foreach(TreeListColumn col in node.TreeList.Columns)
            {
                if(
                    col.Tag is ColumnTags ct
                    && row.SupportsColumnGet(ct)
                )
                {
                    // The flag is set around each SetValue so that treeList1_CellValueChanged
                    // returns at once rather than writing the value back into the record and
                    // calling UpdateNode again.
                    _selectionUpdatesDisabled = true;
                    node.SetValue(col, row[ct]);
                    _selectionUpdatesDisabled = false;
                }
            }

            return true;
        }

        private void xctrlManageConstructionProgress_Load(object sender, EventArgs e)
        {
        }

        private void ShowPopup<TDXMenu>(TreeList tree, params TDXMenu[] items)
        where TDXMenu: DXMenuItem
        {
            // Uses the current mouse position converted into the tree's client coordinates.
            var p = tree.PointToClient(Control.MousePosition);
            ShowPopup(tree, p, items);
        }
        
        private void ShowPopup<TDXMenu>(TreeList tree, Point point, params TDXMenu[] items)
        where TDXMenu: DXMenuItem
        {
            var hitInfo = tree.CalcHitInfo(point);

            var contextMenu = new DXPopupMenu();
            // Menu items appear in the order they are passed.
            Array.ForEach(items, i => contextMenu.Items.Add(i));

            ((IDXDropDownControl)contextMenu).Show(barManager, tree, point);
        }

        /// <summary>
        /// With all set, every current item is shown as one group dated today and nothing is cut,
        /// so the negative model is empty. Otherwise the cut order between the start and end dates
        /// is computed and grouped by day.
        /// </summary>
        private void ExecuteNegativeModel(bool all)
        {
            // Sealing happens only for an invoice with valid items; otherwise a message is shown
            // and the checkbox is cleared, and the calculation still continues.
            if(checkEditFinalize.Checked)
            {
                if(!(CurrentModel.CurrentInvoice.HasValidItems()))
                {
                    var r = garvotorMessageBox.ShowMessage("Cannot serialize an invalid invoice", "Error", ParentForm);
                    checkEditFinalize.Checked = false;
                }
                else
                {
                    _invoices.SealCurrentInvoice();
                }
            }

            ClearErrors();

            var subleafs = FetchCurrentInfo(checkEditBTMAsVolume.Checked);

            SplashScreenBaustellenManager.Start("Calculating negative modell", "Calculating cut order", ParentForm);
            IReadOnlyList<ICuttable> cutted = null;
            IReadOnlyList<IGrouping<DateTime, (DateTime, IReadOnlyList<ICuttable>)>> paritioned;

            if(all)
            {
                cutted = new List<ICuttable>();
                // Wraps all items in a single tuple dated today and groups it, so the display loop
                // below handles both branches the same way.
                paritioned = new[] { (DateTime.Today, (IReadOnlyList<ICuttable>)subleafs) }.GroupBy(l => DateTime.Today).ToList();
            }
            else
            {
                // TraverseCutOrder reports progress through the callback into the splash text; its
                // tuples are grouped by their first item, the date.
                paritioned = CurrentModel.TraverseCutOrder(subleafs, (DateTime)dateEditStart.EditValue, (DateTime)dateEditEnd.EditValue, out cutted, (tag, invoice, area, date) => SplashScreenBaustellenManager.ChangeText($"Computing {date.ToShortDateString()}, invoice {invoice}, area {area} for {tag}...")).GroupBy(t => t.Item1).ToList().AsReadOnly();
            }

            var viewer = new TriangulationViewer<garvotor_interface_drawable>();
            viewer.EnableCullBack();
            viewer.CreateMeasureButton(Guid.NewGuid(), d => d.Triangulation());
            var visible = new List<ICuttable>();
            // Each date group becomes its own viewer root named by its short date string, and
            // every leaf volume of that day's items is added under it.
            foreach(var g in paritioned)
            {
                var day = g.Key.ToShortDateString();
                SplashScreenBaustellenManager.ChangeText($"Displaying {day}...");
                var dayWhole = g.SelectMany(i => i.Item2);
                visible.AddRange(dayWhole);
                var day3d = viewer.GetNewRoot(day);
                foreach(var vo in dayWhole.SelectMany(c => c.GetLeafs()).SelectMany(v => v.MakeViewerVolumes()))
                {
                    viewer.AddLeaf(day3d, vo, vo._Name);
                }
            }

            SplashScreenBaustellenManager.ChangeText("Building negative...");
            var negativeMat = new ObreDex.GARVOTORMaterial() { _Farbe = Color.Crimson, _Transparenz = 0 };
            // The cut items are drawn with a crimson material and added under one root leaf; in
            // the all case cutted is an empty list, so that leaf holds nothing.
            var negDrawable = cutted.SelectMany(i => i.GetLeafs()).SelectMany(v => v.MakeViewerVolumes(negativeMat));
            var tl = viewer.AddAsRootLeaf(new GroupedDrawable(negDrawable), "Negative model");
            // Flips the negative leaf's visibility once the viewer has loaded.
            viewer.Load += (s, e) =>
            {
                viewer.ToggleLeafVisible(tl);
            };

            // Errors collected during the calculation are shown and then cleared, so the final
            // ShowErrors reports only errors from the export.
            ShowErrors();
            ClearErrors();

            // The splash screen is stopped before the modal viewer opens.
            SplashScreenBaustellenManager.Stop();

            // ShowDialog blocks, so export starts only after the viewer is closed.
            using(var screen = new garvotorForm("Invoice 3D Viewer", true, true, viewer))
            {
                screen.FormBorderStyle = FormBorderStyle.Sizable;
                screen.TopMost = false;
                screen.ShowDialog(this);
            }

            // The export flags are independent, so both pipelines may run. D11 receives the
            // flattened tuples, while CPIXML keeps the grouping by date.
            var exportFlags = (ExportModes)checkedComboBoxEditExportMode.EditValue;

            if(exportFlags.HasFlag(ExportModes.D11_Pipeline))
                ExportD11(paritioned.SelectMany(g => g), exportFlags);

            if(exportFlags.HasFlag(ExportModes.CPIXML_Pipeline))
                ExportCpixml(paritioned, exportFlags);

            // Release resources
            subleafs.ForEach(c => c.Free());

            ShowErrors();
        }

        private void repositoryItemButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The focused node is taken as the row whose button was clicked; rows that are not
            // IEditableHierarchyNode ignore the click.
            var node = mainTreeList.FocusedNode;
            if(!(e.Button.Tag is ButtonFunctionalities funcs))
                return;

            var editable = node.Tag as IEditableHierarchyNode;
            if(editable == null)
                return;

            editable.Execute(node, funcs);
        }

        /// <summary>
        /// Chooses the display editor for a cell. The button column gets the shared editor for the
        /// row's functions. Any other column must carry a ColumnTags tag or an exception is thrown,
        /// and a record may supply its own editor in place of the default.
        /// </summary>
        private void treeList1_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if(e.Column == treeListColumnEditButtons)
            {
                var buttons = CustomEditColumnRepositoryItem(e);
                e.RepositoryItem = buttons;
                return;
            }

            if(!(e.Column.Tag is ColumnTags ct))
                throw new InvalidOperationException("Unexpected column tag.");

            if(e.Node.Tag is BaseUnboundRecord record)
            {
                var repo = record.GetCustomRepositoryItemForDisplay(ct);
                if(repo != null)
                    e.RepositoryItem = repo;
            }
        }

        /// <summary>
        /// Editing counterpart of the display handler. The button column is left with the editor
        /// chosen for display, and other columns take a record's editing editor when it offers one.
        /// </summary>
        private void treeList_CustomNodeCellEditForEditing(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if(e.Column == treeListColumnEditButtons)
                return;

            if(!(e.Column.Tag is ColumnTags ct))
                throw new InvalidOperationException("Unexpected column tag.");

            if(e.Node.Tag is BaseUnboundRecord record)
            {
                var repo = record.GetCustomRepositoryItemForEditing(ct);
                if(repo != null)
                    e.RepositoryItem = repo;
            }
        }

        /// <summary>
        /// The returned editor is shared by all rows with the same functions, so each button's
        /// Enabled state is set again from this row before use. Otherwise the last row drawn would
        /// decide it for all rows. A node that is not an IEditableHierarchyNode, or a button
        /// without a flag tag, throws.
        /// </summary>
        RepositoryItemButtonEdit CustomEditColumnRepositoryItem(GetCustomNodeCellEditEventArgs e)
        {
            var editable = e.Node.Tag as IEditableHierarchyNode;
            if(editable == null)
                throw new InvalidOperationException();

            var edit = GetOrAddButtonRepositoryItem(editable.Functionalities);
            foreach(EditorButton button in edit.Buttons)
            {
                if(!(button.Tag is ButtonFunctionalities funcs))
                    throw new InvalidOperationException("Unexpected button tag.");

                button.Enabled = !editable.IsButtonDisabled(funcs);
            }

            return edit;
        }

        /// <summary>
        /// An edited value is written into the record only when the record accepts that column.
        /// UpdateNode then reads every readable column back, so cells show the record's values
        /// after the change.
        /// </summary>
        private void treeList1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if(_selectionUpdatesDisabled) return;

            if(!(e.Column.Tag is ColumnTags ct))
                throw new InvalidOperationException("Unexpected column tag.");

            if(e.Node.Tag is IUnboundRecord row && row.SupportsColumnSet(ct))
                row[ct] = e.Value;

            UpdateNode(e.Node);
        }

        /// <summary>
        /// Any change of selection redraws the 2D view.
        /// </summary>
        private void treeList1_SelectionChanged(object sender, EventArgs e)
        {
            Redraw2D();
        }
    }
}
