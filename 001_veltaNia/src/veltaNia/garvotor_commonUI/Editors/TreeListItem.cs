/*
 * Holds one node for a tree list: its own Key, the ParentKey that links it to another node, a
 * typed Value, and text for display. Checked is the only property that can change after
 * construction.
 */
using System.ComponentModel;

namespace veltaNia.garvotor_commonUI.Editors;

public sealed class TreeListItem<T>
{
    public const int LOOKUP_TREE_ROOT_ID = -1;

    public TreeListItem(int id, int parentId, T value, string displayString, string description, bool @checked)
    {
        Key = id;
        ParentKey = parentId;
        Value = value;
        DisplayString = displayString;
        Description = description;
        Checked = @checked;
    }

    public int ParentKey { get; }

    public int Key { get; }

    /// <summary>
    /// Hidden from property grids and designers that honor Browsable.
    /// </summary>
    [Browsable(false)]
    public T Value { get; }

    public string DisplayString { get; }

    public string Description { get; }

    /// <summary>
    /// With DisplayString "Foo" and Value 3 this yields "Foo -- 3".
    /// </summary>
    public string Aggregate => $"{DisplayString} -- {Value}";

    public bool Checked { get; set; }

    /// <summary>
    /// Controls that fall back to ToString show DisplayString.
    /// </summary>
    public override string ToString() => DisplayString;
}
