using System;

namespace AchsManager
{
    public enum DisplayLevelTreeNavigator
    {
        editAlways,
        hide
    }

    /// <summary>
    /// Marks whether a property of an axis object is shown and edited in the tree navigator.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class LevelDisplayInTreeNavigatorAttribute : Attribute
    {
        public LevelDisplayInTreeNavigatorAttribute(DisplayLevelTreeNavigator level)
        {
            Level = level;
        }

        public DisplayLevelTreeNavigator Level { get; }
    }
}
