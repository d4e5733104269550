// Stand-in for WPF's PresentationCore (the WPF renderer) under Mono: types keep values, nothing is drawn.
// Animations keep their values; nothing is animated over time (see UIElement.BeginAnimation).
namespace System.Windows
{
    public struct Duration
    {
        public Duration(TimeSpan timeSpan)
        {
            TimeSpan = timeSpan;
        }

        public TimeSpan TimeSpan { get; }
    }
}

namespace System.Windows.Media.Animation
{
    public enum FillBehavior
    {
        HoldEnd = 0,
        Stop = 1,
    }

    public abstract class Timeline : Animatable
    {
        public double AccelerationRatio { get; set; }

        public FillBehavior FillBehavior { get; set; }

        public Duration Duration { get; set; }
    }

    public abstract class AnimationTimeline : Timeline
    {
    }

    public class DoubleAnimation : AnimationTimeline
    {
        public DoubleAnimation(double fromValue, double toValue, Duration duration)
        {
            From = fromValue;
            To = toValue;
            Duration = duration;
        }

        public double? From { get; set; }

        public double? To { get; set; }

        protected override Freezable CreateInstanceCore() => new DoubleAnimation(0, 0, default(Duration));
    }
}
