using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using fennoNor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

public static class garvotorControlExtensions
{
    public static void SetVisibility(this BarItem barItem, bool isVisible)
    {
        barItem.Visibility = isVisible ? BarItemVisibility.Always :
            BarItemVisibility.Never;
    }

    public static void SetVisibility(this BaseLayoutItem layoutItem, bool isVisible)
    {
        layoutItem.Visibility = isVisible ? LayoutVisibility.Always :
            LayoutVisibility.Never;
    }

    public static void SetVisibility(this ContainerControl control, BaseLayoutItem item
        , bool isVisible)
    {
        SetVisibility(control, new List<(BaseLayoutItem, bool)> { new(item, isVisible) });
    }

    /// <summary>
    /// Hidden items shrink the container by the height of the tallest hidden item seen before the
    /// first visible one; once an item is visible, or when itemHeight &gt; 0 is passed, that value
    /// is fixed. Example: hidden 20, hidden 30, visible, hidden 50 gives Height -= 30.
    /// </summary>
    public static void SetVisibility(this ContainerControl control,
        List<(BaseLayoutItem item, bool isVisible)> itemList, int itemHeight = 0)
    {
        bool setItemHeight = itemHeight > 0;
        foreach ((BaseLayoutItem item, bool isVisible) in itemList)
        {
            if (isVisible)
            {
                item.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                // The first visible item freezes the amount at zero unless a positive itemHeight
                // was passed, so a list that starts with a visible item never changes the height.
                if (!setItemHeight)
                {
                    itemHeight = 0;
                    setItemHeight = true;
                }

            }
            else
            {
                item.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                if (!setItemHeight)
                {
                    if (item.Height > itemHeight) itemHeight = item.Height;
                }
            }
        }
        // Height is only ever reduced here, never restored, so calling this again with the same
        // items reduces it again.
        control.Height -= itemHeight;
    }

    /// <summary>
    /// Returns the same list so calls can be chained; an empty list is a no-op.
    /// </summary>
    public static T SetEnabled<T>(this T barItems, bool enabled) where T : IReadOnlyList<BarItem>
    {
        foreach (BarItem barItem in barItems) barItem.Enabled = enabled;
        return barItems;
    }

    /// <summary>
    /// Ermöglicht das Versenden weiterer Informationen, die dann im arg-Parameter repräsentiert werden.
    /// </summary>
    public static void OnIRibbonCloneableEvent(this IRibbonCloneable ribbon,
        RibbonCloneableEventHandler eventHandler,
        HashSet<BarItem> toggledBarItems)
    {
        eventHandler?.Invoke(ribbon, new BarItemEventArgs { ToggledBarItems = toggledBarItems });
    }

    /// <summary>
    /// Setzt "enabled" der Komponenten <see cref="Component.DisabledComponents<>"/>
    /// wieder auf "true", wenn <paramref name="enabled"/> = <see langword="true"/>.
    /// Setzt die Komponenten von <see cref="Component.GetBarItems">BarItems</see>
    /// und <see cref="Component.GetControls">Controls</see>,
    /// die auf "enabled" gesetzt sind, auf "enabled" = <see langword="false"/>.
    /// Die Rückgabe bezieht sich auf die Komponenten,
    /// die im ersten Durchlauf auf "enabled" = <see langword="false"/> gesetzt worden sind,
    /// nicht aber auf die <see cref="AdditionalComponents">Additional Components.</see>
    /// </summary>
    /// <returns>
    /// Returns a read only list of disabled components. Contains the disabled component reference for rebinding purpose.
    /// </returns>
    public static IReadOnlyList<Component> SetComponentsEnabled(this IComponentEnablingContainer componentContainer, bool enabled)
    {
        // Enabling re-enables exactly what the last disable call recorded, so components that were
        // already disabled before it stay disabled.
        List<Component?> list = [];
        if (enabled)
        {
            foreach (Component? component in componentContainer.DisabledComponents)
                if (component is BarItem barItem) barItem.Enabled = true;
                else if (component is Control control) control.Enabled = true;
            // The returned list is a read-only view over DisabledComponents itself, so the Clear
            // below empties it too; callers on the enable path get an empty list.
            list = componentContainer.DisabledComponents;
            componentContainer.DisabledComponents.Clear();
        }
        else
        {
            // Clearing first makes the record hold only this call's changes; disabling twice in a
            // row records nothing the second time, because everything is already disabled.
            componentContainer.DisabledComponents.Clear();
            // Only components still enabled are recorded, which keeps them apart from those
            // disabled for other reasons.
            foreach (BarItem barItem in componentContainer.GetBarItems().Where(i => i.Enabled))
            {
                componentContainer.DisabledComponents.Add(barItem);
                barItem.Enabled = false;
            }
            foreach (Control control in componentContainer.GetControls().Where(c => c.Enabled))
            {
                componentContainer.DisabledComponents.Add(control);
                control.Enabled = false;
            }
            list = componentContainer.DisabledComponents;
        }

        // Additional components are switched after the recorded ones and are never part of the
        // returned list.
        componentContainer.SetAdditionalComponentsEnabled(enabled);

        return list.AsReadOnly();
    }

    /// <summary>
    /// Setzt die <see cref="Control.Height">Height</see> des <paramref name="layoutItem"/>
    /// auf die angegebene, externe <paramref name="height">Höhe</paramref>
    /// plus <see cref="BaseLayoutItem">LayoutItem</see>.Padding.Height.
    /// </summary>
    /// <param name="height">Externe Höhe.</param>
    public static void SetHeight(this BaseLayoutItem layoutItem, int height)
    {
        // Example: height 20 with a padding height of 4 gives an item height of 24.
        layoutItem.Height = height + layoutItem.Padding.Height;
    }

    /// <summary>
    /// Sets the OriginalHeight-property. Used by Method "ResetToOriginalHeight".
    /// </summary>
    public static void SetOriginalHeight(this IHeightAdjustableControl control, int height)
    {
        control.OriginalHeight = height;
    }

    /// <summary>
    /// Sets the <see cref="Control.Height"/> to the <see cref="IHeightAdjustableControl.OriginalHeight">OriginalHeight</see>.
    /// </summary>
    public static void ResetToOriginalHeight(this IHeightAdjustableControl control)
    {
        control.Height = control.OriginalHeight;
    }

    /// <summary>
    /// Fills the <see cref="ComboBoxEdit.Properties">Properties</see>.<see cref="BaseOptions.Items">Items</see>
    /// with enum-items of type <typeparamref name="T"/>.
    /// </summary>
    /// <param name="selectedValue">The value of the item which should be selected.</param>
    public static void FillWithEnumValues<T>(this ComboBoxEdit comboBox, object? selectedValue = null) where T : Enum
    {
        // An empty filter means no filtering, so every value of T is listed.
        FillWithEnumValues(comboBox, new T[] { }, selectedValue);
    }

    /// <summary>
    /// Fills the <see cref="ComboBoxEdit.Properties">Properties</see>.<see cref="BaseOptions.Items">Items</see>
    /// with enum-items of type <typeparamref name="T"/>.
    /// </summary>
    /// <param name="filterList">Anzuzeigende Enum-Werte.</param>
    /// <param name="selectedValue">The value of the item which should be selected.</param>
    public static void FillWithEnumValues<T>(this ComboBoxEdit comboBox,
        IEnumerable<T> filterList,
        object? selectedValue = null) where T : Enum
    {
        comboBox.Properties.Items.Clear();
        IEnumerable<T> enumList = Enum.GetValues(typeof(T)).OfType<T>();
        // Intersect keeps the enum's declaration order and drops duplicates and values that T does
        // not declare.
        if (filterList.Count() > 0) enumList = enumList.Intersect(filterList);
        comboBox.Properties.Items.AddRange(enumList
            .Select(e => new DisplayComboBoxItem<T>(e.GetDescription(), e)).ToArray());
        // Compared through object.Equals, so selectedValue must be a boxed T; any other value,
        // including null, leaves the combo box with no selection.
        comboBox.SelectedItem = comboBox.Properties.Items.OfType<DisplayComboBoxItem<T>>()
            .FirstOrDefault(cb => cb.Value.Equals(selectedValue));
    }

    /// <summary>
    /// Cast the selected value of an combobox having items of <see cref="DisplayComboBoxItem{T}"/>
    /// to the value of the specified enum type <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">Enum type of the selected item.</typeparam>
    /// <returns>Cast from the selected value.</returns>
    public static T GetSelectedEnemValue<T>(this ComboBoxEdit comboBox) where T : Enum
    {
        // Accepts either a raw T or a DisplayComboBoxItem<T> as the selected item; anything else,
        // including no selection, yields default(T), the enum's zero value.
        return comboBox.SelectedItem is T ret
            ? ret
            : comboBox.SelectedItem is DisplayComboBoxItem<T> dcb
                ? dcb.Value
                : default;
    }
}
