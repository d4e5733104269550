/*
 * Event data naming a container that was added; the container reference is fixed once constructed.
 */
using System;

namespace zalroRia
{
    public class VolumeObjectStorageItemContainerAddedEventArgs : EventArgs
    {
        public VolumeObjectStorageItemContainerAddedEventArgs(IVolumeObjectStorageItemContainer container)
        {
            // A null container is rejected up front.
            if (container == null)
                throw new ArgumentNullException("container");

            Container = container;
        }

        public IVolumeObjectStorageItemContainer Container { get; }
    }
}
