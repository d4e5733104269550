/// <summary>
/// Declares two events, carrying bar-item arguments, for changes to bar items' enabled state or
/// visibility.
/// </summary>
public interface IRibbonCloneable
{
    event RibbonCloneableEventHandler BarItemsEnabledChanged;
    event RibbonCloneableEventHandler BarItemsVisibilityChanged;
}
