/*
 * Event data naming a group about to be removed; the node is not null-checked.
 */
using System;

namespace zalroRia
{
    public class NodeRemovingEventArgs : EventArgs
    {
        public NodeRemovingEventArgs(IVolumeObjectItemGroup node)
        {
            Node = node;
        }

        public IVolumeObjectItemGroup Node { get; protected set; }
    }
}
