#region Using directives
using DevExpress.Portable.Input;
using DevExpress.Utils.DragDrop;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using fennoNor.Extensions.Generic;
using System.Drawing;
#endregion
namespace talneRa
{
    /// <summary>
    /// Userkontrol zur Darstellung Items als Liste mit Hierarchiestufen
    /// </summary>
    public class xctrlItemTreeList : DevExpress.XtraEditors.XtraUserControl
    {
        #region privat

        DevExpress.Utils.DragDrop.DragDropBehavior _mainDragDropBehavior;

        bool _selectionChangedEventEnabled;
        bool _afterSelectionEventEnabled;
        bool _afterMouseFocusEventEnabled;

        Dictionary<object, bool> _expandedNodes;

        #endregion // private

        #region Events

        /// <summary>
        /// Ereignis tritt ein nachdem die Daten zum anzeigen geladen wurden.
        /// </summary>
        [System.ComponentModel.Category("Benutzerdefiniert")]
        public event EventHandler DataSourceLoaded;

        /// <summary>
        /// Ereignis zur Überprüfung, ob die gezogenen Datensätze abgelegt werden dürfen.
        /// </summary>
        [System.ComponentModel.Category("Benutzerdefiniert")]
        public event xctrlItemGrid.CheckDragOverEventHandler CheckOnDragOver;

        /// <summary>
        /// Ereignis tritt ein wenn Items in die Liste gedropt wurden.
        /// </summary>
        [System.ComponentModel.Category("Benutzerdefiniert")]
        public event xctrlItemGrid.ItemEventHandler OnItemDrop;

        /// <summary>
        /// Ereignis tritt ein nachdem sich die Selektion geändert hat.
        /// </summary>
        [System.ComponentModel.Category("Benutzerdefiniert")]
        public event xctrlItemGrid.SelectionEventHandler ItemSelectionChanged;

        /// <summary>
        /// Ereignis tritt ein wenn die Komponente vom Fokus erfasst wird.
        /// </summary>
        [System.ComponentModel.Category("Benutzerdefiniert")]
        public event xctrlItemGrid.SelectionEventHandler GridOnMouseFocus;

        /// <summary>
        /// Ereignis tritt ein wenn im\aus dem Items mit der Maus gezogen werden.<br/>
        /// (Es muss <term cref="AllowItemDrag"/> gesetzt sein.)
        /// </summary>
        [System.ComponentModel.Category("Benutzerdefiniert")]
        public event DevExpress.Utils.DragDrop.BeginDragDropEventHandler BeginDragDrop
        {
            add { dragDropEvents1.BeginDragDrop += value; }
            remove { dragDropEvents1.BeginDragDrop -= value; }
        }

        /// <summary>
        /// Ereignis, das ausgelöst wird, wenn eine interne Liste von Anzeigeinstanzen Erscheinungsparameter für eine bestimmte Zelle abruft.
        /// </summary>
        [System.ComponentModel.Category("Benutzerdefiniert")]
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle
        {
            add { treeListItems.NodeCellStyle += value; }
            remove { treeListItems.NodeCellStyle -= value; }
        }

        /// <summary>
        /// Ereignis, das JIT-benutzerdefinierten Anzeigetext für Zellen bereitstellt.
        /// </summary>
        [System.ComponentModel.Category("Benutzerdefiniert")]
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText
        {
            add { treeListItems.CustomColumnDisplayText += value; }
            remove { treeListItems.CustomColumnDisplayText -= value; }
        }

        /// <summary>
        /// Ereignis, das ausgelöst wird, wenn das Steuerelement Informationen zum Raum eines neuen Tooltips erfordert.
        /// </summary>
        [System.ComponentModel.Category("Benutzerdefiniert")]
        public event DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo
        {
           add { toolTipController1.GetActiveObjectInfo += value; }
           remove { toolTipController1.GetActiveObjectInfo -= value; }
        }

        /// <summary>
        /// Ereignis tritt ein wenn mit einem Eintrag geöfffnet wird.
        /// </summary>
        [System.ComponentModel.Category("Benutzerdefiniert")]
        public event xctrlItemGrid.ItemEventHandler ItemDoubleClick;

        #endregion //Events

        #region public

        /// <summary>
        /// Definuert ob die eine Liste zum ziehen verwenden soll.<br/>
        /// (Ist dies auf <see langword="true"/> werden auch die Drop-Events ermöglicht)
        /// </summary>
        [System.ComponentModel.Category("Benutzerdefiniert")]
        public bool AllowItemDrag
        {
            // Without a DragDropBehavior both flags read as false, and setting them only
            // re-evaluates attachment.
            get { return (_mainDragDropBehavior == null) ? false : _mainDragDropBehavior.Properties.AllowDrag;  }
            set 
            {
                if (_mainDragDropBehavior != null)
                    _mainDragDropBehavior.Properties.AllowDrag = value;

                // Attaches the behavior when either drag or drop is allowed and detaches it when
                // neither is. Detaching also ends drop handling.
                ChangeDragDropBehavior();
            }
        }

        /// <summary>
        /// Definuert ob die Liste zum Ablegen verwendet werden soll.<br/>
        /// (Ist dies auf <see langword="true"/> werden auch die Drop-Events ermöglicht)
        /// </summary>
        [System.ComponentModel.Category("Benutzerdefiniert")]
        public bool AllowItemDrop
        {
            get { return (_mainDragDropBehavior == null) ? false : _mainDragDropBehavior.Properties.AllowDrop; }
            set
            {
                if (_mainDragDropBehavior != null)
                    _mainDragDropBehavior.Properties.AllowDrop= value;

                ChangeDragDropBehavior();
            }
        }

        /// <summary>
        /// Definuert ob das Multi-Select für die Liste aktiv sein soll.
        /// </summary>
        [System.ComponentModel.Category("Benutzerdefiniert")]
        public bool MultiSelect
        {
            get { return treeListItems.OptionsSelection.MultiSelect; }
            set { treeListItems.OptionsSelection.MultiSelect = value; }
        }

        #endregion //public

        #region Ctor

        /// <summary>
        /// <see cref="xctrlItemTreeList"/> Konstruktor
        /// </summary>
        public xctrlItemTreeList()
        {
            InitializeComponent();

            InitializeFields();
        }
		
		#endregion //Ctor

        #region Data

        /// <summary>
        /// Initialisiert die privaten Felder
        /// </summary>
        private void InitializeFields()
        {
            // Takes the behavior that InitializeComponent registered, so it must run after
            // InitializeComponent.
            _mainDragDropBehavior = behaviorManager1.GetBehavior<DragDropBehavior>(treeListItems);
            _selectionChangedEventEnabled = true;
            _afterSelectionEventEnabled = true;
            _afterMouseFocusEventEnabled = true;
            _expandedNodes = new Dictionary<object, bool>();
        }

        /// <summary>
        /// Lädt die Daten für den Grid
        /// </summary>
        public void LoadDataSource(object itemSource, string childListFieldName)
        {
            treeListItems.ChildListFieldName = childListFieldName;

            RefreshDataSource(itemSource);

            DataSourceLoaded?.Invoke(treeListItems, EventArgs.Empty);
        }

        /// <summary>
        /// Aktualisiert die Datenanzeige im Grid
        /// </summary>
        /// <param name="itemSource">Einlesen der Quelldaten</param>
        public void RefreshDataSource(object itemSource)
        {
            // Suppresses ItemSelectionChanged while the data source is swapped. Any selection
            // changes the reload causes are not reported, and the flag is set back to true at the
            // end.
            _selectionChangedEventEnabled = false;
            _expandedNodes.Clear();

            // Snapshots each node's expanded state keyed by its data record, so nodes whose
            // records survive the reload reopen as before. Dictionary.Add throws if two nodes
            // share one record (by Equals), and a null record throws as a key.
            treeListItems.NodesIterator.Do(n => _expandedNodes.Add(n.TreeList.GetDataRecordByNode(n), n.Expanded));

            //Daten neu zu ordnen
            treeListItems.DataSource = itemSource;

            //Aktualiesieren der aufgeklappten Knoten
            treeListItems.NodesIterator.Do(n =>
            {
                var item = n.TreeList.GetDataRecordByNode(n);
                
                // Only records present before the reload get their state back. New records keep
                // the tree's default, and records that vanished are ignored.
                if (_expandedNodes.ContainsKey(item))
                    n.Expanded = _expandedNodes[item];
            });

            // If the data source assignment throws, this line is never reached and selection
            // events stay off until a mouse-up or the next refresh sets the flag again.
            _selectionChangedEventEnabled = true;
        }
        
        #endregion // Data

        #region Dragging\Drop

        /// <summary>
        /// Berechnet die gültigkeit des Dragging/Droppen für die Liste
        /// </summary>
        public void ChangeDragDropBehavior()
        {
            if (GetDragDropBehaviorValid())
                behaviorManager1.Attach<DragDropBehavior>(treeListItems);
            else
                behaviorManager1.Detach<DragDropBehavior>(treeListItems);
        }

        /// <summary>
        /// Übergibt ob das Dragging oder das Dropping in der Liste aktiviet wurde.
        /// </summary>
        /// <returns>Boolean ob die Daten vom Dragging oder Dropping aktiv sind.</returns>
        private bool GetDragDropBehaviorValid()
        {
            // The same as AllowItemDrag || AllowItemDrop.
            return AllowItemDrag ? true : AllowItemDrop;
        }
        #endregion // Dragging\Drop

        #region Controls

        /// <summary>
        /// Setzt den Status aller Controls auf Enabled
        /// </summary>
        public void SetControlsEnabled(bool isEnabled)
        {
            treeListItems.Enabled = isEnabled;
        }

        /// <summary>
        /// Aktiviert oder deaktiviert die Auswahl- und Fokus-Ereignisse
        /// </summary>
        public void SetRefreshEventsEnabled(bool isEnabled)
        {
            _afterSelectionEventEnabled = isEnabled;
            _afterMouseFocusEventEnabled = isEnabled;
        }

        /// <summary>
        /// Liefert die Daten der Datenzeile (polymorphen Klasse je Zeile) der ausgewählten Einträge.
        /// </summary>
        /// <returns><see cref="IEnumerable{T}"/>&lt;<see cref="Object"/>&gt;</returns>
        public IEnumerable<object> GetSelectedItems()
        {
            // Lazy. The selection is read when the result is enumerated, not when this method is
            // called.
            return treeListItems.Selection.Select(n => n.TreeList.GetDataRecordByNode(n));
        }

        /// <summary>
        /// Liefert die Daten der Datenzeile (polymorphen Klasse je Zeile) der gefilterten Einträge.
        /// </summary>
        public IEnumerable<object> GetFilteredItems()
        {
            // Only nodes visible after filtering. Collapsed children count as visible to the
            // iterator only if the library treats them so.
            return treeListItems.NodesIterator.Visible.Select(n => n.TreeList.GetDataRecordByNode(n));
        }

        /// <summary>
        /// Liefert den <see langword="Grid"/>.
        /// </summary>
        /// <returns>Den Grid</returns>
        public TreeList GetTreeList()
        {
            return treeListItems;
        }

        /// <summary>
        /// Tritt ein wenn die Items mit der Maus gezogen werden.
        /// </summary>
        private void dragDropEvents1_DragOver(object sender, DragOverEventArgs e)
        {
            // With no CheckOnDragOver subscriber, every drop is refused. The host must subscribe
            // and return true to accept a drop.
            if (CheckOnDragOver == null || !CheckOnDragOver.Invoke(this, e))
            {
                e.Action = DragDropActions.None;
                e.Handled = true;
                return;
            }

            // Applies the library's default handling first, then overrides the action, cursor and
            // indicator. The indicator spans the whole client area instead of one row.
            e.Default();
            // Assumes the drop target is a TreeList. Any other target gives a null view and throws
            // at ViewInfo below.
            var view = e.Target as TreeList;

            e.Action = DragDropActions.Copy;
            e.InsertType = InsertType.After;
            e.Cursor = DevExpress.Utils.DragAndDropCursors.GetCursor(PortableDragDropEffects.Move).ToPlatform();

            var rect = view.ViewInfo.ViewRects.Client;
            e.InsertIndicatorSize = rect.Size;
            e.InsertIndicatorLocation = view.PointToScreen(rect.Location);
            e.Handled = true;
        }

        /// <summary>
        /// Tritt ein wenn die Items von Maus losgelassen werden.
        /// </summary>
        private void dragDropEvents1_DragDrop(object sender, DragDropEventArgs e)
        {
            // DragOver only ever sets Copy when the drop is accepted, so every other action means
            // the drop was refused.
            if (e.Action != DragDropActions.Copy)
                return;

            // Daten fürs EventArgs einstellen
            IEnumerable<object> data = new List<object>();
            var source = e.Source;
            var sourceView = source as DevExpress.XtraGrid.Views.Base.BaseView;
            // Daten für Grid zurück geben
            if (sourceView != null)
                data = e.GetData<int[]>().Select(h => sourceView.GetRow(h));

            else if (e.Source is TreeList)
                data = e.GetData<List<TreeListNode>>().Select(n => n.TreeList.GetDataRecordByNode(n));

            // data is a lazy query. The rows or nodes are read only when a handler enumerates it.
            OnItemDrop?.Invoke(this,
                new xctrlItemGrid.ItemEventArgs(data));
            e.Handled = true;
        }

        #endregion // Controls

        #region Selection

        /// <summary>
        /// Wählt die übergebenen Elemente in der Liste aus.
        /// </summary>
        /// <param name="itemList">Die Liste der auszuwählenden Elemente.</param>
        /// <param name="addSelection">Gibt an, ob die Elemente zu der aktuellen Auswahl hinzugefügt oder die bisherige Auswahl überschrieben werden soll.</param>
        public void SelectItems(List<object> itemList, bool addSelection = false)
        {
            // An empty list returns before the selection changes, so with addSelection false the
            // old selection is still kept.
            if (itemList.Count == 0)
                return;

            treeListItems.BeginSelection();

            //Alte Auswahl zurücksetzen
            if (!addSelection)
                treeListItems.ClearSelection();

            // Alle Zeilen in der Auswahl markieren
            foreach (var node in treeListItems.NodesIterator.All.Reverse())
            {
                if (itemList.Count == 0)
                    break;

                foreach (var toSelectItem in itemList)
                {
                    // Compares records with Equals. A node whose record is null throws a
                    // NullReferenceException here.
                    if (!treeListItems.GetDataRecordByNode(node).Equals(toSelectItem))
                        continue;

                    treeListItems.SelectNode(node);
                    // Removing from itemList inside its own foreach is allowed only because the
                    // break that follows ends that loop at once.
                    itemList.Remove(toSelectItem);
                    break;
                }
            }
            treeListItems.EndSelection();
            // Focus moves to the first selected node. If nothing matched and the selection was
            // cleared, the focused node becomes null.
            treeListItems.FocusedNode = treeListItems.Selection.FirstOrDefault();
        }

        /// <summary>
        /// Entfernt die Auswahl aller Einträge.
        /// </summary>
        public void ClearSelection()
        {
            treeListItems.ClearSelection();
        }

        /// <summary>
        /// Wird aufgerufen wenn sich die Auswahl der Datensätze geändert hat.
        /// </summary>
        private void treeListItems_SelectionChanged(object sender, EventArgs e)
        {
            // Also false during RefreshDataSource and during a row-indicator drag selection.
            if (!_selectionChangedEventEnabled)
                return;

            CallSelectionChanged();
        }

        /// <summary>
        /// Wird aufgerufen wenn die Maustaste gedrückt wird.
        /// </summary>
        private void treeListItems_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press in multi-select mode can start the muted row-indicator selection.
            if (!MultiSelect || e.Button != MouseButtons.Left)
                return;

            var treeList = sender as TreeList;

            var hit = treeList.CalcHitInfo(e.Location);

            if (hit.HitInfoType != HitInfoType.RowIndicator)
                return;

            // A left press on the row indicator in multi-select mode starts a drag selection.
            // Per-step SelectionChanged events are muted here, and MouseUp reports the final
            // selection once.
            _selectionChangedEventEnabled = false;
        }

        /// <summary>
        /// Wird aufgerufen wenn die Maustaste losgelassen wird.
        /// </summary>
        private void treeListItems_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs only when MouseDown muted the event. A normal click leaves the flag true, so
            // this returns without raising a second event.
            if (!MultiSelect || e.Button != MouseButtons.Left || _selectionChangedEventEnabled)
                return;

            // Raises the event before re-enabling the flag, so the host receives one event for the
            // whole drag selection.
            CallSelectionChanged();
            _selectionChangedEventEnabled = true;
        }

        /// <summary>
        /// Wann ausgelöst wird wenn doppelt auf die Liste geklickt wird.
        /// </summary>
        private void treeListItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var treeList = (sender as TreeList);

            var hitInfo = treeList.CalcHitInfo(e.Location);

            if (hitInfo.InRow)
                if (ItemDoubleClick != null)
                    ItemDoubleClick(this, new xctrlItemGrid.ItemEventArgs(GetSelectedItems()));

            // A subscribed ItemDoubleClick always takes the double-click. The select-all-siblings
            // shortcut below runs only when nobody is subscribed and multi-select is on.
            if (ItemDoubleClick != null || !MultiSelect)
                return;

            if (!hitInfo.InRow || hitInfo.HitInfoType == HitInfoType.RowIndicator)
                return;

            // Selects the whole range from the first to the last sibling of the clicked node. For
            // a top-level node this is the range of all root nodes.
            TreeListNode firstNode = (hitInfo.Node.ParentNode != null) ? hitInfo.Node.ParentNode.Nodes.FirstNode : treeList.Nodes.FirstNode;
            TreeListNode lastNode = (hitInfo.Node.ParentNode != null) ? hitInfo.Node.ParentNode.Nodes.LastNode : treeList.Nodes.LastNode;
            treeList.SelectNodes(firstNode, lastNode);
        }

        /// <summary>
        /// Wann ausgelöst wird wenn der Filter explizit geändert wird.
        /// </summary>
        private void treeListItems_ColumnFilterChanged(object sender, EventArgs e)
        {
            // A filter change alters the visible item set, so the host is told again with the new
            // filtered list.
            CallSelectionChanged();
        }
        /// <summary>
        /// Wird aufgerufen wenn die Komponente den Fokus erhällt.
        /// </summary>
        private void treeListItems_Enter(object sender, EventArgs e)
        {
            CallOnMouseFocus();
        }
        /// <summary>
        /// Wird aufgerufen sobald die Maus über die Komponente fährt.
        /// </summary>
        private void treeListItems_MouseHover(object sender, EventArgs e)
        {
            CallOnMouseFocus();
        }

        /// <summary>
        /// Rufen das CallSelectionChanged Ereignis ab.
        /// </summary>
        public void CallSelectionChanged()
        {
            // SetRefreshEventsEnabled(false) mutes selection and filter notifications here,
            // whatever the state of _selectionChangedEventEnabled.
            if (!_afterSelectionEventEnabled)
                return;

            // Rückruf Methode aufrufen mit den Daten
            ItemSelectionChanged?.Invoke(this, 
                new xctrlItemGrid.SelectionEventArgs(GetSelectedItems(), GetFilteredItems()));
        }

        /// <summary>
        /// Rufen das GridOnMouseFocus Ereignis ab.
        /// </summary>
        private void CallOnMouseFocus()
        {
            if (!_afterMouseFocusEventEnabled)
                return;

            // Rückruf Methode aufrufen mit den Daten
            GridOnMouseFocus?.Invoke(this,
                new xctrlItemGrid.SelectionEventArgs(GetSelectedItems(), GetFilteredItems()));
        }

        #endregion // Selection

        #region PopUp Menü

        /// <summary>
        /// Bearbeitung des Kontromenüs wird von der Liste aufgerufen.
        /// </summary>
        private void treeListItems_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Kontromenü ohne Sonderbehandlung anzeigen
            if (e.MenuType == TreeListMenuType.Header)
                foreach (var menuID in Enum.GetValues(typeof(TreeListStringId)))
                    switch ((TreeListStringId)menuID)
                    {
                        case TreeListStringId.MenuFilterShowAutoFilterRow:
                            // GetMenuItemByStringID returns null when no entry has that caption,
                            // and setting Visible or BeginGroup on it then throws.
                            GetMenuItemByStringID(e.Menu, (TreeListStringId)menuID).Visible = false;
                            break;
                        case TreeListStringId.MenuFooterAverage:
                            GetMenuItemByStringID(e.Menu, (TreeListStringId)menuID).BeginGroup = true;
                            break;
                        case TreeListStringId.MenuFooterCount:
                            GetMenuItemByStringID(e.Menu, (TreeListStringId)menuID).BeginGroup = false;
                            break;
                    }
            else if (e.MenuType != TreeListMenuType.Footer)
            {
                var hit = e.HitInfo;

                // The filter entry is added only for clicks on a data cell, because hit.Column and
                // hit.Node are used below.
                if (GetContextTreeListHitValid(hit))
                    GeneratePopupMenus(e.HitInfo).ForEach(m => ((DXSubMenuItem)e.Menu).Items.Add(m));
            }
        }

        /// <summary>
        /// Übergibt den durch die ID vorgegebene Menüpunkt zum Bearbeiten.
        /// </summary>
        /// <param name="popupMenu">das Menü in welchem der Menüpunkt gefunden werden soll.</param>
        /// <param name="menuID">Die gesuchte ID des Menüpunktes.</param>
        private DXMenuItem GetMenuItemByStringID(DXPopupMenu popupMenu, TreeListStringId menuID)
        {
            // Compares against the caption in the active localizer, so lookups follow the current
            // UI language.
            return popupMenu.Items.FirstOrDefault(i => i.Caption == TreeListLocalizer.Active.GetLocalizedString(menuID));
        }

        /// <summary>
        /// Übergibt ob das erzeugen von Kontextmenü für diese Spalte vorgesehen ist.
        /// </summary>
        /// <param name="treeListHit">Die Information über die Spalte in das geklickt wurde.</param>
        /// <returns>Boolean ob ein Kontextmenü erzeugt wurde.</returns>
        private bool GetContextTreeListHitValid(TreeListHitInfo treeListHit)
        {
            return (treeListHit.InRowCell) ? true : false;
        }

        /// <summary>
        /// Generiert die Menüpunkte für das Popupmenü der Items Liste.
        /// </summary>
        IEnumerable<DXMenuItem> GeneratePopupMenus(TreeListHitInfo hit)
        {
            var displayText = hit.Node.GetDisplayText(hit.Column);
            var hitObj = hit.Node.GetValue(hit.Column);

            // A column with the Default condition filters with Contains when it is a string or
            // filters by display text, and with Equals otherwise. Any explicit condition is kept.
            var cond = (hit.Column.OptionsFilter.AutoFilterCondition == AutoFilterCondition.Default) ?
                (hit.Column.ColumnType == typeof(string) || hit.Column.FilterMode == DevExpress.XtraGrid.ColumnFilterMode.DisplayText) ?
                    AutoFilterCondition.Contains : AutoFilterCondition.Equals : hit.Column.OptionsFilter.AutoFilterCondition;

            yield return new DXMenuItem("Mit '" + displayText + "' Filtern",
                (s, args) => treeListItems.SetAutoFilterValue(hit.Column, (hitObj is bool) ? hitObj : displayText, hit.Column.OptionsFilter.AutoFilterCondition),
                FilterControl.GetClauseImageByType(this.LookAndFeel, cond.ToString()));
            
        }
        #endregion // PopUp Menü

        #region Component Designer

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraTreeList.TreeList treeListItems;
        private DevExpress.XtraLayout.LayoutControlItem lci_treeListItems;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.Utils.DragDrop.DragDropEvents dragDropEvents1;
        private DevExpress.Utils.ToolTipController toolTipController1;

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialisiert die Steuerelemente der Komponente.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.treeListItems = new DevExpress.XtraTreeList.TreeList();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_treeListItems = new DevExpress.XtraLayout.LayoutControlItem();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.dragDropEvents1 = new DevExpress.Utils.DragDrop.DragDropEvents(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_treeListItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.treeListItems);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(600, 350);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // treeListItems
            // 
            this.behaviorManager1.SetBehaviors(this.treeListItems, new DevExpress.Utils.Behaviors.Behavior[] {
            ((DevExpress.Utils.Behaviors.Behavior)(DevExpress.Utils.DragDrop.DragDropBehavior.Create(typeof(DevExpress.XtraTreeList.TreeListDragDropSource), true, true, true, true, this.dragDropEvents1)))});
            this.treeListItems.Location = new System.Drawing.Point(0, 0);
            this.treeListItems.Name = "treeListItems";
            this.treeListItems.OptionsBehavior.Editable = false;
            this.treeListItems.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDown;
            this.treeListItems.OptionsCustomization.AllowQuickHideColumns = false;
            this.treeListItems.OptionsFilter.ExpandNodesOnFiltering = true;
            this.treeListItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListItems.OptionsSelection.UseIndicatorForSelection = true;
            this.treeListItems.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.treeListItems.OptionsView.ShowAutoFilterRow = true;
            this.treeListItems.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.ShowAlways;
            this.treeListItems.Size = new System.Drawing.Size(600, 350);
            this.treeListItems.TabIndex = 4;
            this.treeListItems.ToolTipController = this.toolTipController1;
            this.treeListItems.SelectionChanged += new System.EventHandler(this.treeListItems_SelectionChanged);
            this.treeListItems.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeListItems_PopupMenuShowing);
            this.treeListItems.ColumnFilterChanged += new System.EventHandler(this.treeListItems_ColumnFilterChanged);
            this.treeListItems.Enter += new System.EventHandler(this.treeListItems_Enter);
            this.treeListItems.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeListItems_MouseDoubleClick);
            this.treeListItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListItems_MouseDown);
            this.treeListItems.MouseHover += new System.EventHandler(this.treeListItems_MouseHover);
            this.treeListItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeListItems_MouseUp);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_treeListItems});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(600, 350);
            this.Root.TextVisible = false;
            // 
            // lci_treeListItems
            // 
            this.lci_treeListItems.Control = this.treeListItems;
            this.lci_treeListItems.Location = new System.Drawing.Point(0, 0);
            this.lci_treeListItems.Name = "lci_treeListItems";
            this.lci_treeListItems.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lci_treeListItems.Size = new System.Drawing.Size(600, 350);
            this.lci_treeListItems.TextSize = new System.Drawing.Size(0, 0);
            this.lci_treeListItems.TextVisible = false;
            // 
            // dragDropEvents1
            // 
            this.dragDropEvents1.DragOver += new DevExpress.Utils.DragDrop.DragOverEventHandler(this.dragDropEvents1_DragOver);
            this.dragDropEvents1.DragDrop += new DevExpress.Utils.DragDrop.DragDropEventHandler(this.dragDropEvents1_DragDrop);
            // 
            // xctrlItemTreeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlItemTreeList";
            this.Size = new System.Drawing.Size(600, 350);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_treeListItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion // Component Designer
    }
}
