/*
 * A root that accepts no new children or items, though existing ones can still be removed, and
 * that asks to be hidden while it is empty.
 */
namespace zalroRia {
    public class VolumeObjectItemGroupImportRoot : VolumeObjectItemGroupRoot {
        public VolumeObjectItemGroupImportRoot() : base() { }

        public VolumeObjectItemGroupImportRoot(string name, RootDesignation designation) : base(name, designation) {
        }

        public override bool AllowAddChildren => false;
        public override bool AllowAddItems => false;
        public override bool AllowAutoHideWhenEmpty => true;

        public override bool CheckAcceptChild(IVolumeObjectItemGroup proposed) {
            return false;
        }

    }
}
