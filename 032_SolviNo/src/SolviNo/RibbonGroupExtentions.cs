using System.Linq;

namespace solvino
{
    internal static class RibbonGroupExtentions
    {
        /// <summary>
        /// Invokes a call to <c>Enabled</c> on all buttons (documented as <see cref="DevExpress.XtraBars.PopupMenuBase"/> and <see cref="DevExpress.XtraBars.IBarMenuButtonItem"/> for 
        /// <see cref="DevExpress.XtraBars.BarItemLink"/> in the ribbon group
        /// </summary>
        internal static void SetAllButtonsEnabledStatus(this DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup, bool enabled)
        {
            // Only top-level links of the group are visited here; a button whose drop-down is a
            // PopupMenu gets its menu items switched as well, one level deep.
            foreach (DevExpress.XtraBars.BarItemLink o in ribbonPageGroup.ItemLinks.Where(b => b is not null)) {

                o.Item.Enabled = enabled;

                if (o.Item is DevExpress.XtraBars.BarButtonItem item && item.DropDownControl is DevExpress.XtraBars.PopupMenu menu)
                    SetAllButtonsEnabledStatus(menu, enabled);
            }
        }

        /// <summary>
        /// Sets Enabled on every non-null link's item in the menu; nested submenus inside the popup
        /// are not descended into.
        /// </summary>
        internal static void SetAllButtonsEnabledStatus(this DevExpress.XtraBars.PopupMenuBase popupMenu, bool enabled)
        {
            foreach (var o in popupMenu.ItemLinks.Where(b => b is not null))
                o.Item.Enabled = enabled;
        }
    }
}
