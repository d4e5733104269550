/*
 * Sealed event data carrying a newly added root group; a null root throws ArgumentNullException.
 */
using System;

namespace zalroRia
{
    public sealed class RootAddedEventArgs : EventArgs
    {
        public RootAddedEventArgs(VolumeObjectItemGroupRoot addedRoot)
        {
            AddedRoot = addedRoot ?? throw new ArgumentNullException(nameof(addedRoot));
        }

        public VolumeObjectItemGroupRoot AddedRoot { get; }
    }
}
