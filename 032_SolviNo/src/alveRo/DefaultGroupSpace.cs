/*
 * Four IGroupSpace implementations each build a fresh GroupModel3D on every CreateGroup call,
 * differing only in the Helix group type they build and the settings they copy onto it. Settings
 * are captured once in the constructor into read-only properties, so every group made by one
 * instance gets identical values. DynamicGroupSpace instead defers to a caller-supplied factory.
 */
using System;
using HelixToolkit.Wpf.SharpDX;

namespace alveRo
{
    public sealed class DefaultGroupSpace : IGroupSpace
    {

        public DefaultGroupSpace() { }

        public GroupModel3D CreateGroup() => new GroupModel3D();
    }
    public sealed class DynamicGroupSpace : IGroupSpace
    {
        private readonly Func<GroupModel3D> _factory;

        public DynamicGroupSpace(Func<GroupModel3D> factory)
        {
            // A null factory is rejected here, so CreateGroup can invoke the delegate without a
            // check; the factory decides whether each call returns a new group or a shared one.
            _factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        public GroupModel3D CreateGroup() => _factory();
    }
    public sealed class TopMostGroupSpace : IGroupSpace
    {
        public TopMostGroupSpace(bool topMost)
        {
            TopMost = topMost;
        }

        public bool TopMost { get; }

        public GroupModel3D CreateGroup() => new TopMostGroup3D { EnableTopMost = TopMost };
    }
    public sealed class RelativeScreenGroupSpace : IGroupSpace
    {
        public RelativeScreenGroupSpace(double relativeXPosition, double relativeYPosition, bool enableMover = true, double scale = 1)
        {
            RelativeXPosition = relativeXPosition;
            RelativeYPosition = relativeYPosition;
            EnableMover = enableMover;
            Scale = scale;
        }

        public double RelativeXPosition { get; }
        public double RelativeYPosition { get; }
        public bool EnableMover { get; }
        public double Scale { get; }

        public GroupModel3D CreateGroup()
        {
            // Relative screen-spaced mode places the group by the two relative coordinates instead
            // of world position, and SizeScale applies the scale captured at construction.
            return new ScreenSpacedGroup3D
            {
                RelativeScreenLocationX = RelativeXPosition,
                RelativeScreenLocationY = RelativeYPosition,
                Mode = ScreenSpacedMode.RelativeScreenSpaced,
                EnableMover = EnableMover,
                SizeScale = Scale
            };
        }
    }
}
