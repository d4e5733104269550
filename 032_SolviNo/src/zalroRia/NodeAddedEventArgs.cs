/*
 * Event data pairing a newly added group with its parent; both must be non-null, or the
 * constructor throws ArgumentNullException, and subclasses may reassign either property.
 */
using System;

namespace zalroRia
{
    public class NodeAddedEventArgs : EventArgs
    {
        public NodeAddedEventArgs(IVolumeObjectItemGroup parent, IVolumeObjectItemGroup node)
        {
            ParentNode = parent ?? throw new ArgumentNullException(nameof(parent));
            Node = node ?? throw new ArgumentNullException(nameof(node));
        }

        public IVolumeObjectItemGroup ParentNode { get; protected set; }

        public IVolumeObjectItemGroup Node { get; protected set; }
    }
}
