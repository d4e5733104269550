/*
 * A root whose children may only be container-backed groups. It takes no items directly, and a
 * null candidate throws instead of being refused.
 */
using System;

namespace zalroRia {

    public class VolumeObjectItemGroupContainerRoot : VolumeObjectItemGroupRoot {
        public VolumeObjectItemGroupContainerRoot() : base() {}

        public VolumeObjectItemGroupContainerRoot(string name) : base(name, RootDesignation.Container) {
        }

        public override bool AllowAddItems => false;
        public override bool AllowRemoveItems => false;

        public override bool CheckAcceptChild(IVolumeObjectItemGroup proposed) {
            if (proposed == null) { throw new ArgumentNullException(nameof(proposed)); }
            return proposed is IVolumeObjectItemGroupByContainer;
        }
    }

}
