/*
 * Shows every position found across all work objects as one checked list, lets the user choose
 * which positions are visible, and writes those choices back to the model. The constructor builds
 * the controls, sets the icons and calls setData. setData reads the positions of each object,
 * merges entries that share an internal reference ID, and records every object that contains each
 * one. ItemCheck copies each check change into the item's Visibility, and the sort combo rebuilds
 * the list from those stored values. Okay applies the check states to the matching position nodes
 * of each connected object, refreshes the views and closes the right dock panel; Abort only closes
 * the panel.
 */
using DevExpress.XtraEditors;
using torvaRel;
using calvaTec;
using calvaTec.DataStructures;
using garvotor_Imagemanagement;
using caltaBex;
using telsaLor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace lorsaTra.easyGM
{
    /// <summary>
    /// The list items are the only state here besides the controls. Each item's Value is expected
    /// to be a displayPositionCheckList, and the handlers below cast it to that type.
    /// </summary>
    public class xctrlEasyGMChangePositionVisibility : DevExpress.XtraEditors.XtraUserControl
    {
        #region designer fields

        /// <summary>
        /// Container for designer-created components such as barManager1; it is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Central list: one item per distinct position reference ID, and its check state means
        /// visible.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl_PositionVisibilitiy;
        private DevExpress.XtraLayout.LayoutControlItem lci_PositionVisibility;
        private DevExpress.XtraEditors.SimpleButton but_Abort;
        private DevExpress.XtraEditors.SimpleButton but_Okay;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lci_butOkay;
        private DevExpress.XtraLayout.LayoutControlItem lci_butAbbort;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUnSelectAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInvertSelection;
        /// <summary>
        /// Sort selector in the bar; after setData its EditValue holds a SortValue that
        /// barEditItemSort_EditValueChanged casts back.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemSort;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxSort;

        #endregion

        #region constructor

        /// <summary>
		/// Initializes a new instance of the <see cref="xctrlEasyGMChangePositionVisibility"/> class.
		/// </summary>
		public xctrlEasyGMChangePositionVisibility()
        {
            // Must run first, because setIcons and setData both use the controls this creates.
            this.InitializeComponent();

            // setIcons is also called from the Load handler, so the icons are assigned twice.
            this.setIcons();
            // Builds the context menu and fills the list, so the control is populated as soon as
            // it is constructed.
            this.setData();
        }
        #endregion

        #region icons


        /// <summary>
        /// Sets the icons.
        /// </summary>
        private void setIcons()
        {
            // Each image is looked up by the name of an IconNames value and requested at 24 by 24
            // pixels.
            this.barButtonItemSelectAll.ImageOptions.Image = Management._Instance.GetImage(IconNames.CheckAll.ToString(), true, 24, 24);
            this.barButtonItemUnSelectAll.ImageOptions.Image = Management._Instance.GetImage(IconNames.CheckNone.ToString(), true, 24, 24);
            this.barButtonItemInvertSelection.ImageOptions.Image = Management._Instance.GetImage(IconNames.CheckInvert.ToString(), true, 24, 24);

            this.but_Okay.ImageOptions.Image = Management._Instance.GetImage(IconNames.apply.ToString(), true, 24, 24);
            this.but_Abort.ImageOptions.Image = Management._Instance.GetImage(IconNames.cancel.ToString(), true, 24, 24);
        }

        /// <summary>
        /// Initializes the context menu.
        /// </summary>
        private void initializeContextMenu()
        {
            // The German Text is what the user sees; the Tag holds the ContextMenuElement value
            // that contextMenuItem_Click switches on.
            System.Windows.Forms.ToolStripMenuItem toolstripItemShowAll = new System.Windows.Forms.ToolStripMenuItem
            {
                Name = "toolstripItemShowAll",
                Text = "Alles anzeigen",
                Tag = ContextMenuElement.allesAnzeien
            };
            System.Windows.Forms.ToolStripMenuItem toolstripItemHideAll = new System.Windows.Forms.ToolStripMenuItem
            {
                Name = "toolstripItemHideAll",
                Text = "Alles ausblenden",
                Tag = ContextMenuElement.allesAusblenden
            };
            System.Windows.Forms.ToolStripMenuItem toolstripItemInvertSelection = new System.Windows.Forms.ToolStripMenuItem
            {
                Name = "toolstripItemInvertSelection",
                Text = "Auswahl umkehren",
                Tag = ContextMenuElement.auswahlUmkehren
            };

            // All three entries share one handler, which tells them apart by Tag rather than by
            // sender identity.
            toolstripItemShowAll.Click += this.contextMenuItem_Click;
            toolstripItemHideAll.Click += this.contextMenuItem_Click;
            toolstripItemInvertSelection.Click += this.contextMenuItem_Click;

            int index = this.contextMenu.Items.Add(toolstripItemShowAll);
            index = this.contextMenu.Items.Add(toolstripItemHideAll);
            index = this.contextMenu.Items.Add(toolstripItemInvertSelection);
        }

        #region eventhandling

        /// <summary>
        /// Contexts the menu item click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void contextMenuItem_Click(object sender, EventArgs e)
        {
            // Ignores senders that are not menu items and items whose Tag is not a
            // ContextMenuElement, so the casts below cannot fail.
            if (!(sender is System.Windows.Forms.ToolStripMenuItem))
            {
                return;
            }

            System.Windows.Forms.ToolStripMenuItem item = (System.Windows.Forms.ToolStripMenuItem)sender;
            if (!(item.Tag is ContextMenuElement))
            {
                return;
            }

            // Each enum value maps to one bulk action on the position list; the default branch
            // does nothing.
            switch ((ContextMenuElement)item.Tag)
            {
                case ContextMenuElement.allesAnzeien:
                    this.selectAllListBoxItems(this.checkedListBoxControl_PositionVisibilitiy);
                    break;
                case ContextMenuElement.allesAusblenden:
                    this.unSelectAllListBoxItems(this.checkedListBoxControl_PositionVisibilitiy);
                    break;
                case ContextMenuElement.auswahlUmkehren:
                    this.invertSelectionListBoxItems(this.checkedListBoxControl_PositionVisibilitiy);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the barButtonItemSelectAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void barButtonItemSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The designer sets the three bar buttons to Visibility Never, so with that setup
            // these actions are reached through the context menu.
            this.selectAllListBoxItems(this.checkedListBoxControl_PositionVisibilitiy);
        }

        /// <summary>
        /// Handles the ItemClick event of the barButtonItemUnSelectAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void barButtonItemUnSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.unSelectAllListBoxItems(this.checkedListBoxControl_PositionVisibilitiy);
        }

        /// <summary>
        /// Handles the ItemClick event of the barButtonItemInvertSelection control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs" /> instance containing the event data.</param>
        private void barButtonItemInvertSelection_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.invertSelectionListBoxItems(this.checkedListBoxControl_PositionVisibilitiy);
        }
        #endregion


        /// <summary>
		/// Invertselections the listbox items.
		/// </summary>
		/// <param name="checkedListBox">The checked list box.</param>
		private void invertSelectionListBoxItems(CheckedListBoxControl checkedListBox)
        {
            // Only Checked and Unchecked are swapped, and Indeterminate stays. Example: Checked,
            // Unchecked, Indeterminate becomes Unchecked, Checked, Indeterminate.
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem clbItem in checkedListBox.Items)
            {
                if (clbItem.CheckState == CheckState.Checked)
                {
                    clbItem.CheckState = CheckState.Unchecked;
                }
                else if (clbItem.CheckState == CheckState.Unchecked)
                {
                    clbItem.CheckState = CheckState.Checked;
                }
            }
        }

        /// <summary>
        /// Unselects all listbox items.
        /// </summary>
        /// <param name="checkedListBox">The checked list box.</param>
        private void unSelectAllListBoxItems(CheckedListBoxControl checkedListBox)
        {
            // Indeterminate items are skipped, so this only clears items that had a definite
            // state.
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem clbItem in checkedListBox.Items)
            {
                if (clbItem.CheckState != CheckState.Indeterminate)
                {
                    clbItem.CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Selects all listbox items.
        /// </summary>
        /// <param name="checkedListBox">The checked list box.</param>
        private void selectAllListBoxItems(CheckedListBoxControl checkedListBox)
        {
            // Same rule as unSelectAllListBoxItems: Indeterminate items keep their state.
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem clbItem in checkedListBox.Items)
            {
                if (clbItem.CheckState != CheckState.Indeterminate)
                {
                    clbItem.CheckState = CheckState.Checked;
                }
            }
        }
        #region context menu    
        /// <summary>
        /// Tag values that identify the three context menu entries.
        /// </summary>
        private enum ContextMenuElement { allesAnzeien, allesAusblenden, auswahlUmkehren };
        /// <summary>
        /// Created with the control and filled once by initializeContextMenu, which setData calls.
        /// </summary>
        private ContextMenuStrip contextMenu = new ContextMenuStrip();
        #endregion

        #endregion

        #region positions

        /// <summary>
        /// These values are added to the sort combo in declaration order, so Items[0] is OZ, the
        /// default.
        /// </summary>
        public enum SortValue
        {
            /// <summary>
            /// The oz
            /// </summary>
            OZ,
            /// <summary>
            /// The name
            /// </summary>
            Name
        }

        /// <summary>
        /// List entry for one position. OrginalGMObject is the first object the position was found
        /// in, and ConnectedGmBaseObjects holds that object plus every later object that has a
        /// position with the same internal reference ID.
        /// </summary>
        private class displayPositionCheckList
        {
            private gmObjectBase orginalGMObject = null;
            private CommonDataPosition position = new CommonDataPosition();
            private List<gmObjectBase> connectedGmBaseObjects = new List<gmObjectBase>();
            /// <summary>
            /// Mirrors the list item's check state through the ItemCheck handler, so a re-sort can
            /// restore the checks after it clears the list.
            /// </summary>
            private CheckState visibility = CheckState.Unchecked;
            /// <summary>
            /// Initializes a new instance of the <see cref="displayPositionCheckList"/> class.
            /// </summary>
            public displayPositionCheckList()
            {
            }

            /// <summary>
            /// Gets or sets the orginal gm object.
            /// </summary>
            /// <value>
            /// The orginal gm object.
            /// </value>
            public gmObjectBase OrginalGMObject
            {
                get
                {
                    return this.orginalGMObject;
                }

                set
                {
                    this.orginalGMObject = value;
                }
            }

            /// <summary>
            /// Gets or sets the position.
            /// </summary>
            /// <value>
            /// The position.
            /// </value>
            public CommonDataPosition Position
            {
                get
                {
                    return this.position;
                }

                set
                {
                    this.position = value;
                }
            }

            /// <summary>
            /// Gets or sets the connected gm base objects.
            /// </summary>
            /// <value>
            /// The connected gm base objects.
            /// </value>
            public List<gmObjectBase> ConnectedGmBaseObjects
            {
                get
                {
                    return this.connectedGmBaseObjects;
                }

                set
                {
                    this.connectedGmBaseObjects = value;
                }
            }

            /// <summary>
            /// Gets or sets the visibility.
            /// </summary>
            /// <value>
            /// The visibility.
            /// </value>
            public CheckState Visibility
            {
                get
                {
                    return this.visibility;
                }

                set
                {
                    this.visibility = value;
                }
            }

            /// <summary>
            /// Returns a <see cref="System.String" /> that represents this instance.
            /// </summary>
            /// <returns>
            /// A <see cref="System.String" /> that represents this instance.
            /// </returns>
            public override string ToString()
            {
                // The list shows this text for each item.
                return this.position.GetDisplayName();
            }
        }

        /// <summary>
        /// Orders list entries either by position number (OZ) or by position text (Name).
        /// </summary>
        private class PositionComparer : System.Collections.Generic.IComparer<displayPositionCheckList>
        {
            private SortValue sortvalue;

            /// <summary>
            /// Initializes a new instance of the <see cref="PositionComparer"/> class.
            /// </summary>
            /// <param name="sort">The sort.</param>
            public PositionComparer(SortValue sort)
            {
                this.sortvalue = sort;
            }

            /// <summary>
            /// Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other.
            /// </summary>
            /// <param name="x">The first object to compare.</param>
            /// <param name="y">The second object to compare.</param>
            /// <returns>
            /// Value Condition Less than zero <paramref name="x" /> is less than <paramref name="y" />. Zero <paramref name="x" /> equals <paramref name="y" />. Greater than zero <paramref name="x" /> is greater than <paramref name="y" />.
            /// </returns>
            public int Compare(displayPositionCheckList x, displayPositionCheckList y)
            {
                displayPositionCheckList first = x;
                displayPositionCheckList second = y;
                // For OZ the result comes from GetPosNr alone. For Name it is replaced by the
                // GetPosText comparison, so neither mode has a second key, and List.Sort is not
                // stable, so equal keys may come out in any order.
                int sortValue = first.Position.GetPosNr().CompareTo(second.Position.GetPosNr());

                if (this.sortvalue == SortValue.Name)
                {
                    sortValue = first.Position.GetPosText().CompareTo(second.Position.GetPosText());
                }
                return sortValue;
            }
        }
        #endregion
        #region data
        #region baseData

        /// <summary>
        /// Sets the data.
        /// </summary>
        private void setData()
        {
            // The menu is built here, and setData runs only from the constructor, so the three
            // entries are added once.
            this.initializeContextMenu();
            this.checkedListBoxControl_PositionVisibilitiy.ContextMenuStrip = this.contextMenu;

            // Starts from an empty list so that the duplicate check below only sees entries added
            // in this pass.
            this.checkedListBoxControl_PositionVisibilitiy.Items.Clear();

            // Every object is scanned; a position that appears in several objects ends up as a
            // single list entry.
            List<gmObjectBase> objectList = gmModuleInterface._Instance.GetCompleteObjectList(true);

            List<CommonDataPosition> posList = new List<CommonDataPosition>();
            List<CommonDataPosition> posListVisible = new List<CommonDataPosition>();


            // z caches the object count before the loop starts.
            for (int z = objectList.Count, i = 0; i < z; i++)
            {
                posList?.Clear();
                posListVisible?.Clear();

                // The null-conditional calls give null if the interface or the work object is
                // missing. An object where either list is null is skipped entirely.
                posList = gmModuleInterface._Instance?.GetWorkObject(objectList[i])?.GetPositionListComplete();
                posListVisible = gmModuleInterface._Instance?.GetWorkObject(objectList[i])?.GetPositionListVisible();

                if (posList != null && posListVisible != null)
                {
                    foreach (CommonDataPosition pos in posList)
                    {
                        DevExpress.XtraEditors.Controls.CheckedListBoxItem existPos = null;
                        try
                        {
                            // Finds an existing entry with the same internal reference ID. If any
                            // item's Value is not a displayPositionCheckList, the cast throws, the
                            // exception is caught, existPos stays null and the position is added
                            // as a new entry.
                            existPos = this.checkedListBoxControl_PositionVisibilitiy.Items.FirstOrDefault(x => ((displayPositionCheckList)x.Value).Position.GetInternalReferenceID() == pos.GetInternalReferenceID());

                        }
                        catch (InvalidCastException)
                        { }
                        // A new ID gets a new entry. An ID already listed only gains this object
                        // in ConnectedGmBaseObjects, and its check state stays as the first object
                        // set it. Example: ID 7 in object A (visible) and object B (hidden) gives
                        // one Checked entry with connected objects [A, B].
                        if (existPos == null)
                        {
                            displayPositionCheckList displayPos = new displayPositionCheckList();
                            displayPos.OrginalGMObject = objectList[i];
                            displayPos.Position = pos;
                            displayPos.ConnectedGmBaseObjects.Add(objectList[i]);
                            CheckState state = CheckState.Unchecked;
                            // The initial check comes only from the first object's visible list;
                            // Contains relies on CommonDataPosition equality.
                            if (posListVisible.Contains(pos))
                            {
                                state = CheckState.Checked;
                            }
                            displayPos.Visibility = state;
                            // The item is added with the state just stored in Visibility, so the
                            // entry and the list agree from the start.
                            int index = this.checkedListBoxControl_PositionVisibilitiy.Items.Add(displayPos, displayPos.Visibility);
                        }
                        else
                        {
                            ((displayPositionCheckList)existPos.Value).ConnectedGmBaseObjects.Add(objectList[i]);
                        }
                    }
                }
            }
            // Fills the combo with the SortValue values; setData runs once, so they are added
            // once.
            this.repositoryItemComboBoxSort.Items.AddRange(Enum.GetValues(typeof(SortValue)));
            // Selects the first value, OZ, as the initial sort choice.
            this.barEditItemSort.EditValue = this.repositoryItemComboBoxSort.Items[0];
        }
        #endregion
        #endregion

        /// <summary>
        /// Loads the icons again when the control is first shown.
        /// </summary>
        private void xctrlEasyGMChangePositionVisibility_Load(object sender, EventArgs e)
        {
            this.setIcons();
        }

        /// <summary>
        /// Writes every item's check state to all matching position nodes of every connected
        /// object, then refreshes the module and closes the panel.
        /// </summary>
        private void but_Okay_Click(object sender, EventArgs e)
        {
            // The wait cursor is set back to Default once the refresh calls finish.
            Cursor.Current = Cursors.WaitCursor;
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem sitem in this.checkedListBoxControl_PositionVisibilitiy.Items)
            {
                foreach (gmObjectBase obj in ((displayPositionCheckList)sitem.Value).ConnectedGmBaseObjects)
                {
                    // Searches the full subtree of each connected object's work object for
                    // position nodes.
                    foreach (CommonDataObjectNode cnode in gmModuleInterface._Instance.GetWorkObject(obj).gmNode.GetAllSubNodesByObjectType(typeof(CommonDataPosition)))
                    {
                        // A node matches either by reference to the stored position or by equal
                        // internal reference ID. The second test catches copies of the position
                        // held by the other connected objects.
                        if ((CommonDataPosition)cnode.InternalObject == ((displayPositionCheckList)sitem.Value).Position ||
                            (cnode.InternalObject as CommonDataPosition).GetInternalReferenceID() == ((displayPositionCheckList)sitem.Value).Position.GetInternalReferenceID())
                        {
                            // Only Checked counts as visible; Unchecked and Indeterminate both set
                            // IsVisible to false.
                            cnode.IsVisible = sitem.CheckState == CheckState.Checked;
                            // Tree nodes linked to this data node get the same checked state, so
                            // the tree views agree with the new visibility.
                            List<object> nodList = cnode.ConnectedTreeNodeList;
                            for (int i = 0; i < nodList.Count; i++)
                            {
                                // Entries that are not TreeListNode give null from the as cast;
                                // the resulting NullReferenceException is caught, so those entries
                                // are skipped.
                                try
                                {
                                    (nodList[i] as DevExpress.XtraTreeList.Nodes.TreeListNode).Checked = (sitem.CheckState == CheckState.Checked);
                                }
                                catch (NullReferenceException)
                                { }
                            }
                        }
                    }
                    // Runs once per connected object per list item, so an object shared by several
                    // positions is rebuilt once for each of them.
                    obj.RebuildAndRedraw(false);
                }
            }
            // The three global refreshes run once, after all objects are updated.
            gmModuleInterface._Instance.RefreshCompleteNodes();
            gmModuleInterface._Instance.RefreshBufferedNodes();
            gmModuleInterface._Instance.RefreshCompleteGraphic();
            Cursor.Current = Cursors.Default;

            // Closing the right dock panel ends the dialog after the changes are applied.
            projectManagermentUI._Instance.ClearRightDockpanel();
        }

        private void but_Abbort_Click(object sender, EventArgs e)
        {
            // Closes without touching any nodes; check changes live only in the list entries and
            // are discarded.
            projectManagermentUI._Instance.ClearRightDockpanel();
        }

        private void checkedListBoxControl_PositionVisibilitiy_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // Copies the new state into the entry, which is what lets
            // barEditItemSort_EditValueChanged restore the checks after it rebuilds the list.
            if (checkedListBoxControl_PositionVisibilitiy.Items[e.Index].Value is displayPositionCheckList)
            {
                ((displayPositionCheckList)checkedListBoxControl_PositionVisibilitiy.Items[e.Index].Value).Visibility = e.State;
            }
        }

        private void barEditItemSort_EditValueChanged(object sender, EventArgs e)
        {
            // Collects the entries, sorts them, clears the list and re-adds them with their stored
            // Visibility; only items whose Value is a displayPositionCheckList are kept.
            List<displayPositionCheckList> displayList = new List<displayPositionCheckList>();
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem clbItem in this.checkedListBoxControl_PositionVisibilitiy.Items)
            {
                if (clbItem.Value is displayPositionCheckList)
                {
                    displayList.Add((displayPositionCheckList)clbItem.Value);
                }
            }

            // The cast works because the combo holds only SortValue values, which setData added.
            PositionComparer pointcomp = new PositionComparer((SortValue)this.barEditItemSort.EditValue);
            displayList.Sort(pointcomp);

            // Clearing drops the items' own check states, so the re-added items take their state
            // from Visibility.
            this.checkedListBoxControl_PositionVisibilitiy.Items.Clear();
            foreach (displayPositionCheckList item in displayList)
            {
                int index = this.checkedListBoxControl_PositionVisibilitiy.Items.Add(item, item.Visibility);
            }
        }

        #region designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds barManager1; base.Dispose handles the
            // child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the list above the Okay and Abort buttons, whose captions are empty because
        /// setIcons gives them images only. It also places the bar with the three hidden
        /// bulk-action buttons and the sort combo in a 44-pixel top dock, and wires every event
        /// handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.but_Abort = new DevExpress.XtraEditors.SimpleButton();
            this.but_Okay = new DevExpress.XtraEditors.SimpleButton();
            this.checkedListBoxControl_PositionVisibilitiy = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_PositionVisibility = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lci_butOkay = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_butAbbort = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonItemSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUnSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInvertSelection = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemSort = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxSort = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_PositionVisibilitiy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PositionVisibility)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butOkay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butAbbort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxSort)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.but_Abort);
            this.layoutControl1.Controls.Add(this.but_Okay);
            this.layoutControl1.Controls.Add(this.checkedListBoxControl_PositionVisibilitiy);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 44);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(628, 235, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(344, 420);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_Abort
            // 
            this.but_Abort.Location = new System.Drawing.Point(174, 386);
            this.but_Abort.Name = "but_Abort";
            this.but_Abort.Size = new System.Drawing.Size(158, 22);
            this.but_Abort.StyleController = this.layoutControl1;
            this.but_Abort.TabIndex = 6;
            this.but_Abort.Text = "";
            this.but_Abort.Click += new System.EventHandler(this.but_Abbort_Click);
            // 
            // but_Okay
            // 
            this.but_Okay.Location = new System.Drawing.Point(12, 386);
            this.but_Okay.Name = "but_Okay";
            this.but_Okay.Size = new System.Drawing.Size(158, 22);
            this.but_Okay.StyleController = this.layoutControl1;
            this.but_Okay.TabIndex = 5;
            this.but_Okay.Text = "";
            this.but_Okay.Click += new System.EventHandler(this.but_Okay_Click);
            // 
            // checkedListBoxControl_PositionVisibilitiy
            // 
            this.checkedListBoxControl_PositionVisibilitiy.Appearance.Options.UseTextOptions = true;
            this.checkedListBoxControl_PositionVisibilitiy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.checkedListBoxControl_PositionVisibilitiy.CheckOnClick = true;
            this.checkedListBoxControl_PositionVisibilitiy.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxControl_PositionVisibilitiy.HorizontalScrollbar = true;
            this.checkedListBoxControl_PositionVisibilitiy.Location = new System.Drawing.Point(12, 12);
            this.checkedListBoxControl_PositionVisibilitiy.Name = "checkedListBoxControl_PositionVisibilitiy";
            this.checkedListBoxControl_PositionVisibilitiy.Size = new System.Drawing.Size(320, 360);
            this.checkedListBoxControl_PositionVisibilitiy.StyleController = this.layoutControl1;
            this.checkedListBoxControl_PositionVisibilitiy.TabIndex = 4;
            this.checkedListBoxControl_PositionVisibilitiy.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControl_PositionVisibilitiy_ItemCheck);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_PositionVisibility,
            this.emptySpaceItem1,
            this.lci_butOkay,
            this.lci_butAbbort});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(344, 420);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lci_PositionVisibility
            // 
            this.lci_PositionVisibility.Control = this.checkedListBoxControl_PositionVisibilitiy;
            this.lci_PositionVisibility.Location = new System.Drawing.Point(0, 0);
            this.lci_PositionVisibility.Name = "lci_PositionVisibility";
            this.lci_PositionVisibility.Size = new System.Drawing.Size(324, 364);
            this.lci_PositionVisibility.TextSize = new System.Drawing.Size(0, 0);
            this.lci_PositionVisibility.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 364);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(324, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lci_butOkay
            // 
            this.lci_butOkay.Control = this.but_Okay;
            this.lci_butOkay.Location = new System.Drawing.Point(0, 374);
            this.lci_butOkay.Name = "lci_butOkay";
            this.lci_butOkay.Size = new System.Drawing.Size(162, 26);
            this.lci_butOkay.TextSize = new System.Drawing.Size(0, 0);
            this.lci_butOkay.TextVisible = false;
            // 
            // lci_butAbbort
            // 
            this.lci_butAbbort.Control = this.but_Abort;
            this.lci_butAbbort.Location = new System.Drawing.Point(162, 374);
            this.lci_butAbbort.Name = "lci_butAbbort";
            this.lci_butAbbort.Size = new System.Drawing.Size(162, 26);
            this.lci_butAbbort.TextSize = new System.Drawing.Size(0, 0);
            this.lci_butAbbort.TextVisible = false;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemSelectAll,
            this.barButtonItemUnSelectAll,
            this.barButtonItemInvertSelection,
            this.barEditItemSort});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 4;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBoxSort});
            // 
            // bar2
            // 
            this.bar2.BarName = "";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.FloatLocation = new System.Drawing.Point(304, 349);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUnSelectAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemInvertSelection),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemSort)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "";
            // 
            // barButtonItemSelectAll
            // 
            this.barButtonItemSelectAll.Caption = "";
            this.barButtonItemSelectAll.Id = 0;
            this.barButtonItemSelectAll.Name = "barButtonItemSelectAll";
            this.barButtonItemSelectAll.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectAll_ItemClick);
            // 
            // barButtonItemUnSelectAll
            // 
            this.barButtonItemUnSelectAll.Caption = "";
            this.barButtonItemUnSelectAll.Id = 1;
            this.barButtonItemUnSelectAll.Name = "barButtonItemUnSelectAll";
            this.barButtonItemUnSelectAll.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemUnSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUnSelectAll_ItemClick);
            // 
            // barButtonItemInvertSelection
            // 
            this.barButtonItemInvertSelection.Caption = "";
            this.barButtonItemInvertSelection.Id = 2;
            this.barButtonItemInvertSelection.Name = "barButtonItemInvertSelection";
            this.barButtonItemInvertSelection.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemInvertSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInvertSelection_ItemClick);
            // 
            // barEditItemSort
            // 
            this.barEditItemSort.Caption = "";
            this.barEditItemSort.Edit = this.repositoryItemComboBoxSort;
            this.barEditItemSort.EditWidth = 75;
            this.barEditItemSort.Id = 3;
            this.barEditItemSort.Name = "barEditItemSort";
            this.barEditItemSort.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.barEditItemSort.EditValueChanged += new System.EventHandler(this.barEditItemSort_EditValueChanged);
            // 
            // repositoryItemComboBoxSort
            // 
            this.repositoryItemComboBoxSort.AutoHeight = false;
            this.repositoryItemComboBoxSort.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxSort.Name = "repositoryItemComboBoxSort";
            this.repositoryItemComboBoxSort.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(344, 44);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 464);
            this.barDockControlBottom.Size = new System.Drawing.Size(344, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 44);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 420);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(344, 44);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 420);
            // 
            // xctrlEasyGMChangePositionVisibility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xctrlEasyGMChangePositionVisibility";
            this.Size = new System.Drawing.Size(344, 464);
            this.Load += new System.EventHandler(this.xctrlEasyGMChangePositionVisibility_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_PositionVisibilitiy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PositionVisibility)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butOkay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butAbbort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxSort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
