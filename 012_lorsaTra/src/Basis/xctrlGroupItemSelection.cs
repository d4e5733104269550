/*
 * A user control that puts an item grid under a toolbar of add and remove buttons and a group
 * combo box, and turns button clicks and grid drops into item events for the host. It does not
 * change any items itself: it only raises OnItemAdding, OnItemRemoving or their polygon variants
 * with the chosen items. The flags _isGroup, _allowItemAdding and _allowItemRemoving decide which
 * buttons show and whether rows can be dragged. The flags only take effect when the Load handler
 * or ApplySettings runs. Several events are passed straight through to the inner grid, and data
 * and group lists are handed in through the public load methods.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using talneRa;
using garvotor_Imagemanagement;

#endregion

namespace lorsaTra.Basis
{
    public class xctrlGroupItemSelection : XtraUserControl
    {
        #region Fields

        /// <summary>
        /// Read in InitializeControlView; all three flags start as true through InitializeFields.
        /// </summary>
        private bool _allowItemAdding;
        private bool _allowItemRemoving;
        /// <summary>
        /// Picks the control's side: when true, a drop onto the grid raises the adding events and
        /// the remove buttons and group combo box are offered; when false, a drop raises the
        /// removing events and the add buttons are offered.
        /// </summary>
        private bool _isGroup;

        #endregion
        /// <summary>
        /// InitializeComponent must run first, because InitializeIcons sets images on bar items
        /// that only exist after it.
        /// </summary>
        public xctrlGroupItemSelection()
        {
            InitializeComponent();
            InitializeFields();
            InitializeIcons();
        }

        #region Events

        [Category("Benutzerdefiniert")]
        public event xctrlItemGrid.ItemEventHandler OnItemAdding;

        [Category("Benutzerdefiniert")]
        public event xctrlItemGrid.ItemEventHandler OnItemRemoving;

        [Category("Benutzerdefiniert")]
        public event xctrlItemGrid.ItemEventHandler OnPolygonItemAdding;

        [Category("Benutzerdefiniert")]
        public event xctrlItemGrid.ItemEventHandler OnPolygonItemRemoving;

        [Category("Benutzerdefiniert")]
        public event EventHandler SelectedGroupChanged;

        #endregion

        #region Properties

        /// <summary>
        /// The setter only stores the value; button visibility and drag behaviour stay as they are
        /// until ApplySettings runs or the control loads.
        /// </summary>
        [Category("Benutzerdefiniert")]
        public bool AllowItemAdding
        {
            get
            {
                return _allowItemAdding;
            }
            set
            {
                _allowItemAdding = value;
            }
        }

        [Category("Benutzerdefiniert")]
        public bool AllowItemRemoving
        {
            get
            {
                return _allowItemRemoving;
            }
            set
            {
                _allowItemRemoving = value;
            }
        }

        /// <summary>
        /// Like the other flags, changing this after load has no visible effect until ApplySettings
        /// is called.
        /// </summary>
        [Category("Benutzerdefiniert")]
        public bool IsGroup
        {
            get
            {
                return _isGroup;
            }
            set
            {
                _isGroup = value;
            }
        }



        /// <summary>
        /// The accessors attach the handler directly to the inner grid, so the sender the
        /// subscriber receives is whatever the grid passes, not this control.
        /// </summary>
        [Category("Benutzerdefiniert")]
        public event EventHandler DataSourceLoaded
        {
            add { xctrlItemGrid1.DataSourceLoaded += value; }
            remove { xctrlItemGrid1.DataSourceLoaded -= value; }
        }

        [Category("Benutzerdefiniert")]
        public event xctrlItemGrid.CheckDragOverEventHandler CheckOnDragOver
        {
            add { xctrlItemGrid1.CheckOnDragOver += value; }
            remove { xctrlItemGrid1.CheckOnDragOver -= value; }
        }

        #endregion
        /// <summary>
        /// Forwarded to the inner grid the same way as DataSourceLoaded, so the handler lives on
        /// the grid's event list.
        /// </summary>
        [Category("Benutzerdefiniert")]
        public event xctrlItemGrid.SelectionEventHandler ItemSelectionChanged
        {
            add
            {
                xctrlItemGrid1.ItemSelectionChanged += value;
            }

            remove
            {
                xctrlItemGrid1.ItemSelectionChanged -= value;
            }
        }

        [Category("Benutzerdefiniert")]
        public event xctrlItemGrid.SelectionEventHandler GridOnMouseFocus
        {
            add
            {
                xctrlItemGrid1.GridOnMouseFocus += value;
            }

            remove
            {
                xctrlItemGrid1.GridOnMouseFocus -= value;
            }
        }

        [Category("Benutzerdefiniert")]
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText
        {
            add
            {
                xctrlItemGrid1.CustomColumnDisplayText += value;
            }

            remove
            {
                xctrlItemGrid1.CustomColumnDisplayText -= value;
            }
        }

        private void InitializeFields()
        {
            _allowItemAdding = true;
            _allowItemRemoving = true;
            _isGroup = true;
        }

        /// <summary>
        /// Images are fetched by name from the shared Management instance at 24 by 24 pixels.
        /// </summary>
        private void InitializeIcons()
        {
            barButtonItemToGroup.ImageOptions.Image = Management._Instance.GetImage("arrow_left_cyan_24", true, 24, 24);
            barButtonItemOutOfGroup.ImageOptions.Image = Management._Instance.GetImage("arrow_right_cyan_24", true, 24, 24);
            barButtonItemPolygonToGroup.ImageOptions.Image = Management._Instance.GetImage("arrow_left_longcyan_24", true, 24, 24);
            barButtonItemPolygonOutOfGroup.ImageOptions.Image = Management._Instance.GetImage("arrow_right_blue_24", true, 24, 24);
        }

        /// <summary>
        /// Only refreshes button visibility; AllowItemDrag keeps its designer value of true until
        /// ApplySettings calls InitializeDragAndDropBehavior.
        /// </summary>
        private void xctrlGroupItemSelection_Load(object sender, EventArgs e)
        {
            InitializeControlView();
        }

        public void LoadDataSource(object itemSource)
        {
            xctrlItemGrid1.LoadDataSource(itemSource);
        }

        public void RefreshDataSource(object itemSource)
        {
            xctrlItemGrid1.RefreshDataSource(itemSource);
        }

        /// <summary>
        /// Replaces the whole combo list between BeginInit and EndInit and then sets the shown
        /// group; a null groups sequence makes ToArray throw ArgumentNullException.
        /// </summary>
        public void LoadGroupSelection(IEnumerable<object> groups, object selectedGroup)
        {
            repositoryItemComboBoxChangeGroup.BeginInit();
            repositoryItemComboBoxChangeGroup.Items.Clear();
            repositoryItemComboBoxChangeGroup.Items.AddRange(groups.ToArray());
            repositoryItemComboBoxChangeGroup.EndInit();
            barEditItemChangeGroup.EditValue = selectedGroup;
        }

        /// <summary>
        /// Call this after changing IsGroup, AllowItemAdding or AllowItemRemoving so that both the
        /// toolbar and the drag setting follow the new values.
        /// </summary>
        public void ApplySettings()
        {
            InitializeControlView();
            InitializeDragAndDropBehavior();
        }

        /// <summary>
        /// The bar height is read before any visibility change; if the bar has no bar control yet,
        /// the current MinHeight is used, so it is left unchanged. When IsGroup is true and
        /// AllowItemRemoving is false, no button counts as shown, so MinHeight is set back to the
        /// measured height. When IsGroup is false and AllowItemAdding is true, both add buttons
        /// show and the height is left alone.
        /// </summary>
        private void InitializeControlView()
        {
            var customBarControl = bar2.GetBarControl();
            var height = customBarControl == null ? bar2.OptionsBar.MinHeight : customBarControl.Size.Height; //get barsize before change Barbutton visibility

            barButtonItemToGroup.SetVisibility(!_isGroup && AllowItemAdding);
            barButtonItemOutOfGroup.SetVisibility(_isGroup && AllowItemRemoving);
            barButtonItemPolygonToGroup.SetVisibility(!_isGroup && AllowItemAdding);
            barButtonItemPolygonOutOfGroup.SetVisibility(_isGroup && AllowItemRemoving);
            barEditItemChangeGroup.SetVisibility(_isGroup);

            // A button counts as shown here only when its visibility is exactly Always.
            if (barButtonItemToGroup.Visibility == BarItemVisibility.Always // no restore Bar-Height if Barbutton is visible
                || barButtonItemOutOfGroup.Visibility == BarItemVisibility.Always
                || barButtonItemPolygonToGroup.Visibility == BarItemVisibility.Always
                || barButtonItemPolygonOutOfGroup.Visibility == BarItemVisibility.Always)
            {
                return;
            }

            bar2.OptionsBar.MinHeight = height; //restore Bar-Height
        }

        /// <summary>
        /// Example: with IsGroup true and AllowItemRemoving false this gives false, so rows cannot
        /// be dragged out of the group. With IsGroup false it is always true. AllowItemAdding is
        /// not considered, and AllowItemDrop keeps its designer value.
        /// </summary>
        private void InitializeDragAndDropBehavior()
        {
            xctrlItemGrid1.AllowItemDrag = !_isGroup || AllowItemRemoving;
        }

        /// <summary>
        /// Returns the toolbar's own button instance, so changes the host makes to it show directly
        /// in this control.
        /// </summary>
        public BarButtonItem GetAddButton()
        {
            return barButtonItemToGroup;
        }

        public BarButtonItem GetRemoveButton()
        {
            return barButtonItemOutOfGroup;
        }

        public BarButtonItem GetAddPolygonButton()
        {
            return barButtonItemPolygonToGroup;
        }

        public BarButtonItem GetRemovePolygonButton()
        {
            return barButtonItemPolygonOutOfGroup;
        }

        /// <summary>
        /// The plain buttons act on the grid's selected rows, while the polygon buttons below act
        /// on the grid's filtered rows.
        /// </summary>
        private void barButtonItemToGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveItems(xctrlItemGrid1.GetSelectedItems(), true);
        }

        private void barButtonItemOutOfGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveItems(xctrlItemGrid1.GetSelectedItems(), false);
        }

        private void barButtonItemPolygonToGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveItems(xctrlItemGrid1.GetFilteredItems(), true, true);
        }

        private void barButtonItemPolygonOutOfGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            MoveItems(xctrlItemGrid1.GetFilteredItems(), false, true);
        }

        /// <summary>
        /// The original sender and arguments are passed on unchanged to SelectedGroupChanged
        /// subscribers.
        /// </summary>
        private void barEditItemChangeGroup_EditValueChanged(object sender, EventArgs e)
        {
            SelectedGroupChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Uses _isGroup as the direction: a drop onto the group side raises the adding events, and
        /// a drop onto the other side raises the removing events.
        /// </summary>
        private void xctrlItemGrid1_OnItemDrop(object sender, xctrlItemGrid.ItemEventArgs e)
        {
            MoveItems(e.Items, _isGroup);
        }

        /// <summary>
        /// byPolygon only chooses which event pair is raised; with no subscriber the
        /// null-conditional call does nothing and the items stay where they were.
        /// </summary>
        private void MoveItems(IEnumerable<object> items, bool moveIn, bool byPolygon = false)
        {
            if (moveIn)
                AddItems(items, byPolygon);
            else
                RemoveItems(items,byPolygon);
        }

        private void AddItems(IEnumerable<object> items, bool byPolygon = false)
        {
            if (byPolygon)
                OnPolygonItemAdding?.Invoke(this, new xctrlItemGrid.ItemEventArgs(items));
            else
                OnItemAdding?.Invoke(this, new xctrlItemGrid.ItemEventArgs(items));
        }

        private void RemoveItems(IEnumerable<object> items, bool byPolygon = false)
        {
            if (byPolygon)
                OnPolygonItemRemoving?.Invoke(this, new xctrlItemGrid.ItemEventArgs(items));
            else
                OnItemRemoving?.Invoke(this, new xctrlItemGrid.ItemEventArgs(items));
        }

        public GridView GetGridView()
        {
            return xctrlItemGrid1.GetGridView();
        }

        /// <summary>
        /// Passes the list to the inner grid together with a fixed false argument.
        /// </summary>
        public void SelectItems(List<object> itemList)
        {
            xctrlItemGrid1.SelectItems(itemList, false);
        }

        #region
        /// <summary>
        /// The components container also holds barManager1, which was created with it, so disposing
        /// it releases the toolbar.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. It wires the grid drop, the button click, the combo box change and
        /// the Load handlers that drive the methods above, and gives the bar items ids 0 to 4.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            xctrlItemGrid1 = new talneRa.xctrlItemGrid();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar2 = new DevExpress.XtraBars.Bar();
            barButtonItemToGroup = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemOutOfGroup = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemPolygonToGroup = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemPolygonOutOfGroup = new DevExpress.XtraBars.BarButtonItem();
            barEditItemChangeGroup = new DevExpress.XtraBars.BarEditItem();
            repositoryItemComboBoxChangeGroup = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxChangeGroup).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(xctrlItemGrid1);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 65);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(600, 285);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // xctrlItemGrid1
            // 
            xctrlItemGrid1.AllowDragDropBehaviorOnDetailViews = true;
            xctrlItemGrid1.AllowItemDrag = true;
            xctrlItemGrid1.AllowItemDrop = true;
            xctrlItemGrid1.Location = new System.Drawing.Point(12, 12);
            xctrlItemGrid1.MultiSelect = true;
            xctrlItemGrid1.Name = "xctrlItemGrid1";
            xctrlItemGrid1.ShowDetailViews = false;
            xctrlItemGrid1.Size = new System.Drawing.Size(576, 261);
            xctrlItemGrid1.TabIndex = 5;
            xctrlItemGrid1.OnItemDrop += xctrlItemGrid1_OnItemDrop;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(600, 285);
            Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = xctrlItemGrid1;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(580, 265);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // barManager1
            // 
            barManager1.AllowCustomization = false;
            barManager1.AllowQuickCustomization = false;
            barManager1.AllowShowToolbarsPopup = false;
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barButtonItemToGroup, barButtonItemOutOfGroup, barButtonItemPolygonToGroup, barButtonItemPolygonOutOfGroup, barEditItemChangeGroup });
            barManager1.MainMenu = bar2;
            barManager1.MaxItemId = 6;
            barManager1.OptionsLayout.AllowAddNewItems = false;
            barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemComboBoxChangeGroup });
            // 
            // bar2
            // 
            bar2.BarName = "MainMenu";
            bar2.DockCol = 0;
            bar2.DockRow = 0;
            bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItemToGroup), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemOutOfGroup), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemPolygonToGroup), new DevExpress.XtraBars.LinkPersistInfo(barButtonItemPolygonOutOfGroup), new DevExpress.XtraBars.LinkPersistInfo(barEditItemChangeGroup, true) });
            bar2.OptionsBar.AllowQuickCustomization = false;
            bar2.OptionsBar.DisableCustomization = true;
            bar2.OptionsBar.DrawDragBorder = false;
            bar2.OptionsBar.MultiLine = true;
            bar2.OptionsBar.UseWholeRow = true;
            bar2.Text = "MainMenu";
            // 
            // barButtonItemToGroup
            // 
            barButtonItemToGroup.Caption = "Hinzufügen";
            barButtonItemToGroup.Id = 0;
            barButtonItemToGroup.Name = "barButtonItemToGroup";
            barButtonItemToGroup.ItemClick += barButtonItemToGroup_ItemClick;
            // 
            // barButtonItemOutOfGroup
            // 
            barButtonItemOutOfGroup.Caption = "Entfernen";
            barButtonItemOutOfGroup.Id = 1;
            barButtonItemOutOfGroup.Name = "barButtonItemOutOfGroup";
            barButtonItemOutOfGroup.ItemClick += barButtonItemOutOfGroup_ItemClick;
            // 
            // barButtonItemPolygonToGroup
            // 
            barButtonItemPolygonToGroup.Caption = "Polygon hinzufügen";
            barButtonItemPolygonToGroup.Id = 2;
            barButtonItemPolygonToGroup.Name = "barButtonItemPolygonToGroup";
            barButtonItemPolygonToGroup.ItemClick += barButtonItemPolygonToGroup_ItemClick;
            // 
            // barButtonItemPolygonOutOfGroup
            // 
            barButtonItemPolygonOutOfGroup.Caption = "Polygon entfernen";
            barButtonItemPolygonOutOfGroup.Id = 3;
            barButtonItemPolygonOutOfGroup.Name = "barButtonItemPolygonOutOfGroup";
            barButtonItemPolygonOutOfGroup.ItemClick += barButtonItemPolygonOutOfGroup_ItemClick;
            // 
            // barEditItemChangeGroup
            // 
            barEditItemChangeGroup.Caption = "Gruppe";
            barEditItemChangeGroup.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
            barEditItemChangeGroup.Edit = repositoryItemComboBoxChangeGroup;
            barEditItemChangeGroup.EditWidth = 150;
            barEditItemChangeGroup.Id = 4;
            barEditItemChangeGroup.Name = "barEditItemChangeGroup";
            barEditItemChangeGroup.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            barEditItemChangeGroup.EditValueChanged += barEditItemChangeGroup_EditValueChanged;
            // 
            // repositoryItemComboBoxChangeGroup
            // 
            repositoryItemComboBoxChangeGroup.AutoHeight = false;
            repositoryItemComboBoxChangeGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemComboBoxChangeGroup.Name = "repositoryItemComboBoxChangeGroup";
            repositoryItemComboBoxChangeGroup.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new System.Drawing.Size(600, 65);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 350);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new System.Drawing.Size(600, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 65);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new System.Drawing.Size(0, 285);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(600, 65);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new System.Drawing.Size(0, 285);
            // 
            // xctrlGroupItemSelection
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "xctrlGroupItemSelection";
            Size = new System.Drawing.Size(600, 350);
            Load += xctrlGroupItemSelection_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemComboBoxChangeGroup).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        /// <summary>
        /// Owner container that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraBars.BarManager barManager1;
        /// <summary>
        /// Toolbar holding all five items; its MinHeight is the value InitializeControlView keeps.
        /// </summary>
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemToGroup;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOutOfGroup;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPolygonToGroup;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPolygonOutOfGroup;
        private DevExpress.XtraBars.BarEditItem barEditItemChangeGroup;
        /// <summary>
        /// Editor behind the group combo box; LoadGroupSelection fills its items, and text entry is
        /// turned off so only listed groups can be picked.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxChangeGroup;
        /// <summary>
        /// Inner grid that receives every data call, selection call and forwarded event of this
        /// control.
        /// </summary>
        private talneRa.xctrlItemGrid xctrlItemGrid1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        #endregion
    }
}
