/*
 * A DevExpress user control that shows two item grids side by side: items outside the current
 * group on the left and items inside it on the right. Derived classes supply the groups, the grid
 * data, the polygon tool and the actual move through virtual hooks, while this base wires every
 * event of both grids to shared handlers. On Load it resolves the current group, loads both grids,
 * then applies button settings, tooltips and one-time callbacks. A polygon move runs
 * MovePolygonItems, MoveItems, ConfirmSelection and then AddItemsToGroup or RemoveItemsFromGroup,
 * which call MoveItemsToGroup. A static list of live instances lets ShowForm refuse a second
 * window for the same group type.
 */
using DevExpress.Utils.DragDrop;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using solsaBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talneRa;
using static talneRa.xctrlItemGrid;

namespace lorsaTra.Basis
{
    public class xctrlGroupAssignmentBase : XtraUserControl
    {
        #region Variables

        /// <summary>
        /// Null until the group constructor sets it, and Load does nothing while it is null;
        /// LoadGroupSelection later swaps it for the matching instance returned by GetAllGroups.
        /// </summary>
        protected ICommonGroupData _currentGroup = null;
        /// <summary>
        /// Written by HighlightSelection and MoveItems and read by ConfirmSelection; always a
        /// read-only list, never null after InitializeFields.
        /// </summary>
        protected IReadOnlyList<object> _selectedItems;
        /// <summary>
        /// Items that pass the grid's filter but are not selected; ConfirmSelection empties it
        /// before asking.
        /// </summary>
        protected IReadOnlyList<object> _unselectedItems;
        /// <summary>
        /// SetSettings runs on load and on every group change, so this flag keeps the refresh and
        /// close callbacks from being registered more than once.
        /// </summary>
        protected bool _callbacksAlreadySet = false;
        /// <summary>
        /// Turned off during a polygon move so HighlightSelection ignores selection events the move
        /// raises.
        /// </summary>
        protected bool _graphicRefreshEnabled = true;

        private System.ComponentModel.IContainer components = null;
        protected DevExpress.XtraLayout.LayoutControl layoutControl1;
        protected DevExpress.XtraLayout.LayoutControlGroup Root;
        protected xctrlGroupItemSelection xctrlGroupItemSelection_NotInGroup;
        protected DevExpress.XtraLayout.LayoutControlItem lci_xctrlGroupItemSelection_NotInGroup;
        protected xctrlGroupItemSelection xctrlGroupItemSelection_InGroup;
        protected DevExpress.XtraLayout.LayoutControlGroup lcg_NotInGroup;
        protected DevExpress.XtraLayout.LayoutControlItem lci_xctrlGroupItemSelection_InGroup;
        protected DevExpress.XtraLayout.LayoutControlGroup lcg_InGroup;

        #endregion

        #region Constructors

        public xctrlGroupAssignmentBase()
        {
            // The instance joins the static list at once and stays there until HasInstance prunes
            // it after disposal.
            _activeInstances.Add(this);
            InitializeComponent();
            InitializeFields();
        }

        public xctrlGroupAssignmentBase(ICommonGroupData group) : this()
        {
            // this() runs first, so the group is assigned after InitializeFields has set the field
            // to null.
            _currentGroup = group;
        }

        #endregion

        #region Methods

        #region Additional Methods

        /// <summary>
        /// Shared by every instance and pruned lazily; nothing removes entries on Dispose.
        /// </summary>
        private static readonly List<xctrlGroupAssignmentBase> _activeInstances = new List<xctrlGroupAssignmentBase>();
        /// <summary>
        /// When true, ConfirmSelection asks a yes/no question before MoveItems proceeds. In this
        /// class only polygon moves reach MoveItems; plain add and remove events go straight to
        /// AddItemsToGroup or RemoveItemsFromGroup.
        /// </summary>
        [Category("Benutzerdefiniert")]
        public bool ShowPolygonSecurityQuery { get; set; }

        protected void InitializeFields()
        {
            _currentGroup = null;
            _selectedItems = new List<object>().AsReadOnly();
            _unselectedItems = new List<object>().AsReadOnly();
            _callbacksAlreadySet = false;
            _graphicRefreshEnabled = true;
        }

        /// <summary>
        /// If another live instance already edits the same group type, this control disposes itself
        /// and opens no form.
        /// </summary>
        protected void ShowForm()
        {
            if (HasInstance(_currentGroup))
            {
                Dispose();
                return;
            }

            garvotorForm form = new garvotorForm(GetModuleName() + " - Zuordnungen Gruppen" , true, true, true);

            form.AddIcon(lorsaTra.Properties.Resources.settings_32x32);
            form.AddControl(this);
            form.Show();
        }

        protected bool HasInstance(ICommonGroupData group)
        {
            _activeInstances.RemoveAll(i => i.IsDisposed);
            // Counts every live instance whose current group has the same runtime type, including
            // this one, so "> 1" means a second screen for that group type is already open.
            // Instances with a null _currentGroup are skipped, and InitializeFields clears that
            // field, so this depends on the caller having set a group.
            return _activeInstances.Where(i => i._currentGroup != null && i._currentGroup.GetType() == group.GetType()).Count() > 1;
        }

        #endregion Additional Methods

        #region Event Methods

        private void xctrlGroupAssignmentBase_Load(object sender, EventArgs e)
        {
            // Skipped in the designer and when the parameterless constructor was used without
            // setting a group.
            if (DesignMode || _currentGroup == null) return;

            // Must run first so the data sources and settings below use the group instance that
            // GetAllGroups returned.
            LoadGroupSelection();
            LoadDataSource();
            SetSettings();
        }

        /// <summary>
        /// Re-resolves the group by name, then refreshes both grids instead of reloading them.
        /// </summary>
        protected void DataRefreshed(object sender, EventArgs e)
        {
            LoadGroupSelection();
            RefreshDataSource();
        }

        /// <summary>
        /// Example: with groups "", "A" and "B", a none-group name of "" and a current name "C", no
        /// name matches, so "A" is chosen. If only the none group exists, the third step picks it.
        /// An empty list leaves _currentGroup null.
        /// </summary>
        protected void LoadGroupSelection()
        {
            IEnumerable<ICommonGroupData> groups = GetAllGroups();
            ICommonGroupData group;

            group = groups.FirstOrDefault(g => g.Name == _currentGroup.Name);
            group = group ?? groups.FirstOrDefault(g => g.Name != GetNoneGroupName());
            group = group ?? groups.FirstOrDefault(); 

            _currentGroup = group;

            xctrlGroupItemSelection_InGroup.LoadGroupSelection(groups, _currentGroup);
        }

        /// <summary>
        /// The base returns no groups; derived classes override this.
        /// </summary>
        protected virtual IEnumerable<ICommonGroupData> GetAllGroups()
        {
            return new List<ICommonGroupData>();
        }

        protected void LoadDataSource()
        {
            xctrlGroupItemSelection_NotInGroup.LoadDataSource(GetDataSource(false));
            xctrlGroupItemSelection_InGroup.LoadDataSource(GetDataSource(true));
        }

        /// <summary>
        /// Called with false for the left grid and true for the right grid; the base returns null.
        /// </summary>
        protected virtual object GetDataSource(bool inGroup)
        {
            return null;
        }

        /// <summary>
        /// Hooked to DataSourceLoaded of both grids.
        /// </summary>
        protected virtual void InitializeGrid(object sender, EventArgs e)
        {
        }

        protected void SetSettings()
        {
            SetControlSettings(xctrlGroupItemSelection_NotInGroup);
            SetControlSettings(xctrlGroupItemSelection_InGroup);

            SetCallbackFunctions();
        }

        protected void SetControlSettings(xctrlGroupItemSelection control)
        {
            // An empty internal group name disables removing on both grids and overrides the
            // designer value of true.
            control.AllowItemRemoving = GetInternalGroupName(_currentGroup) != string.Empty;

            control.ApplySettings();
            // Runs once per grid, so all four tooltips are rebuilt twice per SetSettings with the
            // same result.
            CreateSuperTips(_currentGroup);
        }

        protected void SetCallbackFunctions()
        {
            if (_callbacksAlreadySet) return;

            SetRefreshCallback();
            // Registers OnCloseForm with the hosting form.
            garvotorForm.SetCloseFormCallback(this, OnCloseForm);

            _callbacksAlreadySet = true;
        }

        protected virtual void SetRefreshCallback()
        {
        }

        protected virtual bool OnCloseForm()
        {
            return true;
        }

        #endregion

        #region Render Methods

        protected void CreateSuperTips(ICommonGroupData group)
        {
            CreateSuperTip(ButtonTypes.Add, group);
            CreateSuperTip(ButtonTypes.Remove, group);
            CreateSuperTip(ButtonTypes.AddPolygon, group);
            CreateSuperTip(ButtonTypes.RemovePolygon, group);
        }

        /// <summary>
        /// An empty internal group name switches every text to the group-independent wording. Add
        /// and AddPolygon read their buttons from the left grid, Remove and RemovePolygon from the
        /// right grid. When the grid returns no button, the built tooltip is dropped.
        /// </summary>
        protected void CreateSuperTip(ButtonTypes buttonType, ICommonGroupData group)
        {
            BarButtonItem button = null;
            SuperToolTipBuilder builder = new SuperToolTipBuilder();

            // Title and content share one string; for group "A" it is "der Gruppe 'A' zuweisen.".
            builder.TitleObjectReference = builder.ContentObjectReference =
                GetInternalGroupName(group) == string.Empty ?
                "gruppenunabhängig bearbeiten." :
                $"der Gruppe '{group.Name}' zuweisen.";

            builder.ContentObjectArticle =
                GetInternalGroupName(group) == string.Empty ? "dieser" : "diese";

            switch (buttonType)
            {
                case ButtonTypes.Add:
                    button = xctrlGroupItemSelection_NotInGroup.GetAddButton();

                    builder.TitleBeginning =
                        GetInternalGroupName(group) == string.Empty ?
                        "eine" :
                        "bearbeiten (eine)";

                    builder.TitleEnding = "gruppenunabhängig bearbeien";

                    builder.ContentBeginning = "Markierte/n " + GetItemDesignation() + "n ";

                    builder.ContentEnding = "gruppenunabhängig bearbeien";
                    break;

                case ButtonTypes.Remove:
                    button = xctrlGroupItemSelection_InGroup.GetRemoveButton();

                    builder.TitleBeginning = "gruppenunabhängig bearbeiten";

                    builder.TitleEnding = "gruppenunabhängig bearbeien";

                    builder.ContentBeginning = "Markierte/n " + GetItemDesignation() + "n ";

                    builder.ContentEnding = "gruppenunabhängig bearbeien";
                    break;

                case ButtonTypes.AddPolygon:
                    button = xctrlGroupItemSelection_NotInGroup.GetAddPolygonButton();

                    builder.TitleBeginning =
                        GetInternalGroupName(group) == string.Empty ?
                        "Bereich wählen und jedes" :
                        "Bereich wählen und jedes bearbeiten";

                    builder.TitleEnding = "gruppenunabhängig bearbeien";

                    builder.ContentBeginning = GetItemDesignation() + " innerhalb des gewählten Bereiches ";

                    builder.ContentEnding = "gruppenunabhängig bearbeien";

                    builder.Footer = "Wählen Sie einen Bereich, indem Sie " + Environment.NewLine +
                                     "einen ersten Punkt per <Linksklick> setzen " + Environment.NewLine +
                                     "und einen zweiten Punkt per <Linksklick> erneut." + Environment.NewLine +
                                     "Nachdem sich ein geschlossenes Rechteck gebildet " + Environment.NewLine +
                                     "hat, beenden Sie die Auswahl mit einem " + Environment.NewLine +
                                     "<Rechtsklick> auf den zweiten Punkt.";
                    builder.UseRegularFontFooter = true;
                    break;

                case ButtonTypes.RemovePolygon:
                    button = xctrlGroupItemSelection_InGroup.GetRemovePolygonButton();

                    builder.TitleBeginning = "Bereich wählen und jedes von der Gruppe getrennt bearbeiten";

                    builder.TitleEnding = "gruppenunabhängig bearbeien";

                    builder.ContentBeginning = GetItemDesignation() + " innerhalb des gewählten Bereiches ";

                    builder.ContentEnding = "gruppenunabhängig bearbeien";

                    builder.Footer = "Wählen Sie einen Bereich, indem Sie " + Environment.NewLine +
                                     "einen ersten Punkt per <Linksklick> setzen " + Environment.NewLine +
                                     "und einen zweiten Punkt per <Linksklick> erneut." + Environment.NewLine +
                                     "Nachdem sich ein geschlossenes Rechteck gebildet " + Environment.NewLine +
                                     "hat, beenden Sie die Auswahl mit einem " + Environment.NewLine +
                                     "<Rechtsklick> auf den zweiten Punkt.";
                    builder.UseRegularFontFooter = true;
                    break;
            }

            if (button == null) return;

            button.SuperTip = builder.BuildSuperToolTip();
        }

        #endregion

        #region Interaction Methods

        protected virtual string GetModuleName()
        {
            return string.Empty;
        }

        /// <summary>
        /// An empty result means no real group. It disables removing, selects the group-independent
        /// tooltip and question texts, and RemoveItemsFromGroup passes the same empty string as its
        /// target.
        /// </summary>
        public virtual string GetInternalGroupName(ICommonGroupData group)
        {
            return group.Name;
        }

        /// <summary>
        /// Used only in LoadGroupSelection to skip the none group when the current name has no
        /// match.
        /// </summary>
        protected virtual string GetNoneGroupName()
        {
            return string.Empty;
        }

        protected virtual string GetItemDesignation()
        {
            return "Element";
        }

        protected void AddPolygonItemsToGroup(object sender, ItemEventArgs e)
        {
            MovePolygonItems(e.Items, true);
        }

        protected void RemovePolygonItemsFromGroup(object sender, ItemEventArgs e)
        {
            MovePolygonItems(e.Items, false);
        }

        /// <summary>
        /// Highlighting is off while the polygon is chosen and the items are moved, so grid
        /// selection events cannot overwrite _selectedItems; it is turned back on afterwards.
        /// </summary>
        protected void MovePolygonItems(IEnumerable<object> items, bool add)
        {
            SetHighlightEventActive(false);
            MoveItems(GetPolygonSelection(items), add);
            SetHighlightEventActive(true);
        }

        protected void MoveItems(IEnumerable<object> items, bool add)
        {
            // The query from GetPolygonSelection is lazy, so Count() and ToList() each run the
            // AnyInside test on every item.
            if (items.Count() == 0) return;
            _selectedItems = items.ToList().AsReadOnly();

            if (!ConfirmSelection(add)) return;

            if (add)
            {
                AddItemsToGroup(this, new ItemEventArgs(_selectedItems));
                return;
            }

            RemoveItemsFromGroup(this, new ItemEventArgs(_selectedItems));
        }

        protected void SetHighlightEventActive(bool isActive)
        {
            _graphicRefreshEnabled = isActive;
        }

        /// <summary>
        /// Items that do not implement IGeoInsideSelectionVisible, or are not visible, are dropped.
        /// The base SelectPolygon returns null, which gives an empty result and makes MoveItems
        /// return early.
        /// </summary>
        protected IEnumerable<object> GetPolygonSelection(IEnumerable<object> items)
        {
            GeometrieManager.GeoToolInside selectionTool = SelectPolygon();

            if (selectionTool == null) return Enumerable.Empty<object>();

            return items.OfType<IGeoInsideSelectionVisible>().Where(i => i.IsVisible && selectionTool.AnyInside(i));
        }

        protected virtual GeometrieManager.GeoToolInside SelectPolygon()
        {
            return null;
        }

        /// <summary>
        /// Returns true without asking when the query is off or nothing is selected. Only a Yes
        /// answer confirms the move.
        /// </summary>
        protected bool ConfirmSelection(bool add)
        {
            if (!ShowPolygonSecurityQuery || _selectedItems.Count == 0) return true;

            // Cleared and redrawn before the dialog, so a RefreshGraphic override sees only the
            // selected items while the question is open.
            _unselectedItems = new List<object>().AsReadOnly();
            RefreshGraphic();
            return garvotorMessageBox.ShowMessageYesNo(
                            GetConfirmQuestion(_selectedItems, add),
                            "Rückfrage",
                            null) == DialogResult.Yes;
        }

        /// <summary>
        /// Example: three items added to group "A" with a non-empty internal name gives "Sollen die
        /// 3 markierten Elemente Markiertes Element der Gruppe 'A' zuweisen?"; one item gives "Soll
        /// das eine markierte Element …".
        /// </summary>
        protected string GetConfirmQuestion(IEnumerable<object> items, bool add)
        {
            string question =
                items.Count() == 1 ? "Soll das eine markierte Element" : $"Sollen die {items.Count()} markierten Elemente";

            string title = GetInternalGroupName(_currentGroup) == string.Empty ?
                (add ? "Markiertes Element für Gruppe bearbeiten?" : "Zuordnung zu einer Gruppe lösen?") :
                (add ? "Markiertes Element der Gruppe '" + _currentGroup.Name + "' zuweisen?" :
                "Zuweisung des Elementes zur Gruppe '" + _currentGroup.Name + "' lösen?");

            return question + " " + title;
        }

        protected void AddItemsToGroup(object sender, ItemEventArgs e)
        {
            // The items are copied before the move, and after it they are selected in the right
            // grid. RemoveItemsFromGroup does the same with the empty target name and selects the
            // items in the left grid.
            List<object> items = e.Items.ToList<object>();

            MoveItemsToGroup(GetInternalGroupName(_currentGroup), e.Items);
            xctrlGroupItemSelection_InGroup.SelectItems(items);
        }

        protected void RemoveItemsFromGroup(object sender, ItemEventArgs e)
        {
            List<object> items = e.Items.ToList<object>();

            MoveItemsToGroup(string.Empty, e.Items);
            xctrlGroupItemSelection_NotInGroup.SelectItems(items);
        }

        /// <summary>
        /// The base only refreshes the module; overrides perform the actual reassignment to
        /// groupName.
        /// </summary>
        protected virtual void MoveItemsToGroup(string groupName, IEnumerable<object> items)
        {
            RefreshModule();
        }

        protected void SelectedGroupChanged(object sender, EventArgs e)
        {
            // Ignores the event when the edit value is not a group.
            ICommonGroupData group = (sender as BarEditItem).EditValue as ICommonGroupData;
            if (group == null) return;

            ChangeGroup(group);
        }

        /// <summary>
        /// Refreshes the data first so SetSettings works on the new group; the callbacks stay
        /// registered because of _callbacksAlreadySet.
        /// </summary>
        protected void ChangeGroup(ICommonGroupData group)
        {
            _currentGroup = group;

            RefreshDataSource();
            SetSettings();
        }

        /// <summary>
        /// The target is whichever grid view the sender does not own. Dragging from the left view
        /// to the right view matches the first clause. A drop inside the left view fails both
        /// clauses: the target differs from the left view, and e.Source equals e.Target.
        /// </summary>
        protected bool CheckOnDragOver(object sender, DragOverEventArgs e)
        {
            talneRa.xctrlItemGrid sourceControl = sender as talneRa.xctrlItemGrid;
            DevExpress.XtraGrid.Views.Grid.GridView sourceView = sourceControl.GetGridView();
            DevExpress.XtraGrid.Views.Grid.GridView targetView =
                xctrlGroupItemSelection_NotInGroup.GetGridView() == sourceView ?
                xctrlGroupItemSelection_InGroup.GetGridView() : xctrlGroupItemSelection_NotInGroup.GetGridView();

            return (sourceView == e.Source && targetView == e.Target) ||
                   (sourceView == e.Target && targetView == e.Source && e.Source != e.Target);
        }

        protected virtual void CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
        }

        #endregion

        #region Highlight Methods
        /// <summary>
        /// Hooked to selection changes and mouse focus of both grids. The unselected set is the
        /// filtered items minus the selected ones, checked with a linear Contains.
        /// </summary>
        protected void HighlightSelection(object sender, SelectionEventArgs e)
        {
            if (!_graphicRefreshEnabled) return;

            _selectedItems = e.SelectedItems;
            _unselectedItems = e.FilteredItems.Where(i => !_selectedItems.Contains(i)).ToList().AsReadOnly();

            RefreshGraphic();
        }
        #endregion Highlight Methods

        #region Actions Methods

        /// <summary>
        /// Used on group change and on data refresh; LoadDataSource is used only on Load.
        /// </summary>
        protected void RefreshDataSource()
        {
            xctrlGroupItemSelection_NotInGroup.RefreshDataSource(GetDataSource(false));
            xctrlGroupItemSelection_InGroup.RefreshDataSource(GetDataSource(true));
        }

        /// <summary>
        /// Called by HighlightSelection and ConfirmSelection; the base draws nothing.
        /// </summary>
        protected virtual void RefreshGraphic()
        {
        }

        protected virtual void RefreshModule()
        {
        }

        #endregion

        #endregion

        #region Designer

        /// <summary>
        /// Disposes only the designer components; the static instance list drops this control later
        /// through IsDisposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both grids get the same handlers, so each handler serves either side. IsGroup is the
        /// only setting that tells the grids apart.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xctrlGroupAssignmentBase));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xctrlGroupItemSelection_InGroup = new xctrlGroupItemSelection();
            this.xctrlGroupItemSelection_NotInGroup = new xctrlGroupItemSelection();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcg_NotInGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_xctrlGroupItemSelection_NotInGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcg_InGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_xctrlGroupItemSelection_InGroup = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_NotInGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlGroupItemSelection_NotInGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_InGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlGroupItemSelection_InGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.xctrlGroupItemSelection_InGroup);
            this.layoutControl1.Controls.Add(this.xctrlGroupItemSelection_NotInGroup);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(898, 366);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // xctrlGroupItemSelection_InGroup
            // 
            this.xctrlGroupItemSelection_InGroup.AllowItemAdding = true;
            this.xctrlGroupItemSelection_InGroup.AllowItemRemoving = true;
            this.xctrlGroupItemSelection_InGroup.IsGroup = true;
            this.xctrlGroupItemSelection_InGroup.Location = new System.Drawing.Point(452, 34);
            this.xctrlGroupItemSelection_InGroup.Name = "xctrlGroupItemSelection_InGroup";
            this.xctrlGroupItemSelection_InGroup.Size = new System.Drawing.Size(433, 319);
            this.xctrlGroupItemSelection_InGroup.TabIndex = 5;
            this.xctrlGroupItemSelection_InGroup.OnItemAdding += new talneRa.xctrlItemGrid.ItemEventHandler(this.AddItemsToGroup);
            this.xctrlGroupItemSelection_InGroup.OnItemRemoving += new talneRa.xctrlItemGrid.ItemEventHandler(this.RemoveItemsFromGroup);
            this.xctrlGroupItemSelection_InGroup.OnPolygonItemAdding += new talneRa.xctrlItemGrid.ItemEventHandler(this.AddPolygonItemsToGroup);
            this.xctrlGroupItemSelection_InGroup.OnPolygonItemRemoving += new talneRa.xctrlItemGrid.ItemEventHandler(this.RemovePolygonItemsFromGroup);
            this.xctrlGroupItemSelection_InGroup.SelectedGroupChanged += new System.EventHandler(this.SelectedGroupChanged);
            this.xctrlGroupItemSelection_InGroup.DataSourceLoaded += new System.EventHandler(this.InitializeGrid);
            this.xctrlGroupItemSelection_InGroup.CheckOnDragOver += new talneRa.xctrlItemGrid.CheckDragOverEventHandler(this.CheckOnDragOver);
            this.xctrlGroupItemSelection_InGroup.ItemSelectionChanged += new talneRa.xctrlItemGrid.SelectionEventHandler(this.HighlightSelection);
            this.xctrlGroupItemSelection_InGroup.GridOnMouseFocus += new talneRa.xctrlItemGrid.SelectionEventHandler(this.HighlightSelection);
            this.xctrlGroupItemSelection_InGroup.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.CustomColumnDisplayText);
            // 
            // xctrlGroupItemSelection_NotInGroup
            // 
            this.xctrlGroupItemSelection_NotInGroup.AllowItemAdding = true;
            this.xctrlGroupItemSelection_NotInGroup.AllowItemRemoving = true;
            this.xctrlGroupItemSelection_NotInGroup.IsGroup = false;
            this.xctrlGroupItemSelection_NotInGroup.Location = new System.Drawing.Point(13, 34);
            this.xctrlGroupItemSelection_NotInGroup.Name = "xctrlGroupItemSelection_NotInGroup";
            this.xctrlGroupItemSelection_NotInGroup.Size = new System.Drawing.Size(433, 319);
            this.xctrlGroupItemSelection_NotInGroup.TabIndex = 4;
            this.xctrlGroupItemSelection_NotInGroup.OnItemAdding += new talneRa.xctrlItemGrid.ItemEventHandler(this.AddItemsToGroup);
            this.xctrlGroupItemSelection_NotInGroup.OnItemRemoving += new talneRa.xctrlItemGrid.ItemEventHandler(this.RemoveItemsFromGroup);
            this.xctrlGroupItemSelection_NotInGroup.OnPolygonItemAdding += new talneRa.xctrlItemGrid.ItemEventHandler(this.AddPolygonItemsToGroup);
            this.xctrlGroupItemSelection_NotInGroup.OnPolygonItemRemoving += new talneRa.xctrlItemGrid.ItemEventHandler(this.RemovePolygonItemsFromGroup);
            this.xctrlGroupItemSelection_NotInGroup.SelectedGroupChanged += new System.EventHandler(this.SelectedGroupChanged);
            this.xctrlGroupItemSelection_NotInGroup.DataSourceLoaded += new System.EventHandler(this.InitializeGrid);
            this.xctrlGroupItemSelection_NotInGroup.CheckOnDragOver += new talneRa.xctrlItemGrid.CheckDragOverEventHandler(this.CheckOnDragOver);
            this.xctrlGroupItemSelection_NotInGroup.ItemSelectionChanged += new talneRa.xctrlItemGrid.SelectionEventHandler(this.HighlightSelection);
            this.xctrlGroupItemSelection_NotInGroup.GridOnMouseFocus += new talneRa.xctrlItemGrid.SelectionEventHandler(this.HighlightSelection);
            this.xctrlGroupItemSelection_NotInGroup.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.CustomColumnDisplayText);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcg_NotInGroup,
            this.lcg_InGroup});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(898, 366);
            this.Root.TextVisible = false;
            // 
            // lcg_NotInGroup
            // 
            this.lcg_NotInGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_xctrlGroupItemSelection_NotInGroup});
            this.lcg_NotInGroup.Location = new System.Drawing.Point(0, 0);
            this.lcg_NotInGroup.Name = "lcg_NotInGroup";
            this.lcg_NotInGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcg_NotInGroup.Size = new System.Drawing.Size(439, 346);
            this.lcg_NotInGroup.Text = "Nicht zugeordnet";
            // 
            // lci_xctrlGroupItemSelection_NotInGroup
            // 
            this.lci_xctrlGroupItemSelection_NotInGroup.Control = this.xctrlGroupItemSelection_NotInGroup;
            this.lci_xctrlGroupItemSelection_NotInGroup.Location = new System.Drawing.Point(0, 0);
            this.lci_xctrlGroupItemSelection_NotInGroup.Name = "lci_xctrlGroupItemSelection_NotInGroup";
            this.lci_xctrlGroupItemSelection_NotInGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lci_xctrlGroupItemSelection_NotInGroup.Size = new System.Drawing.Size(433, 319);
            this.lci_xctrlGroupItemSelection_NotInGroup.TextSize = new System.Drawing.Size(0, 0);
            this.lci_xctrlGroupItemSelection_NotInGroup.TextVisible = false;
            // 
            // lcg_InGroup
            // 
            this.lcg_InGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_xctrlGroupItemSelection_InGroup});
            this.lcg_InGroup.Location = new System.Drawing.Point(439, 0);
            this.lcg_InGroup.Name = "lcg_InGroup";
            this.lcg_InGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcg_InGroup.Size = new System.Drawing.Size(439, 346);
            this.lcg_InGroup.Text = "Zugeordnet";
            // 
            // lci_xctrlGroupItemSelection_InGroup
            // 
            this.lci_xctrlGroupItemSelection_InGroup.Control = this.xctrlGroupItemSelection_InGroup;
            this.lci_xctrlGroupItemSelection_InGroup.Location = new System.Drawing.Point(0, 0);
            this.lci_xctrlGroupItemSelection_InGroup.Name = "lci_xctrlGroupItemSelection_InGroup";
            this.lci_xctrlGroupItemSelection_InGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lci_xctrlGroupItemSelection_InGroup.Size = new System.Drawing.Size(433, 319);
            this.lci_xctrlGroupItemSelection_InGroup.TextSize = new System.Drawing.Size(0, 0);
            this.lci_xctrlGroupItemSelection_InGroup.TextVisible = false;
            // 
            // xctrlGroupAssignmentBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlGroupAssignmentBase";
            this.Size = new System.Drawing.Size(898, 366);
            this.Load += new System.EventHandler(this.xctrlGroupAssignmentBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_NotInGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlGroupItemSelection_NotInGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcg_InGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_xctrlGroupItemSelection_InGroup)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Enums

        /// <summary>
        /// Picks which of the four buttons CreateSuperTip sets and which texts it uses.
        /// </summary>
        protected enum ButtonTypes
        {
            Add,
            Remove,
            AddPolygon,
            RemovePolygon,
        }

        #endregion
    }
}
