using System;

namespace AchsManager
{
    public enum DisplayLevelTreeView
    {
        editAlways,
        hide
    }

    /// <summary>
    /// Marks whether a property of an axis object is shown and edited in the tree view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class LevelDisplayInTreeViewAttribute : Attribute
    {
        public LevelDisplayInTreeViewAttribute(DisplayLevelTreeView level)
        {
            Level = level;
        }

        public DisplayLevelTreeView Level { get; }
    }
}
