// Stand-in for WPF's PresentationFramework (the WPF controls of the renderer) under Mono: types keep values,
// nothing is drawn. Framework elements keep their properties and handlers; nothing is laid out, so the actual
// size stays 0 and Loaded is never raised.
using System.Reflection;
using System.Windows.Input;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public enum HorizontalAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2,
        Stretch = 3,
    }

    public enum VerticalAlignment
    {
        Top = 0,
        Center = 1,
        Bottom = 2,
        Stretch = 3,
    }

    public class FrameworkElement : UIElement
    {
        public DependencyObject Parent { get; internal set; }

        public double ActualWidth { get; }

        public double ActualHeight { get; }

        public object DataContext { get; set; }

        public object Tag { get; set; }

        public string Name { get; set; } = string.Empty;

        public Cursor Cursor { get; set; }

        public HorizontalAlignment HorizontalAlignment { get; set; } = HorizontalAlignment.Stretch;

        public VerticalAlignment VerticalAlignment { get; set; } = VerticalAlignment.Stretch;

        public event RoutedEventHandler Loaded;
    }

    public class Application : Threading.DispatcherObject
    {
    }
}
