namespace zalroRia
{
    /// <summary>
    /// Default TrashCan root group for the volume object groups in 3D scenes.
    /// </summary>
    public class VolumeObjectItemGroupTrashCanRoot : VolumeObjectItemGroupRoot
    {
        /// <summary>
        /// The parameterless form gives no name and no designation to the base, so only the named
        /// form marks this root as the trash can.
        /// </summary>
        public VolumeObjectItemGroupTrashCanRoot() : base() { }

        public VolumeObjectItemGroupTrashCanRoot(string name) : base(name, RootDesignation.TrashCan) { }

        public override bool AllowAddChildren
        {
            get
            {
                // Never
                return false;
            }
        }

        public override bool AllowAddItems
        {
            get
            {
                // Never
                return false;
            }
        }

        /// <summary>
        /// An empty trash can root may be hidden, since it never takes children or items of its
        /// own.
        /// </summary>
        public override bool AllowAutoHideWhenEmpty
        {
            get
            {
                return true;
            }
        }

        public override bool CheckAcceptChild(IVolumeObjectItemGroup proposed)
        {
            // This is a special root group and thus no children should be accepted ever
            return false;
        }
    }
}
