/*
 * Event data giving a root group's new visibility flag.
 */
using System;

namespace zalroRia
{
    public class RootVisibilityChangedEventArgs : EventArgs
    {
        public RootVisibilityChangedEventArgs(bool newVisibility, VolumeObjectItemGroupRoot root)
        {
            // Only the root is null-checked; NewVisibility's private setter keeps it fixed after
            // construction, even for subclasses.
            Root = root ?? throw new ArgumentNullException(nameof(root));
            NewVisibility = newVisibility;
        }

        public bool NewVisibility { get; private set; }

        public VolumeObjectItemGroupRoot Root { get; protected set; }
    }
}
