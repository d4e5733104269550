/*
 * Event data naming a removed group and the parent it left.
 */
using System;

namespace zalroRia
{
    public class NodeRemovedEventArgs : EventArgs
    {
        public NodeRemovedEventArgs(IVolumeObjectItemGroup node, IVolumeObjectItemGroup formerParent)
        {
            // Neither argument is checked, so both properties may be null.
            Node = node;
            FormerParent = formerParent;
        }

        public IVolumeObjectItemGroup Node { get; protected set; }

        public IVolumeObjectItemGroup FormerParent { get; protected set; }
    }
}
