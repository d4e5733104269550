// Stand-in for WPF's WindowsBase (the WPF renderer's base library) under Mono: types keep values, nothing is drawn.
// Keyboard keys (the members the program names, with WPF's values) and modifier keys.
namespace System.Windows.Input
{
    public enum Key
    {
        None = 0,
        Escape = 13,
        End = 21,
        Home = 22,
        A = 44,
        H = 51,
    }

    [Flags]
    public enum ModifierKeys
    {
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Windows = 8,
    }
}
