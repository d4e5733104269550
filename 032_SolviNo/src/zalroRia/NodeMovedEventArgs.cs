/*
 * Event data for a group moved from one parent to another.
 */
using System;

namespace zalroRia
{
    public class NodeMovedEventArgs : EventArgs
    {
        public NodeMovedEventArgs(IVolumeObjectItemGroup prevParent, IVolumeObjectItemGroup nextParent, IVolumeObjectItemGroup node)
        {
            // Only the node is required: either parent may be null, so handlers must allow for a
            // missing previous or next parent.
            Node = node ?? throw new ArgumentNullException(nameof(node));
            PreviousParent = prevParent;
            NextParent = nextParent;
        }

        public IVolumeObjectItemGroup PreviousParent { get; protected set; }

        public IVolumeObjectItemGroup NextParent { get; protected set; }

        public IVolumeObjectItemGroup Node { get; protected set; }
    }
}
