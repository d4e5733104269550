// Stand-in for DevExpress XtraBars (WinForms bars library): enums, event arguments and delegates of the bars.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarCheckStyles { Standard, Radio }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemContentAlignment { Default, Near, Center, Far }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    [Flags] public enum BarLinkUserDefines { None = 0, PaintStyle = 1, Width = 2, KeyTip = 4, Caption = 8, Glyph = 16 }
    public enum BarStaticItemSize { None, Content, Spring }
    public enum ButtonGroupsLayout { Default, Auto, ThreeRows, TwoRows }
    public enum CheckBoxVisibility { None, BeforeText, AfterText }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(BarListItem item, int index) { Item = item; Index = index; }
        public BarListItem Item { get; }
        public int Index { get; }
    }
    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

    public class HighlightedLinkChangedEventArgs : EventArgs
    {
        public HighlightedLinkChangedEventArgs(BarItemLink link, BarItemLink prevLink) { Link = link; PrevLink = prevLink; }
        public BarItemLink Link { get; }
        public BarItemLink PrevLink { get; }
    }
    public delegate void HighlightedLinkChangedEventHandler(object sender, HighlightedLinkChangedEventArgs e);
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlColorScheme { Default, Yellow, Blue, Green, Orange, Purple, DarkBlue, Red, Teal, Office13, Dark }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, TabletOffice, OfficeUniversal, Office2016, Office2019, Office365 }
    public enum RibbonHitTest { None, PageHeader, PageHeaderCategory, PageGroup, Item, Gallery, StatusBar, Toolbar, ApplicationButton, PageHeaderRightItemLinks }
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonPageGroupItemsLayout { Default, OneRow, TwoRows, ThreeRows }
    public enum RibbonPageGroupState { Auto, Expanded, Collapsed }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }
    public enum ShowPageHeadersMode { Default, Show, Hide, ShowOnMultiplePages }
    public enum SearchItemPosition { Default, UnderGallery, OverGallery }
    public enum GalleryItemGroupCaptionAlignment { Left, Center, Right, Stretch }

    /// <summary>
    /// Holds only the hit area, the page and the item link, while DevExpress's RibbonHitInfo also
    /// reports the page group, gallery item and other elements under the point.
    /// </summary>
    public class RibbonHitInfo
    {
        public RibbonHitInfo(RibbonHitTest hitTest) { HitTest = hitTest; }
        public RibbonHitTest HitTest { get; }
        public RibbonPage Page { get; internal set; }
        public BarItemLink Item { get; internal set; }
    }

    public class RibbonCustomizationMenuEventArgs : EventArgs
    {
        public RibbonCustomizationMenuEventArgs(PopupMenu menu, RibbonHitInfo hitInfo) { CustomizationMenu = menu; HitInfo = hitInfo; }
        public PopupMenu CustomizationMenu { get; }
        public RibbonHitInfo HitInfo { get; }
        public bool ShowCustomizationMenu { get; set; } = true;
    }
    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);

    public class RibbonSearchMenuEventArgs : EventArgs
    {
        public RibbonSearchMenuEventArgs(string searchString) { SearchString = searchString; }
        public string SearchString { get; }
    }
    public delegate void RibbonSearchMenuEventHandler(object sender, RibbonSearchMenuEventArgs e);

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(object gallery, GalleryItem item) { Gallery = gallery; Item = item; }
        public object Gallery { get; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class GalleryItemEventArgs : EventArgs
    {
        public GalleryItemEventArgs(object gallery, GalleryItem item) { Gallery = gallery; Item = item; }
        public object Gallery { get; }
        public GalleryItem Item { get; }
    }
    public delegate void GalleryItemEventHandler(object sender, GalleryItemEventArgs e);
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum ItemCheckMode { None, SingleCheck, SingleRadio, Multiple, SingleRadioInGroup, SingleCheckInGroup }
    public enum ShowScrollBar { Auto, Show, Hide }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public enum RibbonEmptyAreaImageSizeMode { Clip, Stretch, ZoomInside, ZoomOutside, Centered }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton, CheckButton }
}

namespace DevExpress.XtraBars.Docking2010
{
    public class BaseButtonEventArgs : EventArgs
    {
        public BaseButtonEventArgs(DevExpress.XtraEditors.ButtonPanel.IBaseButton button) { Button = button; }
        public DevExpress.XtraEditors.ButtonPanel.IBaseButton Button { get; }
    }
    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);
}
