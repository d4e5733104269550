/*
 * Lets the user pick one or more positions from a tree list filled with PositionStufe objects, in
 * one of three modes: checkboxes, single selection, or drag-and-drop. Construction calls setData,
 * which fills _stufen and then calls setDataSource once to build the columns, layout and nodes
 * through setTreeListData. Check, focus and cell changes fire the shared static
 * _PositionChangedEvent resource. Clients read the result through getCheckedPositions,
 * getFocusedPosition or GetSelectedNodes. On Load the control registers with
 * XctrlPosAnlegen._PositionCreatedEvent, and when that resource changes, NotifyResourceChanged
 * rebuilds the tree from the global Leistungsverzeichnis instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using dalbetia;
using sytaTec;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using garvotor_Imagemanagement;
using System.Linq;
using System.Drawing;
using DevExpress.Data.Helpers;
namespace pelveNo
{
    public partial class xctrlPositionsauswahl : DevExpress.XtraEditors.XtraUserControl, dalbetia.NotificationClientInterfaceDefinition
    {
        #region "...Notification..."
        /// <summary>
        /// Static, so every instance of this control fires the same resource, and any client
        /// registered on it hears changes from all instances.
        /// </summary>
        public static dalbetia.NotificationResource _PositionChangedEvent = dalbetia.NotificationManager._Instance.CreateAnonymousResource();

        /// <summary>
        /// Runs when XctrlPosAnlegen._PositionCreatedEvent reports a change. It always reloads from
        /// Leistungsverzeichnis.Instance, even if the control was first filled from a list passed
        /// to setData. It calls setTreeListData directly, so unlike setData it still works after
        /// flagPerformInitialization has been cleared.
        /// </summary>
        public void NotifyResourceChanged()
        {
            if (_OrderPositions)
            {
                _stufen = sytaTec.Leistungsverzeichnis.Instance.PositionsStufen.OrderBy(p => p.ValueOZ).ToList<PositionStufe>();
            }
            else
            {
                _stufen = sytaTec.Leistungsverzeichnis.GetAllPositions(sytaTec.Leistungsverzeichnis.Instance.PositionsStufen);
            }
            this.setTreeListData(_stufen);
        }
        #endregion

        #region "..."


        /// <summary>
        /// Chooses how nodes are built: when true, _stufen is sorted by ValueOZ and Functions
        /// builds the nodes; when false, the list from GetAllPositions becomes one flat level of
        /// root nodes.
        /// </summary>
        public bool _OrderPositions = false;

        /// <summary>
        /// When true and drag is off, setDataSource hides the node checkboxes and shows only the
        /// "Alle abwählen" button.
        /// </summary>
        public bool _SingleSelectionMode;

        /// <summary>
        /// setDataSource runs only while this is true and clears it at the end. After the
        /// constructor, later setData or LoadData calls only replace _stufen until a caller sets
        /// this back to true.
        /// </summary>
        public bool flagPerformInitialization = true;
        #endregion

        #region "...Drag & Drop Event..."
        /// <summary>
        /// Backing delegate for SetDraggingModeEvent; the explicit add and remove accessors combine
        /// into and remove from this field.
        /// </summary>
        private EventHandler SetDraggingModeEventHandler;

        public event EventHandler SetDraggingModeEvent
        {
            add
            {
                this.SetDraggingModeEventHandler = (EventHandler)Delegate.Combine(this.SetDraggingModeEventHandler, value);
            }
            remove
            {
                this.SetDraggingModeEventHandler = (EventHandler)Delegate.Remove(this.SetDraggingModeEventHandler, value);
            }
        }

        /// <summary>
        /// Raises SetDraggingModeEvent only when there is at least one subscriber and _AllowDrag is
        /// true.
        /// </summary>
        private void Fire_SetDraggingModeEvent()
        {
            if (this.SetDraggingModeEventHandler != null)
            {
                if (this._AllowDrag)
                {
                    this.SetDraggingModeEventHandler(this, EventArgs.Empty);
                }
            }
        }
        #endregion "...Drag & Drop Event..."

        #region "...Private Functions..."
        /// <summary>
        /// Loads 24 by 24 button images from the image management singleton by their ids.
        /// </summary>
        private void setIcons()
        {
            but_AlleAbwaehlen.ImageOptions.Image = Management._Instance.GetImage("63298", true, 24, 24);
            simpleButtonPositionUebernehmen.ImageOptions.Image = Management._Instance.GetImage("38869", true, 24, 24);
        }
        #endregion

        /// <summary>
        /// Reloads from the global Leistungsverzeichnis with the current ordering. It rebuilds the
        /// tree only while flagPerformInitialization is true.
        /// </summary>
        public void LoadData()
        {
            this.setData(this._OrderPositions);
        }

        #region "..."
        /// <summary>
        /// Methode um die Daten zu laden
        /// </summary>
        /// <param name="orderPositions">true wenn die OZ geordnet wird, sonst false</param>
        /// <returns>true wenn alles okay ist, sonst false</returns>
        public bool setData(bool orderPositions)
        {
            return setData(sytaTec.Leistungsverzeichnis.Instance.PositionsStufen, orderPositions);
        }

        /// <summary>
        /// Returns false after showing the exception message if sorting, GetAllPositions or
        /// setDataSource throws.
        /// </summary>
        public bool setData(IReadOnlyList<PositionStufe> _Positionstufen, bool orderPositions)
        {
            try
            {
                // Stored before branching because setTreeListData reads _OrderPositions again to
                // decide how to build nodes.
                _OrderPositions = orderPositions;
                if (_OrderPositions)
                {
                    _stufen = _Positionstufen.OrderBy(p => p.ValueOZ).ToList<PositionStufe>();
                }
                else
                {
                    _stufen = sytaTec.Leistungsverzeichnis.GetAllPositions(_Positionstufen);
                }
                // Does nothing when flagPerformInitialization is already false, so _stufen may
                // change while the displayed nodes stay the same.
                this.setDataSource();
                return true;
            }
            catch (Exception e)
            {
                garvotorMessageBox.ShowMessage(e.Message, "Exception");
                return false;
            }
        }

        /// <summary>
        /// Delegates to Functions with the tree's root nodes. Any exception is swallowed and
        /// reported as false.
        /// </summary>
        public bool SetTreeNodeCheckStatesByPositions(PositionStufe Hauptposition, List<PositionStufe> CheckedPositions)
        {
            try
            {
                return Functions._Instance.SetTreeNodeCheckStatesByPositions(Hauptposition, CheckedPositions, treeListPosition, treeListPosition.Nodes);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unchecks every node but leaves focus and LastFocusedNodePos unchanged.
        /// </summary>
        public void ClearTreeNodeCheckStates()
        {
            Functions._Instance.setAllTreeListNodesCheckState(false, treeListPosition);
        }

        /// <summary>
        /// Methode um die Position die in der Liste angehakt/ausgewählten Positionen anzuhaken
        /// <param name="CheckedPositions">Liste mit den Positionen die alle angeheakt sein sollen</param>
        /// <returns>true wenn es funktioniert, sonst false</returns>
        /// </summary>
        public bool SetTreeNodeCheckStatesByPositions(List<PositionStufe> CheckedPositions)
        {
            // The first element serves as the main position for Functions. An empty list instead
            // clears every check and returns false.
            if (CheckedPositions.Count > 0)
            {
                try
                {
                    return Functions._Instance.SetTreeNodeCheckStatesByPositions(CheckedPositions[0], CheckedPositions, treeListPosition, treeListPosition.Nodes);
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                Functions._Instance.setAllTreeListNodesCheckState(false, treeListPosition);
                return false;
            }
        }

        /// <summary>
        /// Methode um nur die Nodes anzuzeigen, die ausgewählt sind
        /// <param name="nodes">die unterhalb der Auswahl</param>
        /// <param name="showOnlyCheckedNodes">true wenn nur die ausgewählten angezeigt werden sollen, sonst false</param>
        /// </summary>
        private void showCheckedNodes(TreeListNodes nodes, bool showOnlyCheckedNodes)
        {
            // Walks the whole subtree depth first, so children are visited even when their parent
            // was hidden.
            for (int i = 0; i < nodes.Count; i++)
            {
                if (showOnlyCheckedNodes)
                {
                    // In filter mode, checked nodes are left as they are, not made visible. Nodes
                    // hidden by an earlier call stay hidden until a call with false.
                    if (!nodes[i].Checked)
                    {
                        nodes[i].Visible = false;
                    }
                }
                else
                {
                    nodes[i].Visible = true;
                }
                showCheckedNodes(nodes[i].Nodes, showOnlyCheckedNodes);
            }
        }
        /// <summary>
        /// Methode um nur die Nodes anzuzeigen, die eine Stile-Position sind
        /// <param name="nodes">die unterhalb der Auswahl</param>
        /// <param name="showOnlyStylePositions">true wenn nur die Stile-Positionen angezeigt werden sollen, sonst false</param>
        /// </summary>
        private void showStylePositionNodes(TreeListNodes nodes, bool showOnlyStylePositions)
        {
            // Same depth-first walk as showCheckedNodes, but it keeps only nodes whose Tag is a
            // PositionStufe with a non-null style from StyleLink.GetStyle().
            for (int i = 0; i < nodes.Count; i++)
            {
                if (showOnlyStylePositions)
                {
                    // Nodes with any other Tag, such as null, are always hidden in filter mode.
                    if (nodes[i].Tag is sytaTec.PositionStufe)
                    {
                        if (((sytaTec.PositionStufe)nodes[i].Tag).StyleLink.GetStyle() == null)
                        {
                            nodes[i].Visible = false;
                        }
                    }
                    else
                    {
                        nodes[i].Visible = false;
                    }
                }
                else
                {
                    nodes[i].Visible = true;
                }
                // Recurses even under hidden nodes, so passing false makes the whole tree visible
                // again.
                showStylePositionNodes(nodes[i].Nodes, showOnlyStylePositions);
            }
        }

        /// <summary>
        /// Methode um die Daten zu setzen
        /// </summary>
        public void setDataSource()
        {
            // One-time setup guard; see flagPerformInitialization.
            if (!this.flagPerformInitialization)
                return;

            // Because _AllowDrag starts false and the constructors call this method, the drag
            // layout only applies if _AllowDrag is set and the flag is reset before a later call.
            if (this._AllowDrag)
            {
                treeListPosition.OptionsSelection.MultiSelect = true;
                this.treeListPosition.OptionsView.ShowCheckBoxes = false;

                // Sichtbarkeit der Checkbox steuern
                lc_but_AlleAbwaehlen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lc_checkEditMarkiertePositionen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                treeListPosition.OptionsSelection.MultiSelect = false;

                // Only one of these three layouts applies: drag with multi-select and no
                // checkboxes, single selection without checkboxes, or checkboxes with the style
                // filter check box shown.
                if (this._SingleSelectionMode)
                {
                    this.treeListPosition.OptionsView.ShowCheckBoxes = false;
                    this.but_AlleAbwaehlen.Text = "Alle abwählen";

                    // Sichtbarkeit der Checkbox steuern
                    lc_but_AlleAbwaehlen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    lc_checkEditMarkiertePositionen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    this.treeListPosition.OptionsView.ShowCheckBoxes = true;
                    this.but_AlleAbwaehlen.Text = "Alle abwählen";

                    // Sichtbarkeit der Checkbox steuern
                    lc_but_AlleAbwaehlen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    lc_checkEditMarkiertePositionen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            }

            // Lets best-fit width calculations consider only the visible nodes.
            this.treeListPosition.BestFitVisibleOnly = true;

            // The three columns are created fresh here. Until this runs they are null, which is
            // why setColumnSizes checks for null.
            this.treeListColumnOZ = new TreeListColumn();
            this.treeListColumnOZ.Caption = "OZ";
            this.treeListColumnOZ.FieldName = "OZ";
            this.treeListColumnOZ.OptionsFilter.AllowAutoFilter = true;
            this.treeListColumnOZ.OptionsFilter.AllowFilter = true;
            this.treeListColumnOZ.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.treeListColumnOZ.OptionsColumn.AllowEdit = false;
            this.treeListColumnOZ.Name = "treeListColumnOZ";
            this.treeListColumnOZ.Visible = true;
            this.treeListColumnOZ.Width = 80;
            this.treeListColumnOZ.VisibleIndex = 0;

            this.treeListColumnEinheit = new TreeListColumn();
            this.treeListColumnEinheit.Caption = "";
            this.treeListColumnEinheit.FieldName = "Einheit";
            this.treeListColumnEinheit.Width = 40;
            this.treeListColumnEinheit.OptionsColumn.FixedWidth = true;
            this.treeListColumnEinheit.OptionsColumn.AllowEdit = false;
            this.treeListColumnEinheit.OptionsFilter.AllowFilter = true;
            this.treeListColumnEinheit.OptionsFilter.AllowAutoFilter = true;
            this.treeListColumnEinheit.Name = "treeListColumnEinheit";
            this.treeListColumnEinheit.Visible = true;
            this.treeListColumnEinheit.VisibleIndex = 1;

            this.treeListColumnKurztext = new TreeListColumn();
            this.treeListColumnKurztext.Caption = "Kurztext";
            this.treeListColumnKurztext.FieldName = "Kurztext";
            this.treeListColumnKurztext.OptionsFilter.AllowFilter = true;
            this.treeListColumnKurztext.OptionsFilter.AllowAutoFilter = true;
            this.treeListColumnKurztext.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.treeListColumnKurztext.OptionsColumn.AllowEdit = false;
            this.treeListColumnKurztext.Name = "treeListColumnKurztext";
            this.treeListColumnKurztext.Visible = true;
            this.treeListColumnKurztext.VisibleIndex = 2;

            // Nodes and columns are cleared before the new columns are added, so repeated runs
            // don't pile up duplicate columns.
            this.treeListPosition.Nodes.Clear();
            this.treeListPosition.Columns.Clear();
            this.treeListPosition.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnOZ, this.treeListColumnEinheit, this.treeListColumnKurztext });

            // Nodes are built after the columns exist, since the node value arrays are matched to
            // the OZ, Einheit and Kurztext column order.
            this.setTreeListData(_stufen);
            setColumnSizes();

            // Leaves the freshly built tree with no checks, on top of the UncheckAll in
            // setTreeListData.
            Functions._Instance.setAllTreeListNodesCheckState(false, this.treeListPosition);

            // From here on, setDataSource returns at once until a caller sets the flag back to
            // true.
            flagPerformInitialization = false;
        }

        /// <summary>
        /// Methode um die Breite der Spalten an die Breite des Steuerelementes anzupassen
        /// </summary>
        private void setColumnSizes()
        {
            // SizeChanged can fire before setDataSource has created the columns, so missing
            // columns are skipped.
            if (this.treeListColumnOZ != null)
            {
                if (this.treeListColumnEinheit != null && this.treeListColumnKurztext != null)
                {
                    // With a tree width of 448, OZ gets Convert.ToInt32(179.2) = 179 and Kurztext
                    // gets Convert.ToInt32(268.8) = 269, while Einheit gets its best-fit width
                    // from Functions.
                    this.treeListColumnOZ.Width = Convert.ToInt32(this.treeListPosition.Width * 0.4);

                    this.treeListColumnEinheit.Width = Functions._Instance.CalcBestTreeListColumnWidth(this.treeListColumnKurztext.TreeList, this.treeListColumnEinheit);
                    this.treeListColumnKurztext.Width = Convert.ToInt32(this.treeListPosition.Width * 0.6);
                }
            }
        }

        /// <summary>
        /// Collects checked positions through Functions and moves the focused position to the front
        /// when it is among them. For example, checked [A, B, C] with focus on C gives [C, A, B].
        /// </summary>
        public List<PositionStufe> getCheckedPositions()
        {
            List<PositionStufe> retAntwort = new List<PositionStufe>();
            try
            {
                retAntwort = Functions._Instance.getCheckedPositionen(this.treeListPosition.Nodes);
                // FocusedNode may be null. The exception is then swallowed by the empty catch, and
                // the checked list is returned without reordering.
                sytaTec.PositionStufe posStufe = this.treeListPosition.FocusedNode.Tag as sytaTec.PositionStufe;
                if (posStufe != null)
                {
                    // A focused position that is not checked is not added, so the result holds
                    // only checked positions.
                    if (retAntwort.Contains(posStufe))
                    {
                        retAntwort.Remove(posStufe);
                        retAntwort.Insert(0, posStufe);
                    }
                }
            }
            catch
            {
            }
            return retAntwort;
        }

        /// <summary>
        /// Rebuilds all nodes inside BeginUnboundLoad and EndUnboundLoad, so the tree is updated in
        /// one batch rather than node by node.
        /// </summary>
        private void setTreeListData(IReadOnlyList<PositionStufe> stufen)
        {
            this.treeListPosition.BeginUnboundLoad();
            this.treeListPosition.Nodes.Clear();
            // In ordered mode the node structure comes entirely from Functions.setTreeListData,
            // which receives the tree by reference.
            if (_OrderPositions)
            {
                Functions._Instance.setTreeListData(stufen, ref this.treeListPosition);
            }
            else
            {
                // Each position becomes one root node with values in column order: ValueOZ,
                // Einheit as text, and Kurztext. The PositionStufe is kept in Tag for later
                // lookups.
                for (int i = 0; i < stufen.Count; i++)
                {
                    object[] values = { stufen[i].ValueOZ, stufen[i].Einheit.ToString(), stufen[i].Kurztext };
                    treeListPosition.AppendNode(values, null).Tag = stufen[i];
                }
            }

            // Clears all checks and focus after a rebuild. The FocusedNodeChanged handler ignores
            // a null node, so LastFocusedNodePos keeps its earlier value.
            this.treeListPosition.UncheckAll();
            this.treeListPosition.FocusedNode = null;

            // The auto-filter row is shown only when there is at least one node.
            if (this.treeListPosition.Nodes.Count == 0)
            {
                this.treeListPosition.OptionsView.ShowAutoFilterRow = false;
            }
            else
            {
                this.treeListPosition.OptionsView.ShowAutoFilterRow = true;
            }

            this.treeListPosition.EndUnboundLoad();

        }

        /// <summary>
        /// Returns the position from the last non-null focus change, not necessarily the node
        /// focused now. It is null after construction or after "Alle abwählen", and when the
        /// focused node's Tag was not a PositionStufe.
        /// </summary>
        public sytaTec.PositionStufe getFocusedPosition()
        {
            return LastFocusedNodePos;
        }
        #endregion "..."
        #region "...Events..."
        /// <summary>
        /// Checks every node through Functions.
        /// </summary>
        private void but_AlleAuswaehlen_Click(object sender, EventArgs e)
        {
            Functions._Instance.setAllTreeListNodesCheckState(true, this.treeListPosition);
        }

        /// <summary>
        /// Besides unchecking everything, it clears focus and the remembered position, so
        /// getFocusedPosition returns null afterwards.
        /// </summary>
        private void but_AlleAbwaehlen_Click(object sender, EventArgs e)
        {
            Functions._Instance.setAllTreeListNodesCheckState(false, this.treeListPosition);
            treeListPosition.FocusedNode = null;
            LastFocusedNodePos = null;
        }

        /// <summary>
        /// Runs together with checkEditMarkiertePositionen_Properties_CheckedChanged, which hides
        /// and clears the column filters while this filter is on.
        /// </summary>
        private void checkEditMarkiertePositionen_CheckedChanged(object sender, EventArgs e)
        {
            showStylePositionNodes(this.treeListPosition.Nodes, this.checkEditMarkiertePositionen.Checked);

            // Listeners are told about the change even though no position check state changed.
            _PositionChangedEvent.FireResourceChangedEvent();
        }
        /// <summary>
        /// Updated only by FocusedNodeChanged with a non-null node and reset by "Alle abwählen";
        /// some constructors also set it to null.
        /// </summary>
        PositionStufe LastFocusedNodePos = null;
        private void treeListPosition_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (e.Node != null)
            {
                try
                {
                    // The cast throws if Tag holds another type, and then the field becomes null.
                    // A null Tag casts to null without throwing.
                    LastFocusedNodePos = (sytaTec.PositionStufe)e.Node.Tag;
                }
                catch
                {
                    LastFocusedNodePos = null;
                }
                // Moves the check along with the focus: the newly focused node is checked and the
                // previous one is unchecked. This happens only if the new node was not checked
                // already.
                if (!e.Node.Checked)
                {
                    e.Node.Checked = true;
                    if (e.OldNode != null)
                    {
                        e.OldNode.Checked = false;
                    }
                }
                // Fired for every non-null focus change, whether or not any check state changed.
                _PositionChangedEvent.FireResourceChangedEvent();
            }
        }

        private void treeListPosition_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            _PositionChangedEvent.FireResourceChangedEvent();
        }

        /// <summary>
        /// Counts only root-level nodes; checked child nodes are not included.
        /// </summary>
        private int getTreelistCheckedNodesCount()
        {
            int count = 0;
            for (int i = 0; i < this.treeListPosition.Nodes.Count; i++)
            {
                if (this.treeListPosition.Nodes[i].Checked)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Checking a node also checks its descendants, and unchecking it unchecks them, through
        /// TreeListNode.CheckAll and UncheckAll.
        /// </summary>
        private void treeListPosition_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (e.Node.Checked)
            {
                // When this is the only checked root node, it also gets focus. That triggers
                // FocusedNodeChanged, which updates LastFocusedNodePos and fires a notification.
                if (getTreelistCheckedNodesCount() == 1)
                {
                    treeListPosition.SetFocusedNode(e.Node);
                }
                e.Node.CheckAll();
            }
            else
            {
                e.Node.UncheckAll();
            }
            // The notification fires here only if CheckFocusedNodeChecked changed nothing.
            // Unchecking the focused node therefore re-checks it without firing from this handler.
            if (!CheckFocusedNodeChecked())
            {
                _PositionChangedEvent.FireResourceChangedEvent();
            }
        }

        /// <summary>
        /// Makes sure the focused node stays checked. It returns true only when it had to set the
        /// check itself, and false when there is no focused node or it was already checked.
        /// </summary>
        public bool CheckFocusedNodeChecked()
        {
            bool flagChanged = false;
            if (treeListPosition.FocusedNode != null)
            {
                if (!treeListPosition.FocusedNode.Checked)
                {
                    treeListPosition.FocusedNode.Checked = true;
                    flagChanged = true;
                }
            }
            return flagChanged;

        }

        /// <summary>
        /// Keeps the 40/60 split of OZ and Kurztext when the control is resized.
        /// </summary>
        private void xctrlPositionsauswahl_SizeChanged(object sender, EventArgs e)
        {
            this.setColumnSizes();
        }

        /// <summary>
        /// Registering at Load rather than in a constructor means NotifyResourceChanged can only be
        /// called once the control has been loaded.
        /// </summary>
        private void xctrlPositionsauswahl_Load(object sender, EventArgs e)
        {
            XctrlPosAnlegen._PositionCreatedEvent.RegisterClient(this);
        }

        /// <summary>
        /// While only style positions are shown, the auto-filter row is hidden and every column
        /// filter is cleared, so the two filters never combine. Unchecking shows the row again but
        /// does not restore earlier filter values.
        /// </summary>
        private void checkEditMarkiertePositionen_Properties_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditMarkiertePositionen.Checked)
            {
                this.treeListPosition.OptionsView.ShowAutoFilterRow = false;
                this.treeListPosition.ClearColumnsFilter();
            }
            else
            {
                this.treeListPosition.OptionsView.ShowAutoFilterRow = true;
            }
        }

        #endregion

        /// <summary>
        /// Requires Parent to be an XtraForm directly; the cast throws for any other parent. The
        /// selection itself is left in the tree for the caller to read.
        /// </summary>
        private void simpleButtonPositionUebernehmen_Click(object sender, EventArgs e)
        {
            (((DevExpress.XtraEditors.XtraForm)this.Parent)).Close();
        }

        /// <summary>
        /// Hides both buttons and limits checking to level 1, one level below the roots. Checkboxes
        /// on other levels are drawn disabled and not painted.
        /// </summary>
        public void disableAllButtons()
        {
            disableButtonPositionUebernehmen();
            this.but_AlleAbwaehlen.Visible = false;
            lc_but_AlleAbwaehlen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Each call creates a new helper, which subscribes its own handlers to the tree.
            hideCheckBoxHelper = new HideCheckBoxHelper(treeListPosition);
            hideCheckBoxHelper.Level = 1;
            hideCheckBoxHelper.NeedHide = true;

        }

        HideCheckBoxHelper hideCheckBoxHelper;

        /// <summary>
        /// Limits which nodes can be checked by tree level. It vetoes BeforeCheckNode for other
        /// levels and takes over the drawing of their checkboxes.
        /// </summary>
        public class HideCheckBoxHelper
        {
            public HideCheckBoxHelper(DevExpress.XtraTreeList.TreeList treeList)
            {
                _TreeList = treeList;
                treeList.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(treeList_CustomDrawNodeCheckBox);
                treeList.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(treeList_BeforeCheckNode);
            }

            DevExpress.XtraTreeList.TreeList _TreeList;
            /// <summary>
            /// A value of -1 means every level may be checked.
            /// </summary>
            int _Level = -1;
            bool _Hide = true;
            /// <summary>
            /// Setting the level or NeedHide refreshes the tree so the checkboxes are redrawn right
            /// away.
            /// </summary>
            public int Level
            {
                get
                {
                    return _Level;
                }
                set
                {
                    _Level = value;
                    _TreeList.Refresh();
                }
            }
            public bool NeedHide
            {
                get
                {
                    return _Hide;
                }
                set
                {
                    _Hide = value;
                    _TreeList.Refresh();
                }
            }
            /// <summary>
            /// For example, with Level 1 a root node (level 0) or a grandchild (level 2) cannot be
            /// checked, but a direct child of a root can.
            /// </summary>
            bool CanCheckNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
            {
                if (Level == -1) return true;
                return node.Level == Level;
            }
            void treeList_BeforeCheckNode(object sender, DevExpress.XtraTreeList.CheckNodeEventArgs e)
            {
                e.CanCheck = CanCheckNode(e.Node);
            }
            /// <summary>
            /// Allowed nodes are drawn as usual. Other nodes get a disabled state, and when
            /// NeedHide is true the event is marked handled, so the default checkbox is not
            /// painted.
            /// </summary>
            void treeList_CustomDrawNodeCheckBox(object sender, DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventArgs e)
            {
                if (CanCheckNode(e.Node)) return;
                e.ObjectArgs.State = DevExpress.Utils.Drawing.ObjectState.Disabled;
                e.Handled = NeedHide;
            }
        }

        /// <summary>
        /// Hides the layout item as well as the button, so the layout closes the empty space.
        /// </summary>
        public void disableButtonPositionUebernehmen()
        {
            this.layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.simpleButtonPositionUebernehmen.Visible = false;
        }

        /// <summary>
        /// Only toggles the layout visibility of the style filter check box. A later setDataSource
        /// run sets it again for its mode.
        /// </summary>
        public void setDisabledStileCheker(bool isEndabled)
        {
            if (isEndabled)
            {
                this.lc_checkEditMarkiertePositionen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                this.lc_checkEditMarkiertePositionen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Returns the tree's live selection collection, which is used mainly in multi-select drag
        /// mode.
        /// </summary>
        public DevExpress.XtraTreeList.TreeListSelection GetSelectedNodes()
        {
            return this.treeListPosition.Selection;
        }

        #region "...Drag & Drop..."

        /// <summary>
        /// Set on a qualifying left mouse press. MouseMove starts dragging from it, and MouseDown
        /// and MouseDoubleClick reset it.
        /// </summary>
        private DevExpress.XtraTreeList.TreeListHitInfo dragStartHitInfo;



        /// <summary>
        /// Read by setDataSource, the mouse handlers and Fire_SetDraggingModeEvent. It must be true
        /// before setDataSource runs for the drag layout to appear.
        /// </summary>
        public bool _AllowDrag = false;
        /// <summary>
        /// A drag can start only from a plain left press with no modifier keys on a node whose Tag
        /// is a PositionStufe. Any other press clears dragStartHitInfo.
        /// </summary>
        private void treeListPosition_MouseDown(object sender, MouseEventArgs e)
        {
            if (this._AllowDrag)
            {
                var tl = sender as DevExpress.XtraTreeList.TreeList;
                this.dragStartHitInfo = null;
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }
                // Control.ModifierKeys is read here because Ctrl or Shift clicks are left to the
                // tree's multi-select.
                if (ModifierKeys != Keys.None)
                {
                    return;
                }
                var ni = tl.CalcHitInfo(e.Location);
                if (ni.Node == null)
                {
                    return;
                }
                // Subscribers get SetDraggingModeEvent before any movement, as soon as a draggable
                // node is pressed.
                if (ni.Node.Tag is PositionStufe)
                {
                    dragStartHitInfo = ni;
                    Fire_SetDraggingModeEvent();
                }
            }
        }

        /// <summary>
        /// Starts the drag only after the pointer moves out of the system drag rectangle around the
        /// press point.
        /// </summary>
        private void treeListPosition_MouseMove(object sender, MouseEventArgs e)
        {
            if (this._AllowDrag)
            {
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }
                if (dragStartHitInfo == null)
                {
                    return;
                }
                if (dragStartHitInfo.Node == null)
                {
                    return;
                }
                // For example, with a DragSize of 4 by 4 and a press at (100, 50), the rectangle
                // covers x 98 to 101 and y 48 to 51. A move to (103, 50) starts the drag.
                Size dragSize = SystemInformation.DragSize;
                Rectangle r = new Rectangle(new Point(dragStartHitInfo.MousePoint.X - dragSize.Width / 2, dragStartHitInfo.MousePoint.Y - dragSize.Height / 2), dragSize);

                if (r.Contains(e.Location))
                {
                    return;
                }
                // The dragged data is the whole current selection, not just the pressed node, and
                // it is offered only as a copy.
                DragDropEffects dde = ((DevExpress.XtraTreeList.TreeList)sender).DoDragDrop(this.treeListPosition.Selection, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Clears dragStartHitInfo so that a double click does not go on to start a drag.
        /// </summary>
        private void treeListPosition_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var tl = sender as DevExpress.XtraTreeList.TreeList;
            this.dragStartHitInfo = null;
            var ni = tl.CalcHitInfo(e.Location);
        }
        #endregion "...Drag & Drop..."

    }
}
