using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

public class BarItemEventArgs : EventArgs
{
    public BarItemEventArgs()
    {
        ToggledBarItems = new HashSet<BarItem>();
    }

    public BarItemEventArgs(HashSet<BarItem> barItems)
    {
        // The exception names the property rather than the parameter, so callers see
        // ToggledBarItems in the message.
        if (barItems == null)
        {
            throw new ArgumentNullException(nameof(ToggledBarItems));
        }
        ToggledBarItems = barItems;
    }

    public HashSet<BarItem> ToggledBarItems { get; set; }
}

/// <summary>
/// Combo box item that shows a display string for a value.
/// </summary>
/// <typeparam name="T">type of <see cref="DisplayComboBoxItem{T}._value"/></typeparam>
public class DisplayComboBoxItem<T>
{
    protected T _value;
    protected string _displayString = string.Empty;
    /// <summary>
    /// Default constructor /w no params to this class is declared to facilitate object initialization.
    /// </summary>
    public DisplayComboBoxItem()
    {
    }

    public DisplayComboBoxItem(T value) : this()
    {
        _value = value;
    }

    /// <summary>
    /// Constructor for <code>DisplayComboBoxItem</code>.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="value"></param>
    public DisplayComboBoxItem(string name, T value) : this(value) { _displayString = name; }

    /// <summary>
    /// The value of this class
    /// </summary>
    public T Value { get { return _value; } }

    /// <summary>
    /// Overrides ToString()
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
        // An empty display string falls back to the value's text, and a null value then gives a
        // null string.
        if (_displayString != string.Empty)
        {
            return _displayString;
        }
        return _value?.ToString();
    }
}

public class garvotorFormBase : XtraForm, IHeightAdjustableControl, IComponentEnablingContainer, IRibbonCloneable
{
    /// <summary>
    /// Collection of <see cref="Component"/> that are currenlty disabled within the context of this container control
    /// </summary>
    public List<Component> DisabledComponents { get; } = new List<Component>();

    /// <summary>
    /// This event indicates that at least one items are toggled.
    /// </summary>
    public event RibbonCloneableEventHandler BarItemsEnabledChanged;

    /// <summary>
    /// This event indicates that at least one items become visible/invisible.
    /// </summary>
    public event RibbonCloneableEventHandler BarItemsVisibilityChanged;

    /// <summary>
    /// Gets the items managed by the control
    /// </summary>
    /// <returns></returns>
    /// <inheritdoc/>
    public virtual IEnumerable<BarItem> GetBarItems()
    {
        return new List<BarItem>();
    }

    /// <summary>
    /// Get each <see cref="Control"/> that is contained within this <see cref="XtraForm"/>. There should not be any <see cref="NavBarControl"/> within.
    /// 
    /// <br/>
    /// If this <see cref="XtraForm"/> does not have child <see cref="Control"/>s, then an empty collection should be returned.
    /// </summary>
    /// <returns>A collection representing all children <see cref="Control"/>s</returns>
    /// <inheritdoc/>
    public virtual IEnumerable<Control> GetControls()
    {
        return new List<Control>();
    }

    /// <summary>
    /// Sets <see cref="BarItem.Enabled"/> property of all <see cref="BarItem"/> that are managed by this <see cref="XtraForm"/>
    /// </summary>
    /// <param name="enabled">If <code>true</code>, sets <see cref="BarItem.Enabled"/> property to <code>true</code>.</param>
    public void SetComponentsEnabled(bool enabled)
    {
        // Despite its name, the returned collection is filtered to bar items, and only those are
        // reported in the event.
        var nonBarItems = garvotorControlExtensions.SetComponentsEnabled(this, enabled);
        // The event is raised even when the set is empty, so handlers must accept an empty set.
        OnBarItemsEnabledChanged(nonBarItems.OfType<BarItem>().ToHashSet());
    }

    /// <summary>
    /// Raises <see cref="BarItemsEnabledChanged"/> event.<br/>
    /// Indicates that <see cref="BarItem.Enabled"/> has changed.
    /// </summary>
    /// <param name="barItems"></param>
    protected void OnBarItemsEnabledChanged(HashSet<BarItem> barItems)
    {
        // Raising goes through the shared helper so that all three base classes report changes in
        // the same way.
        garvotorControlExtensions.OnIRibbonCloneableEvent(this, BarItemsEnabledChanged, barItems);
    }

    /// <summary>
    /// Raises <see cref="BarItemsVisibilityChanged"/> event.<br/>
    /// Indicates that <see cref="BarItem.Visibility"/> has changed.
    /// </summary>
    /// <param name="barItems"></param>
    protected void OnBarItemsVisibilityChanged(HashSet<BarItem> barItems)
    {
        garvotorControlExtensions.OnIRibbonCloneableEvent(this, BarItemsVisibilityChanged, barItems);
    }

    /// <summary>
    /// Implementations of this method should declare logic to set additionnal components that are also required to be enabled/disabled.
    /// </summary>
    /// <param name="enabled"></param>
    public virtual void SetAdditionalComponentsEnabled(bool enabled)
    {
    }

    /// <summary>
    /// Save possible height of this
    /// </summary>
    /// <param name="height"></param>
    public void SetOriginalHeight(int height)
    {
        // The stored height lives in OriginalHeight; the helper decides how it is saved, so do not
        // assign OriginalHeight directly if the helper does more.
        garvotorControlExtensions.SetOriginalHeight(this, height);
    }

    /// <summary>
    /// Sets it's height to an initial value
    /// </summary>
    public void ResetToOriginalHeight()
    {
        garvotorControlExtensions.ResetToOriginalHeight(this);
    }

    public int OriginalHeight
    {
        get;
        set;
    }

    /// <inheritdoc/>
    int IHeightAdjustableControl.Height
    {
        // Explicit implementation so that the interface reads and writes the real control height
        // through base, not a shadowing member.
        get { return base.Height; }
        set { base.Height = value; }
    }
}

public class garvotorRibbonBase : RibbonForm, IComponentEnablingContainer, IRibbonCloneable
{
    /// <summary>
    /// Collection of <see cref="Component"/> that are currenlty disabled within the context of this container control
    /// </summary>
    public List<Component> DisabledComponents { get; } = new List<Component>();

    /// <summary>
    /// This event indicates that at least one items are toggled.
    /// </summary>
    public event RibbonCloneableEventHandler BarItemsEnabledChanged;

    /// <summary>
    /// This event indicates that at least one items become visible/invisible.
    /// </summary>
    public event RibbonCloneableEventHandler BarItemsVisibilityChanged;

    /// <inheritdoc/>
    public virtual IEnumerable<BarItem> GetBarItems()
    {
        // Unlike the other bases, the ribbon form manages every item of its Ribbon, so toggling
        // reaches all of them unless overridden.
        return Ribbon.Items.ToList();
    }

    /// <summary>
    /// Get each <see cref="Control"/> that is contained within this <see cref="RibbonForm"/>. There should not be any <see cref="NavBarControl"/> within.
    /// 
    /// <br/>
    /// If this <see cref="RibbonForm"/> does not have child <see cref="Control"/>s, then an empty collection should be returned.
    /// </summary>
    /// <returns>A collection representing all children <see cref="Control"/>s</returns>
    /// <inheritdoc/>
    public virtual IEnumerable<Control> GetControls()
    {
        return new List<Control>();
    }

    /// <summary>
    /// Sets <see cref="BarItem.Enabled"/> property of all <see cref="BarItem"/> that are managed by this <see cref="RibbonForm"/>
    /// </summary>
    /// <param name="enabled">If <code>true</code>, sets <see cref="BarItem.Enabled"/> property to <code>true</code>.</param>
    public void SetComponentsEnabled(bool enabled)
    {
        // Same pattern as the form base: toggle through the shared helper, then report only the
        // bar items.
        var nonBarItems = garvotorControlExtensions.SetComponentsEnabled(this, enabled);
        OnBarItemsEnabledChanged(nonBarItems.OfType<BarItem>().ToHashSet());
    }

    /// <summary>
    /// Raises <see cref="BarItemsEnabledChanged"/> event.<br/>
    /// Indicates that <see cref="BarItem.Enabled"/> has changed.
    /// </summary>
    /// <param name="barItems"></param>
    protected void OnBarItemsEnabledChanged(HashSet<BarItem> barItems)
    {
        garvotorControlExtensions.OnIRibbonCloneableEvent(this, BarItemsEnabledChanged, barItems);
    }

    /// <summary>
    /// Raises <see cref="BarItemsVisibilityChanged"/> event.<br/>
    /// Indicates that <see cref="BarItem.Visibility"/> has changed.
    /// </summary>
    /// <param name="barItems"></param>
    protected void OnBarItemsVisibilityChanged(HashSet<BarItem> barItems)
    {
        garvotorControlExtensions.OnIRibbonCloneableEvent(this, BarItemsVisibilityChanged, barItems);
    }

    /// <summary>
    /// Implementations of this method should declare logic to set additionnal components that are also required to be enabled/disabled.
    /// </summary>
    /// <param name="enabled"></param>
    public virtual void SetAdditionalComponentsEnabled(bool enabled)
    {
    }
}

public class garvotorControlBase : XtraUserControl, IHeightAdjustableControl, IComponentEnablingContainer, IRibbonCloneable
{
    /// <summary>
    /// Collection of <see cref="Component"/> that are currenlty disabled within the context of this container control
    /// </summary>
    public List<Component> DisabledComponents { get; } = new List<Component>();

    /// <summary>
    /// This event indicates that at least one items are toggled.
    /// </summary>
    public event RibbonCloneableEventHandler BarItemsEnabledChanged;

    /// <summary>
    /// This event indicates that at least one items become visible/invisible.
    /// </summary>
    public event RibbonCloneableEventHandler BarItemsVisibilityChanged;

    /// <inheritdoc/>
    public virtual IEnumerable<BarItem> GetBarItems()
    {
        return new List<BarItem>();
    }

    /// <summary>
    /// Get each <see cref="Control"/> that is contained within this <see cref="XtraUserControl"/>.
    /// 
    /// <br/>
    /// If this <see cref="XtraUserControl"/> does not have child <see cref="Control"/>s, then an empty collection should be returned.
    /// </summary>
    /// <returns>A collection representing all children <see cref="Control"/>s</returns>
    /// <inheritdoc/>
    public virtual IEnumerable<Control> GetControls()
    {
        return new List<Control>();
    }

    /// <summary>
    /// Sets <see cref="BarItem.Enabled"/> property of all <see cref="BarItem"/> that are managed by this <see cref="XtraUserControl"/>
    /// </summary>
    /// <param name="enabled">If <code>true</code>, sets <see cref="BarItem.Enabled"/> property to <code>true</code>.</param>
    public void SetComponentsEnabled(bool enabled)
    {
        // Same pattern as the form base: toggle through the shared helper, then report only the
        // bar items.
        var nonBarItems = garvotorControlExtensions.SetComponentsEnabled(this, enabled);
        OnBarItemsEnabledChanged(nonBarItems.OfType<BarItem>().ToHashSet());
    }

    /// <summary>
    /// Raises <see cref="BarItemsEnabledChanged"/> event.<br/>
    /// Indicates that <see cref="BarItem.Enabled"/> has changed.
    /// </summary>
    /// <param name="barItems"></param>
    protected void OnBarItemsEnabledChanged(HashSet<BarItem> barItems)
    {
        garvotorControlExtensions.OnIRibbonCloneableEvent(this, BarItemsEnabledChanged, barItems);
    }

    /// <summary>
    /// Raises <see cref="BarItemsVisibilityChanged"/> event.<br/>
    /// Indicates that <see cref="BarItem.Visibility"/> has changed.
    /// </summary>
    /// <param name="barItems"></param>
    protected void OnBarItemsVisibilityChanged(HashSet<BarItem> barItems)
    {
        garvotorControlExtensions.OnIRibbonCloneableEvent(this, BarItemsVisibilityChanged, barItems);
    }

    /// <summary>
    /// Implementations of this method should declare logic to set additionnal components that are also required to be enabled/disabled.
    /// </summary>
    /// <param name="enabled"></param>
    public virtual void SetAdditionalComponentsEnabled(bool enabled)
    {
    }

    /// <summary>
    /// Save possible height of this
    /// </summary>
    /// <param name="height"></param>
    public void SetOriginalHeight(int height)
    {
        garvotorControlExtensions.SetOriginalHeight(this, height);
    }

    /// <summary>
    /// Sets it's height to an initial value
    /// </summary>
    public void ResetToOriginalHeight()
    {
        garvotorControlExtensions.ResetToOriginalHeight(this);
    }

    public int OriginalHeight { get; set; }


    /// <inheritdoc/>
    int IHeightAdjustableControl.Height
    {
        // Explicit implementation forwarding to the real control height, as in the form base.
        get { return base.Height; }
        set { base.Height = value; }
    }
}
