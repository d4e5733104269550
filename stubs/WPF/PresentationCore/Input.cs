// Stand-in for WPF's PresentationCore (the WPF renderer) under Mono: types keep values, nothing is drawn.
// Input: cursors, the keyboard's modifier keys (read from WinForms), and the event arguments that handlers take.
namespace System.Windows.Input
{
    public enum MouseButton
    {
        Left = 0,
        Middle = 1,
        Right = 2,
        XButton1 = 3,
        XButton2 = 4,
    }

    public enum MouseButtonState
    {
        Released = 0,
        Pressed = 1,
    }

    public sealed class Cursor
    {
    }

    public static class Cursors
    {
        public static Cursor Arrow { get; } = new Cursor();
    }

    public static class Keyboard
    {
        public static ModifierKeys Modifiers
        {
            get
            {
                // The Windows key is never reported, because WinForms' modifier keys have no flag
                // for it. WPF can set ModifierKeys.Windows.
                System.Windows.Forms.Keys keys = System.Windows.Forms.Control.ModifierKeys;
                return ((keys & System.Windows.Forms.Keys.Alt) != 0 ? ModifierKeys.Alt : 0)
                    | ((keys & System.Windows.Forms.Keys.Control) != 0 ? ModifierKeys.Control : 0)
                    | ((keys & System.Windows.Forms.Keys.Shift) != 0 ? ModifierKeys.Shift : 0);
            }
        }
    }

    public class KeyEventArgs : RoutedEventArgs
    {
        public Key Key { get; }
    }

    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

    public abstract class MouseDevice
    {
        public abstract Point GetPosition(IInputElement relativeTo);
    }

    public class MouseEventArgs : RoutedEventArgs
    {
        public MouseDevice MouseDevice { get; }

        public MouseButtonState LeftButton { get; }

        public MouseButtonState RightButton { get; }

        public Point GetPosition(IInputElement relativeTo) => MouseDevice.GetPosition(relativeTo);
    }

    public delegate void MouseEventHandler(object sender, MouseEventArgs e);

    public class MouseButtonEventArgs : MouseEventArgs
    {
        public MouseButton ChangedButton { get; }
    }

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);

    public class MouseWheelEventArgs : MouseEventArgs
    {
        public int Delta { get; }
    }

    public delegate void MouseWheelEventHandler(object sender, MouseWheelEventArgs e);
}
