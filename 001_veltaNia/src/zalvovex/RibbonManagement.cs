/*
 * Manages the application's main DevExpress ribbon through one shared instance, in two ways. Each
 * module ribbon passed to RegisterModule gets its own page category. UpdateRibbonForModules then
 * shows the categories of the chosen modules and fills them with copies of the module pages, which
 * are built once and cached. Every copied item is recorded against its source, so enabled and
 * visibility changes raised through SubscribeToEvents reach the copies. Separately,
 * AddFromAnotherRibbon merges pages, groups, toolbar and application-menu items from other ribbons
 * into the main ribbon and tags each added element with an Allocation node from a key tree; the
 * Remove methods later delete every element tagged with a node and its children. Further helpers
 * show or hide elements by a RibbonVisibilityItems tag or the BETA page text, select pages and set
 * the error-status category.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using easyLC;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ixderen;

namespace zalvovex
{
    /// <summary>
    /// Initialize must run before Instance is read. The constructor is public too, so an instance
    /// built directly is separate from the shared one.
    /// </summary>
    public class RibbonManagement
    {
        /// <summary>
        /// Holds a text, a color and an active flag for a category; it has properties only and no
        /// behaviour.
        /// </summary>
        public class CategorySettings
        {
            public string Text { get; set; }
            public Color Color { get; set; }
            public bool IsActive { get; set; }
        }

        public class ModuleSettings
        {
            public Enum Category { get; set; }
            public string PageToSelect { get; set; }
        }
        
        /// <summary>
        /// Node of the key tree used by AddFromAnotherRibbon: it names one merge by its key, keeps
        /// the source ribbon and holds the merges nested under it. Main-ribbon elements are tagged
        /// with the node object itself and removal compares tags by reference, so the node's
        /// identity, not its key, links it to its elements.
        /// </summary>
        public class Allocation
        {
            public RibbonControl _Ribbon;
            public string _KeyName = "";
            public List<Allocation> _Allocations = new List<Allocation>();
            public Allocation(String keyname, RibbonControl ribbon)
            {
                _KeyName = keyname;
                _Ribbon = ribbon;
            }
                        
            /// <summary>
            /// Depth-first search of the descendants only; this node's own key is never compared.
            /// With children A (holding C) and B, a search for C checks A, then A's subtree, finds
            /// C and never reaches B. Returns the first match, or null.
            /// </summary>
            public Allocation getAllocation(String key)
            {
                foreach (Allocation z in _Allocations)
                {
                    if (z._KeyName == key)
                    {
                        return z;
                    }
                    else
                    {
                        Allocation found = z.getAllocation(key);
                        if (found != null) return found;
                    }
                }
                return null;
            }
            /// <summary>
            /// Clears only the child list; ribbon elements tagged with the dropped nodes stay in
            /// the ribbon.
            /// </summary>
            public void deleteAllocations()
            {
                _Allocations.Clear();
            }
            /// <summary>
            /// Removes the first node that is the same object as allocation from anywhere in this
            /// subtree. Children are checked from last to first, and each is searched in depth
            /// before the previous one; returns false when the node is not found.
            /// </summary>
            public Boolean deleteAllocation(Allocation allocation)
            {       
                for (Int32 i = _Allocations.Count - 1;i > -1;i--)
                {
                    if (_Allocations[i] == allocation)
                    {
                        _Allocations.RemoveAt(i);
                        return true;
                    }
                    else if (_Allocations[i].deleteAllocation(allocation))
                    {
                        return true;
                    }                    
                }
                return false;
            }
        }

        /// <summary>
        /// Maps each source item to the copies CloneBarItem made of it, so TrySetVisibility and
        /// TrySetEnableStatus can copy the source state onto them. Entries are only ever added
        /// here.
        /// </summary>
        private readonly Dictionary<BarItem, IList<BarItem>> _barItemClones = new Dictionary<BarItem, IList<BarItem>>();
        /// <summary>
        /// Root nodes of the allocation tree; nested merges hang below them.
        /// </summary>
        public List<Allocation> _Zuweisungen = new List<Allocation>();
        public Dictionary<String, RibbonControl> _SavedRibbons = new Dictionary<string, RibbonControl>();
        /// <summary>
        /// Key of the last AddFromAnotherRibbon call that added at least one page;
        /// RemoveLastAddedRibbonKey removes by it.
        /// </summary>
        public String _LastAddedKey = "";

        private RibbonControl mainRibbon;
        /// <summary>
        /// Source ribbons per module as passed to RegisterModule; registering the same module again
        /// replaces its list.
        /// </summary>
        private readonly Dictionary<ModuleInfo, List<RibbonControl>> moduleRibbons;
        /// <summary>
        /// Modules whose categories the last UpdateRibbonForModules call filled; SelectPage accepts
        /// only these.
        /// </summary>
        private readonly List<ModuleInfo> activeModules;
        /// <summary>
        /// Cloned pages per module name. They are built on a module's first activation and reused
        /// afterwards, so later changes to the source ribbons are not picked up and each module
        /// adds one set of copies to the clone map.
        /// </summary>
        private readonly Dictionary<String, List<RibbonPage>> pageCache;
        
        /// <summary>
        /// Pages whose text equals this, ignoring case, are switched by ToggleBetaPages.
        /// </summary>
        private const String BETA_TEXT = "BETA";
        private const String BASE_CATEGORY_TEXT = "Basis";
        
        private static RibbonManagement _instance;

        public RibbonManagement (RibbonControl ribbonControl)
        {
            // Only stores the ribbon and creates empty maps; categories are added later by
            // RegisterModule.
            mainRibbon = ribbonControl;
            moduleRibbons = new Dictionary<ModuleInfo, List<RibbonControl>>();
            activeModules = new List<ModuleInfo>();
            pageCache = new Dictionary<string, List<RibbonPage>>();
        }
        private static readonly object _lock = new object();
        /// <summary>
        /// Throws InvalidOperationException until Initialize has run once.
        /// </summary>
        public static RibbonManagement Instance
        {
            get
            {
                if (_instance == null)
                {
                    throw new InvalidOperationException("RibbonManagement wurde noch nicht initialisiert");
                }
                return _instance;
            }
        }
        // Initialisierungsmethode
        public static void Initialize(RibbonControl ribbonControl)
        {
            // Double-checked creation. The outer check skips the lock once the instance exists,
            // and the inner check stops two threads that both passed the outer one from each
            // creating an instance. A later call builds no new instance but points the existing
            // one at the given ribbon, keeping registered modules, caches and allocations.
            if (_instance == null)
            {
                lock (_lock)
                {
                    if (_instance == null)
                    {
                        _instance = new RibbonManagement(ribbonControl);
                    } 
                }
            }
            else
            {
                _instance.mainRibbon = ribbonControl;
            }

        }

        // Methode zum Registrieren eines Moduls und seiner Ribbons
        public void RegisterModule(ModuleInfo module, List<RibbonControl> ribbons, RibbonCategories category, Color color, String categoryHeaderText = null)
        {
            // The module is the key, so a second registration replaces its ribbons but also adds
            // another category below.
            moduleRibbons[module] = ribbons;
            // The category's Name is the module name, which is how UpdateRibbonForModules and
            // SelectPage find it again. It is added to the main ribbon at once but stays hidden
            // unless the module is ModuleRegistry.easyGR; only UpdateRibbonForModules adds its
            // pages.
            var newCategory = new RibbonPageCategory(category.ToString(), color)
            { Name = module.ModuleName.ToString(), Text = categoryHeaderText ?? category.ToString() };
            mainRibbon.PageCategories.Add(newCategory);
            newCategory.Visible = module == ModuleRegistry.easyGR;
        }

        // Methode zum Aktualisieren der Ribbons basierend auf ausgewählten Modulen
        public void UpdateRibbonForModules(IEnumerable<ModuleInfo> modulesToActivate)
        {
            // Deaktiviere alle vorhandenen Kategorien und entferne die Seiten
            foreach (RibbonPageCategory category in mainRibbon.PageCategories.Cast<RibbonPageCategory>())
            {
                // Every category, including ones not made by RegisterModule, is hidden and emptied
                // first, so only the modules passed in this call remain shown. Clearing detaches
                // the cached copies, which are added back below.
                category.Visible = false;
                category.Pages.Clear();
            }
            activeModules.Clear();
            // Aktualisiere die Ribbons für die ausgewählten Module
            foreach (var module in modulesToActivate)
            {
                // Modules never registered are skipped silently and do not become active.
                if (moduleRibbons.ContainsKey(module))
                {
                    activeModules.Add(module);
                    
                    var category = mainRibbon.PageCategories.GetCategoryByName(module.ModuleName);
                    // A missing category ends the whole update, so modules later in the sequence
                    // are neither activated nor shown.
                    if (category == null) return;
                    
                    category.Visible = true;

                    // First activation of this module: clone the pages of all its source ribbons,
                    // with page text coloured in the category's back color, and cache them under
                    // the module name.
                    if (!pageCache.ContainsKey(module.ModuleName))
                    { 
                        var moduleRibbonList = moduleRibbons[module];
                        var clonedPages = new List<RibbonPage>();

                        foreach (var moduleRibbon in moduleRibbonList)
                        {
                            // Copies are joined into one list in ribbon order, then page order
                            // within each ribbon.
                            clonedPages.AddRange(ClonePages(moduleRibbon.Pages, category.Appearance.BackColor));
                        }

                        pageCache[module.ModuleName] = clonedPages;
                    }

                    // The same cached page objects are added on every activation, so no new copies
                    // are made.
                    foreach (var page in pageCache[module.ModuleName])
                    {
                        category.Pages.Add(page);
                    }
                }
               
            }
        }

        /// <summary>
        /// T picks the element kind: RibbonPage, RibbonPageGroup or BarItem. Any other type throws
        /// NotSupportedException before anything changes. Two passes run, one over pages inside
        /// categories and one over the main ribbon's own pages. Each pass changes at most the first
        /// element whose Tag equals itemEnum, so if several elements in one pass carry the same
        /// tag, only the first is affected.
        /// </summary>
        public void SetVisibility<T>(RibbonVisibilityItems itemEnum, Boolean visible) where T : class
        {
            //Suchen in Pagecategories
            if (typeof(T) == typeof(RibbonPage))
            {
                SetVisibilityForItems(mainRibbon.PageCategories.Cast<RibbonPageCategory>().SelectMany(c => c.Pages.OfType<RibbonPage>()), itemEnum, visible);
            }
            else if (typeof(T) == typeof(RibbonPageGroup))
            {
                SetVisibilityForItems(mainRibbon.PageCategories.Cast<RibbonPageCategory>().SelectMany(c => c.Pages).SelectMany(p => p.Groups.OfType<RibbonPageGroup>()), itemEnum, visible);
            }
            else if (typeof(T) == typeof(BarItem))
            {
                // For BarItem the links are walked and the match is made on the linked item's Tag.
                SetVisibilityForBarItems(mainRibbon.PageCategories.Cast<RibbonPageCategory>().SelectMany(c => c.Pages.SelectMany(p => p.Groups.SelectMany(g => g.ItemLinks.OfType<BarItemLink>()))), itemEnum, visible);
            }
            else
            {
                throw new NotSupportedException("Typ wird nicht unterstützt: " + typeof(T).Name);
            }
            //Suchen im Mainribbon
            if (typeof(T) == typeof(RibbonPage))
            {
                SetVisibilityForItems(mainRibbon.Pages.OfType<RibbonPage>(), itemEnum, visible);
            }
            else if (typeof(T) == typeof(RibbonPageGroup))
            {
                SetVisibilityForItems(mainRibbon.Pages.SelectMany(p => p.Groups.OfType<RibbonPageGroup>()), itemEnum, visible);
            }
            else if (typeof(T) == typeof(BarItem))
            {
                SetVisibilityForBarItems(mainRibbon.Pages.SelectMany(p => p.Groups.SelectMany(g => g.ItemLinks.OfType<BarItemLink>())), itemEnum, visible);
            }
            else
            {
                throw new NotSupportedException("Typ wird nicht unterstützt: " + typeof(T).Name);
            }
        }
        /// <summary>
        /// Both casts are tried on every item, so one method serves page and group sequences alike;
        /// the loop stops at the first element whose Tag matches.
        /// </summary>
        private void SetVisibilityForItems<TItem>(IEnumerable<TItem> items, RibbonVisibilityItems itemEnum, Boolean visible) where TItem : class
        {
            foreach (var item in items)
            {
                // Setze Sichtbarkeit für RibbonPage
                var page = item as RibbonPage;
                if (page?.Tag is RibbonVisibilityItems pageItemEnum && pageItemEnum == itemEnum)
                {
                    page.Visible = visible;
                    break;
                }
                // Setze Sichtbarkeit für RibbonPageGroup
                var group = item as RibbonPageGroup;
                if (group?.Tag is RibbonVisibilityItems groupItemEnum && groupItemEnum == itemEnum)
                {
                    group.Visible = visible;
                    break;
                }
            }
        }
        /// <summary>
        /// Stops at the first link whose item carries the tag; visible maps to Always, hidden to
        /// Never.
        /// </summary>
        private void SetVisibilityForBarItems(IEnumerable<BarItemLink> links, RibbonVisibilityItems itemEnum, Boolean visible)
        {
            foreach (var link in links)
            {
                if (link.Item.Tag is RibbonVisibilityItems enumTag && enumTag == itemEnum)
                {
                    link.Item.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
                    break;
                }
            }
        }
        /// <summary>
        /// Matches pages by their text only, ignoring case, both in categories and on the main
        /// ribbon; ToList takes a copy of each page collection before looping.
        /// </summary>
        public void ToggleBetaPages(Boolean areVisible)
        {
            foreach (RibbonPageCategory category in mainRibbon.PageCategories.Cast<RibbonPageCategory>())
            {
                foreach (RibbonPage page in category.Pages.ToList())
                {
                    if (page.Text.Equals(BETA_TEXT, StringComparison.OrdinalIgnoreCase))
                    {
                        page.Visible = areVisible;
                    }
                }
            }

            foreach (RibbonPage mainPage in mainRibbon.Pages.ToList())
            {
                if (mainPage.Text.Equals(BETA_TEXT, StringComparison.OrdinalIgnoreCase))
                {
                    mainPage.Visible = areVisible;
                }
            }
        }
        /// <summary>
        /// Builds new page and group objects; only the bar items go through CloneBarItem, which
        /// records them in the clone map. Every group is created expanded, whatever the source
        /// group's state.
        /// </summary>
        private List<RibbonPage> ClonePages(RibbonPageCollection pages, Color categoryBackColor)
        {
            var clonedPages = new List<RibbonPage>();

            foreach (RibbonPage page in pages)
            {
                var clonedPage = new RibbonPage
                {
                    Text = page.Text,
                    Name = page.Name,
                    Tag = page,
                };
                clonedPage.Appearance.ForeColor = categoryBackColor;
                clonedPage.AppearanceSelected.ForeColor = categoryBackColor;
                clonedPage.Visible = page.Visible;
                // The Tag ends as the source page's Tag, replacing the initializer value, so
                // RibbonVisibilityItems tags still let SetVisibility find the copy.
                clonedPage.Tag = page.Tag;
                foreach (RibbonPageGroup group in page.Groups)
                {
                    var clonedGroup = new RibbonPageGroup
                    {
                        Text = group.Text,
                        Name = group.Name,
                        Tag = group.Tag,
                        Visible = group.Visible,
                        ItemsLayout = group.ItemsLayout,
                        AllowTextClipping = group.AllowTextClipping,
                        State = RibbonPageGroupState.Expanded
                    };

                    foreach (BarItemLink link in group.ItemLinks)
                    {
                        // Links without an item are skipped; BeginGroup is taken from the link so
                        // separators stay where they were.
                        if (link.Item != null)
                        {
                            var clonedItem = CloneBarItem(link.Item);
                            // For a combo-box edit item CloneBarItem returns the source itself, so
                            // these text settings then change the source item as well.
                            clonedItem.ItemAppearance.Normal.TextOptions.Trimming = Trimming.Word;
                            clonedItem.ItemAppearance.Normal.TextOptions.WordWrap = WordWrap.Wrap;
                            clonedGroup.ItemLinks.Add(clonedItem).BeginGroup = link.BeginGroup;
                        }
                    }

                    clonedPage.Groups.Add(clonedGroup);
                }

                clonedPages.Add(clonedPage);
            }

            return clonedPages;
        }
        /// <summary>
        /// Lazy iterator: no copy is changed until the result is enumerated. It yields the sources
        /// that have no recorded copies, so a caller can handle those another way.
        /// </summary>
        public IEnumerable<BarItem> TrySetVisibility(IEnumerable<BarItem> sources)
        {
            foreach (var source in sources)
            {
                if (!TrySetVisibility(source))
                {
                    yield return source;
                }
            }
        }
        /// <summary>
        /// Copies the source's current Visibility onto every recorded copy; returns false if the
        /// source was never cloned.
        /// </summary>
        public Boolean TrySetVisibility(BarItem source)
        {
            if (!_barItemClones.TryGetValue(source, out IList<BarItem> clones)) return false;
            foreach (var clone in clones)
            {
                clone.Visibility = source.Visibility;
            }
            return true;
        }
        /// <summary>
        /// Lazy like TrySetVisibility; it yields the sources without copies only as the result is
        /// enumerated.
        /// </summary>
        public IEnumerable<BarItem> TrySetEnableStatus(IEnumerable<BarItem> sources)
        {
            foreach (var source in sources)
            {
                if (!TrySetEnableStatus(source))
                {
                    yield return source;
                }
            }
        }
        /// <summary>
        /// Copies the source's current Enabled onto every recorded copy; returns false if the
        /// source was never cloned.
        /// </summary>
        public Boolean TrySetEnableStatus(BarItem source)
        {
            if (!_barItemClones.TryGetValue(source, out IList<BarItem> clones)) return false;
            foreach (var clone in clones)
            {
                clone.Enabled = source.Enabled;
            }
            return true;
        }
        /// <summary>
        /// Three cases. A BarButtonItem becomes a new button with caption, images, style, tooltip,
        /// drop-down control and state copied. A BarEditItem becomes a new item sharing the same
        /// repository editor, unless that editor is a RepositoryItemComboBox. Any other item
        /// becomes a plain button carrying only its caption and search tags.
        /// </summary>
        private BarItem CloneBarItem(BarItem sourceItem)
        {
            // Erstelle einen neuen Button, der die gleichen Eigenschaften wie der Original-Button hat
            if (sourceItem is BarButtonItem sourceButton)
            {
                var clonedButtonItem = new BarButtonItem
                {
                    Caption = sourceButton.Caption,
                    Name = sourceButton.Name,
                    RibbonStyle = sourceButton.RibbonStyle,
                    Visibility = sourceButton.Visibility,
                    ImageOptions =
                    {
                        SvgImage = sourceButton.ImageOptions.SvgImage,
                        Image = sourceButton.ImageOptions.Image,
                    },
                    SearchTags = sourceButton.SearchTags,
                    Tag = sourceButton.Tag,
                    SuperTip = sourceButton.SuperTip,
                    ActAsDropDown = sourceButton.ActAsDropDown,
                    ButtonStyle = sourceButton.ButtonStyle,
                    DropDownControl = sourceButton.DropDownControl,
                    Enabled = sourceButton.Enabled
                };
                // Clicks are forwarded rather than copied, so handlers attached to the source,
                // even later, run when the copy is clicked.
                clonedButtonItem.ItemClick += (s, e) => sourceButton.PerformClick();
                // Füge den geklonten Button zum BarItemClones-Dictionary hinzu
                AddToBarItemClones(sourceButton, clonedButtonItem);
                return clonedButtonItem;

            }
            else if (sourceItem is BarEditItem sourceEditItem)
            {
                // Überprüfen, ob das Edit ein RepositoryItemComboBox ist
                if (sourceEditItem.Edit is RepositoryItemComboBox)
                {
                    // The source item itself is placed in the copied page and is not recorded, so
                    // enable and visibility events report it as not cloned.
                    return sourceEditItem;
                }
                var barEditItem = new BarEditItem
                {
                    Caption = sourceEditItem.Caption,
                    Edit = sourceEditItem.Edit,
                    Name = sourceEditItem.Name,
                    Tag = sourceEditItem.Tag,
                    Enabled = sourceEditItem.Enabled,
                    Visibility = sourceEditItem.Visibility
                };
                AddToBarItemClones(sourceEditItem, barEditItem);
                return barEditItem;
            }
            else
            {
                var clonedButtonItem = new BarButtonItem
                {
                    Caption = sourceItem.Caption,
                    SearchTags = sourceItem.SearchTags
                };
                AddToBarItemClones(sourceItem, clonedButtonItem);
                return clonedButtonItem;
            }
            
        }
        private void AddToBarItemClones(BarItem source, BarItem clone)
        {
            AddToDictionary(_barItemClones, source, clone);
        }
        /// <summary>
        /// Appends to the existing list for the source, so a source cloned more than once keeps all
        /// its copies.
        /// </summary>
        private void AddToDictionary<T>(IDictionary<T, IList<T>> dictionary, T source, T clone)
        {
            if (dictionary.TryGetValue(source, out IList<T> cloneList))
            {
                cloneList.Add(clone);
            }
            else
            {
                dictionary.Add(source, new List<T> { clone });
            }
        }
        /// <summary>
        /// module must be among those activated by the last UpdateRibbonForModules, else
        /// InvalidOperationException. Without a page the category's first page is selected. With
        /// one, the first category page whose Name or Text equals the given page's is chosen, so a
        /// source page from the module ribbon can stand for its copy.
        /// </summary>
        public void SelectPage(ModuleInfo module, RibbonPage page = null)
        {
            if (!activeModules.Contains(module))
            {
                throw new InvalidOperationException($"Das angeforderte Modul {module} ist nicht aktiv.");
            }

            var category = mainRibbon.PageCategories.GetCategoryByName(module.ModuleName.ToString());
            if (category == null)
            {
                throw new ArgumentException($"Die angeforderte Kategorie für Modul {module} konnte nicht gefunden werden.");
            }

            if (page == null)
            {
                mainRibbon.SelectedPage = category.Pages[0];
                return;
            }

            var pageToSelect = category.Pages.FirstOrDefault(p => p.Name == page.Name || p.Text == page.Text);
            if (pageToSelect == null)
            {
                throw new ArgumentException($"Die Seite {page.Name} konnte nicht in Modul {module} gefunden werden.");
            }
            mainRibbon.SelectedPage = pageToSelect;
        }
        /// <summary>
        /// Acts only when a category named Fehlerstatus exists; otherwise nothing happens. When
        /// enabled, the text includes the save-warning delay from the internal options: a delay of
        /// 5 gives "Projekt wurde geändert seit 5 Minuten", while a delay of exactly 1 gives the
        /// text without minutes.
        /// </summary>
        public void changeErrorStatus(Boolean isEnabled)
        {
            RibbonPageCategory category = mainRibbon.PageCategories.GetCategoryByName("Fehlerstatus");
            if (category != null)
            {
                if (isEnabled)
                {
                    Int32 delay = baseModuleInterface._Instance._InternalOptions.ShowSaveWarningDelay;
                    if (delay == 1)
                    {
                        category.Text = "Projekt wurde geändert"; // Bei Fehler
                    }
                    else
                    {
                        category.Text = "Projekt wurde geändert seit " + delay.ToString() + " Minuten"; // Bei Fehler
                    }
                    category.Appearance.BackColor = Color.Red;
                    category.Appearance.ForeColor = Color.White;
                }
                else
                {
                    category.Text = "Projekt aktuell"; // Bei Erfolg
                    category.Appearance.BackColor = Color.DimGray;
                    category.Appearance.ForeColor = Color.White;
                }
            }
        }
        /// <summary>
        /// Removes every child of the node together with its ribbon elements and keeps the node
        /// itself.
        /// </summary>
        public void RemoveRibbonChildItemsByAllocation(Allocation Allocation)
        {
            RemoveRibbonChildItemsByAllocation(Allocation, new List<Allocation>());
        }
        public void RemoveRibbonChildItemsByAllocation(Allocation Allocation, Allocation NotToDeleteAllocation)
        {
            RemoveRibbonChildItemsByAllocation(Allocation, new List<Allocation>() { NotToDeleteAllocation });
        }
        /// <summary>
        /// Children are handled from last to first, because removing one takes it out of the list
        /// being walked; a null list protects nothing. Each protected key is looked up in the whole
        /// subtree of the parent, not of the current child, so if any protected key is found below
        /// the parent, no child is removed. AddFromAnotherRibbon calls this before attaching the
        /// new node, whose key it has just found absent, so there every existing child is removed.
        /// </summary>
        public void RemoveRibbonChildItemsByAllocation(Allocation Allocation, List<Allocation> NotToDeleteAllocations)
        {
            for (Int32 z = Allocation._Allocations.Count - 1;z >= 0;z--)
            {
                Boolean _delete = true;
                if (NotToDeleteAllocations != null)
                {
                    foreach (Allocation NotToDeleteAllocation in NotToDeleteAllocations)
                    {
                        if (Allocation.getAllocation(NotToDeleteAllocation._KeyName) != null)
                        {
                            _delete = false;
                            break;
                        }
                    }
                }                
                if (_delete)
                {
                    RemoveRibbonItemsByAllocation(Allocation._Allocations[z]);
                }
                                
            }            
        }        
        /// <summary>
        /// An unknown key gives null, which RemoveRibbonItemsByAllocation ignores.
        /// </summary>
        public void RemoveRibbonItemsByKey(String key)
        {
            Allocation DelAllocation = getAllocation(key);
            RemoveRibbonItemsByAllocation(DelAllocation);
        }
        /// <summary>
        /// Removes the node's children first, deepest first. It then removes every toolbar link,
        /// application-menu link, page, group, group item and drop-down popup item whose Tag is
        /// this very node object, and finally takes the node out of the tree. All loops run from
        /// the end so RemoveAt does not shift elements not yet visited. Any exception is shown in a
        /// message box and ends the removal, leaving the node in the tree.
        /// </summary>
        private void RemoveRibbonItemsByAllocation(Allocation DelAllocation)
        {
            
            try
            {                
                if (DelAllocation == null) return;
                for (Int32 z = DelAllocation._Allocations.Count - 1; z >= 0; z--)
                {
                    Allocation _Alloc = DelAllocation._Allocations[z];
                    RemoveRibbonItemsByAllocation(_Alloc);
                }                
                for (Int32 i = mainRibbon.Toolbar.ItemLinks.Count - 1;i >= 0;i--)
                {
                    BarItem _item = mainRibbon.Toolbar.ItemLinks[i].Item;
                    if (_item.Tag != null)
                    {
                        if (_item.Tag == DelAllocation)
                        {
                            mainRibbon.Toolbar.ItemLinks.RemoveAt(i);
                            continue;
                        }
                    }                   
                    
                }
                ApplicationMenu mainAppMenu = mainRibbon.ApplicationButtonDropDownControl as ApplicationMenu;
                if (mainAppMenu != null)
                {
                    for (Int32 i = mainAppMenu.ItemLinks.Count - 1; i >= 0; i--)
                    {
                        if (mainAppMenu.ItemLinks[i].Item.Tag == DelAllocation) mainAppMenu.ItemLinks.RemoveAt(i);
                    }
                }
                for (Int32 i = mainRibbon.Pages.Count - 1;i >= 0;i--)
                {
                    RibbonPage _page = mainRibbon.Pages[i];
                    if (_page.Tag != null)
                    {
                        // A page added whole by the merge carries the node itself; removing it
                        // takes its groups along, so the loop moves to the next page.
                        if (_page.Tag == DelAllocation)
                        {
                            mainRibbon.Pages.RemoveAt(i);
                            continue;
                        }
                    }                    
                    for (Int32 a = _page.Groups.Count - 1;a >= 0;a--)
                    {
                        RibbonPageGroup _group = _page.Groups[a];
                        if (_group.Tag != null)
                        {
                            // A group added whole to an existing page carries the node; removing
                            // it takes its items along.
                            if (_group.Tag == DelAllocation)
                            {
                                _page.Groups.RemoveAt(a);
                                continue;
                            }
                        }
                        for (Int32 j = _group.ItemLinks.Count - 1;j >= 0;j--)
                        {
                            BarItem _item = _group.ItemLinks[j].Item;
                            // Items merged into an existing drop-down button are tagged on that
                            // button's popup items, so drop-down buttons are searched one level
                            // deeper.
                            if (_item is BarButtonItem && (_item as BarButtonItem).ButtonStyle == BarButtonStyle.DropDown)
                            {
                                
                                if ((_item as BarButtonItem).DropDownControl != null)
                                {
                                    if ((_item as BarButtonItem).DropDownControl is PopupMenu)
                                    {                                        
                                        for (Int32 k = _group.ItemLinks.Count - 1;k >= 0;k--)
                                        {
                                            PopupMenu popup = (_item as BarButtonItem).DropDownControl as PopupMenu;
                                            for (Int32 y = popup.ItemLinks.Count - 1; y > -1; y--)
                                            {
                                                BarItem popup_item = popup.ItemLinks[y].Item;

                                                if (popup_item.Tag != null)
                                                {
                                                    if (popup_item.Tag == DelAllocation)
                                                    {
                                                        popup.ItemLinks.RemoveAt(y);
                                                    }
                                                }
                                            }  
                                            
                                        }
                                    }
                                }
                            }
                            // Items merged into an existing group carry the node in their own Tag.
                            if (_item.Tag != null)
                            {
                                if (_item.Tag == DelAllocation)
                                {
                                    _group.ItemLinks.RemoveAt(j);
                                }
                            }
                        }
                    }
                }
                // Removes the node wherever it sits in the tree; for a nested node this takes it
                // out of its parent's child list.
                Boolean gelöscht = deleteAllocation(DelAllocation);
               
            }
            catch (Exception ex)
            {
                DialogResult res = MessageBox.Show(ex.Message);
            }
                            
        }
        /// <summary>
        /// The key is not cleared afterwards, so a second call finds no node and does nothing.
        /// </summary>
        public void RemoveLastAddedRibbonKey()
        {
            if (!String.IsNullOrEmpty(_LastAddedKey))
            {
                RemoveRibbonItemsByKey(_LastAddedKey);
            }
        }
        /// <summary>
        /// Root merge with no toolbar or application-menu items; pages are appended, or inserted
        /// from ribbonInsertIndex.
        /// </summary>
        public void AddFromAnotherRibbon(String key, RibbonControl ribbon, Int32 ribbonInsertIndex, Int32 selectedRibbonPageIndex)
        {
            AddFromAnotherRibbon(key, "", false, ribbon, ribbonInsertIndex, selectedRibbonPageIndex, false, -1, false, -1);
        }
        /// <summary>
        /// Like the shorter overload, but the node goes under parentKey, optionally removing the
        /// parent's other children first.
        /// </summary>
        public void AddFromAnotherRibbon(String key, String parentKey, Boolean clearParentChilds,RibbonControl ribbon, Int32 ribbonInsertIndex, Int32 selectedRibbonPageIndex)
        {
            AddFromAnotherRibbon(key, parentKey, clearParentChilds, ribbon, ribbonInsertIndex, selectedRibbonPageIndex, false, -1, false, -1);
        }
        /// <summary>
        /// Merges another ribbon into the main ribbon under key, and does nothing if the key
        /// already exists anywhere in the tree. An index of -1 means append. Any other index is
        /// where the first element goes, and it advances by one per element so source order is
        /// kept: toolBarInsertIndex 2 with three toolbar items puts them at 2, 3 and 4. Toolbar and
        /// application-menu items are the source ribbon's own objects, with their Tag overwritten
        /// by the new node. Errors are shown in a message box and stop the merge part way.
        /// </summary>
        public void AddFromAnotherRibbon(String key,String parentKey, Boolean clearParentChilds, RibbonControl ribbon, 
            Int32 ribbonInsertIndex, 
            Int32 selectedRibbonPageIndex, 
            Boolean addToolbar,Int32 toolBarInsertIndex,
            Boolean addApplicationMenu,Int32 appMenuInsertIndex)
        {
            try
            {
                if (getAllocation(key) != null)
                {
                    return;
                }
                Allocation Alloc = new Allocation(key, ribbon);
                // An empty parentKey makes a root node. If parentKey is not found, the node is
                // attached nowhere, yet the elements below are still added with it as their tag,
                // and getAllocation cannot find it later.
                if (String.IsNullOrEmpty(parentKey))
                {
                    _Zuweisungen.Add(Alloc);
                }
                else
                {
                    Allocation parAlloc = getAllocation(parentKey);
                    if (parAlloc != null)
                    {
                        if (parAlloc.getAllocation(Alloc._KeyName) == null)
                        {
                            // Runs only the first time this key goes under the parent, before the
                            // new node is attached.
                            if (clearParentChilds) RemoveRibbonChildItemsByAllocation(parAlloc, Alloc);
                            parAlloc._Allocations.Add(Alloc);
                        }      
                    }
                }

                if (addToolbar)
                {
                    for (Int32 i = 0;i < ribbon.Toolbar.ItemLinks.Count;i++)
                    {
                        BarItem _item = ribbon.Toolbar.ItemLinks[i].Item;
                        _item.Tag = Alloc;
                        if (toolBarInsertIndex == -1)
                        {
                            mainRibbon.Toolbar.ItemLinks.Add(_item);
                        }
                        else
                        {
                            mainRibbon.Toolbar.ItemLinks.Insert(toolBarInsertIndex, _item);
                            toolBarInsertIndex = toolBarInsertIndex + 1;
                        }

                    }
                }
                if (addApplicationMenu)
                {
                    if (ribbon.ApplicationButtonDropDownControl != null && ribbon.ApplicationButtonDropDownControl is ApplicationMenu)
                    {
                        ApplicationMenu appicationMenu = ribbon.ApplicationButtonDropDownControl as ApplicationMenu;
                        ApplicationMenu mainAppicationMenu = new ApplicationMenu();
                        // Uses the main ribbon's application menu when it is an ApplicationMenu.
                        if (mainRibbon.ApplicationButtonDropDownControl != null)
                        {
                            if (mainRibbon.ApplicationButtonDropDownControl is ApplicationMenu)
                            {
                                mainAppicationMenu = mainRibbon.ApplicationButtonDropDownControl as ApplicationMenu;
                            }
                        }                       
                        for (Int32 i = 0; i < appicationMenu.ItemLinks.Count; i++)
                        {
                            BarItem _item = appicationMenu.ItemLinks[i].Item;
                            _item.Tag = Alloc;
                            if (appMenuInsertIndex == -1)
                            {
                                mainAppicationMenu.ItemLinks.Add(_item);
                            }
                            else
                            {
                                mainAppicationMenu.ItemLinks.Insert(appMenuInsertIndex, _item);
                                appMenuInsertIndex = appMenuInsertIndex + 1;
                            }
                        }
                    }
                }

                for (Int32 i = 0;i < ribbon.Pages.Count;i++)
                {
                    // Pages are matched by text. A source page whose text already exists on the
                    // main ribbon is merged into that page; otherwise the cloned page is inserted
                    // whole.
                    RibbonPage _page = ribbon.Pages[i].Clone() as RibbonPage;
                    _page.Tag = Alloc;
                    RibbonPage mainPage = mainRibbon.Pages.GetPageByText(_page.Text);

                    if (mainPage != null)
                    {
                        
                        for (Int32 j = 0;j < _page.Groups.Count;j++)
                        {
                            RibbonPageGroup _group = _page.Groups[j].Clone() as RibbonPageGroup;
                            _group.Tag = Alloc;
                            Boolean groupFound = false;
                            for (Int32 z = 0;z < mainPage.Groups.Count;z++)
                            {
                                RibbonPageGroup _main_group = mainPage.Groups[z];
                                // Groups are matched by text; a group with no match is added
                                // whole, tagged with the node.
                                if (_group.Text == _main_group.Text)
                                {
                                    groupFound = true;
                                    for (Int32 a = 0;a < _group.ItemLinks.Count;a++)
                                    {
                                        Boolean found = false;
                                        for (Int32 y = _main_group.ItemLinks.Count - 1;y >= 0;y--)
                                        {
                                            // Items are matched by caption. When both matching
                                            // items are drop-down buttons and the new one has a
                                            // PopupMenu, its popup items are added to the main
                                            // item's drop-down instead of a second button. found
                                            // stays false if that popup is empty, and the item is
                                            // then added to the group.
                                            if (_main_group.ItemLinks[y].Caption == _group.ItemLinks[a].Caption)
                                            {
                                                if (_main_group.ItemLinks[y].Item is BarButtonItem)
                                                {
                                                    if ((_main_group.ItemLinks[y].Item as BarButtonItem).ButtonStyle == BarButtonStyle.DropDown)
                                                    {
                                                        if (_group.ItemLinks[a].Item is BarButtonItem)
                                                        {
                                                            if ((_group.ItemLinks[a].Item as BarButtonItem).ButtonStyle == BarButtonStyle.DropDown)
                                                            {
                                                                if ((_group.ItemLinks[a].Item as BarButtonItem).DropDownControl is PopupMenu)
                                                                {
                                                                    PopupMenu popup = (_group.ItemLinks[a].Item as BarButtonItem).DropDownControl as PopupMenu;
                                                                    PopupMenu mainPopup = (_main_group.ItemLinks[y].Item as BarButtonItem).DropDownControl as PopupMenu;
                                                                    for (Int32 x = 0;x < popup.ItemLinks.Count;x++)
                                                                    {
                                                                        BarItem popup_item = popup.ItemLinks[x].Item;
                                                                        popup_item.Tag = Alloc;
                                                                        mainPopup.ItemLinks.Add(popup_item);
                                                                        found = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Items with no caption match, or whose match is not a
                                        // pair of drop-down buttons, are added to the existing
                                        // group.
                                        if (!found)
                                        {
                                            BarItem _item = _group.ItemLinks[a].Item;
                                            _item.Tag = Alloc;                                            
                                            _main_group.ItemLinks.Add(_item);
                                        }                                        
                                    }                                    
                                }
                            }
                            if (!groupFound)
                            {
                                mainPage.Groups.Add(_group);
                            }

                        }                        
                    }
                    else
                    {
                        if (ribbonInsertIndex == -1)
                        {
                            mainRibbon.Pages.Add(_page);
                        }
                        else
                        {
                            mainRibbon.Pages.Insert(ribbonInsertIndex, _page);
                            ribbonInsertIndex = ribbonInsertIndex + 1;
                        }

                    }
                    // Set once per page, so a ribbon without pages leaves the previous key in
                    // place.
                    _LastAddedKey = key;                   
                }
                // selectedRibbonPageIndex indexes the main ribbon's pages as they are after the
                // merge, not the source ribbon's pages; -1 selects the first page.
                if (mainRibbon.Pages.Count > 0)
                {
                    if (selectedRibbonPageIndex != -1)
                    {
                        mainRibbon.SelectedPage = mainRibbon.Pages[selectedRibbonPageIndex];
                    }
                    else
                    {
                        mainRibbon.SelectedPage = mainRibbon.Pages[0];
                    }
                }

            }
            catch (Exception ex)
            {
                DialogResult res = MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Searches root nodes in order, each followed by its subtree, and returns the first node
        /// with the key, or null. An exception during the search is swallowed and yields null.
        /// </summary>
        public Allocation getAllocation(String key)
        {
            Allocation _alloc = null;
            try { 
                foreach (Allocation _Zuweisung in _Zuweisungen)
                {
                    if (_Zuweisung._KeyName == key)
                    {
                        _alloc = _Zuweisung;
                        break;
                    }
                    _alloc = _Zuweisung.getAllocation(key);
                    if (_alloc != null) break;
                }

            }
            catch
            {
            }
            return _alloc;
        }
        /// <summary>
        /// Same removal as Allocation.deleteAllocation but starting at the root list, so root and
        /// nested nodes alike can be removed.
        /// </summary>
        private Boolean deleteAllocation(Allocation allocation)
        {
            for (Int32 i = _Zuweisungen.Count - 1;i >= 0;i--)
            {
                if (_Zuweisungen[i] == allocation)
                {
                    _Zuweisungen.RemoveAt(i);
                    return true;
                }
                else if (_Zuweisungen[i].deleteAllocation(allocation))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Connects a cloneable ribbon's enabled and visibility events to the clone map, so state
        /// changes on its items are copied onto their copies in the module categories. Handlers are
        /// added on every call, so subscribing the same ribbon twice runs them twice.
        /// </summary>
        public void SubscribeToEvents(IRibbonCloneable ribbon)
        {
            ribbon.BarItemsEnabledChanged += RibbonCloneable_ButtonsEnabledChanged;
            ribbon.BarItemsVisibilityChanged += Ribbon_BarItemsVisibilityChanged;

        }
        private void Ribbon_BarItemsVisibilityChanged(object sender, BarItemEventArgs e)
        {
            var barItems = e.ToggledBarItems.ToList();
            // ToList forces the lazy TrySetVisibility to run; without enumeration no copy would
            // change.
            var notClonedItems = TrySetVisibility(barItems).ToList();
        }

        private void RibbonCloneable_ButtonsEnabledChanged(object sender, BarItemEventArgs e)
        {
            var barItems = e.ToggledBarItems.ToList();
            // ToList forces the lazy TrySetEnableStatus to run, which is what applies the enabled
            // state to the copies.
            var notClonedItems = TrySetEnableStatus(barItems).ToList();      
        }
    }
}
