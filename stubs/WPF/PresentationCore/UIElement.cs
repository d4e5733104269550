// Stand-in for WPF's PresentationCore (the WPF renderer) under Mono: types keep values, nothing is drawn.
// UIElement and routed events: elements keep their properties and handlers; since nothing is shown, no input
// event is ever raised, and no element is connected to a presentation source.
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace System.Windows
{
    public enum Visibility
    {
        Visible = 0,
        Hidden = 1,
        Collapsed = 2,
    }

    public enum FlowDirection
    {
        LeftToRight = 0,
        RightToLeft = 1,
    }

    public interface IInputElement
    {
    }

    public class RoutedEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public sealed class DragEventArgs : RoutedEventArgs
    {
    }

    public delegate void DragEventHandler(object sender, DragEventArgs e);

    public class UIElement : Visual, IInputElement
    {
        public static readonly DependencyProperty OpacityProperty = DependencyProperty.Register("Opacity", typeof(double), typeof(UIElement));

        public Visibility Visibility { get; set; }

        public double Opacity { get; set; } = 1;

        public Effect Effect { get; set; }

        public bool Focusable { get; set; }

        public bool IsHitTestVisible { get; set; } = true;

        public event DragEventHandler DragEnter;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler PreviewKeyDown;
        public event KeyEventHandler PreviewKeyUp;
        public event MouseEventHandler MouseEnter;
        public event MouseEventHandler MouseLeave;
        public event MouseEventHandler MouseMove;
        public event MouseButtonEventHandler PreviewMouseDown;
        public event MouseButtonEventHandler PreviewMouseUp;
        public event MouseWheelEventHandler PreviewMouseWheel;

        /// <summary>Nothing is shown, so the element cannot take the keyboard focus.</summary>
        public bool Focus() => false;

        /// <summary>Nothing runs over time: an animation that holds its end value sets it at once; one that stops
        /// leaves the property's own value, as when it has run out.</summary>
        public void BeginAnimation(DependencyProperty dp, AnimationTimeline animation)
        {
            if (dp == OpacityProperty && animation is DoubleAnimation doubleAnimation && doubleAnimation.FillBehavior == FillBehavior.HoldEnd && doubleAnimation.To.HasValue)
            {
                Opacity = doubleAnimation.To.Value;
            }
        }

        protected virtual void OnRender(DrawingContext drawingContext)
        {
        }
    }

    public abstract class PresentationSource : Threading.DispatcherObject
    {
        public CompositionTarget CompositionTarget => GetCompositionTargetCore();

        protected abstract CompositionTarget GetCompositionTargetCore();

        /// <summary>Nothing is shown, so no visual has a presentation source.</summary>
        public static PresentationSource FromVisual(Visual visual) => null;
    }
}

namespace System.Windows.Interop
{
    public enum RenderMode
    {
        Default = 0,
        SoftwareOnly = 1,
    }

    public class HwndTarget : CompositionTarget
    {
        public RenderMode RenderMode { get; set; }
    }

    public class HwndSource : PresentationSource
    {
        private readonly HwndTarget target = new HwndTarget();

        public new HwndTarget CompositionTarget => target;

        protected override CompositionTarget GetCompositionTargetCore() => target;
    }
}
