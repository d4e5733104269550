/*
 * A top-level group with a designation value and a VisibilityChanged event. It cannot be moved, is
 * created fixed, and serializes its designation after all inherited fields. After each recount it
 * compares the new deep item total with the previous one and raises the event when the total
 * reaches zero or leaves zero, so a view can hide or show the root.
 */
using System;
using System.Collections.Generic;

namespace zalroRia {
    public class VolumeObjectItemGroupRoot : VolumeObjectItemGroup {

        public enum RootDesignation {
            Default,
            Container,
            Import,
            CPIXML,
            IFC,
            OBJ,
            InternalImport,
            Decoration,
            TrashCan,
            Custom
        }

        #region variables
        protected RootDesignation _designation;
        #endregion variables

        #region events
        public event EventHandler<VisibilityChangedEventArgs> VisibilityChanged;
        #endregion events

        #region constructors
        public VolumeObjectItemGroupRoot() : base() {
        }

        /// <summary>
        /// Roots are always created fixed; the parameterless constructor leaves the designation at
        /// Default until the data is read.
        /// </summary>
        public VolumeObjectItemGroupRoot(string name, RootDesignation designation = RootDesignation.Default) : base(name, true) {
            _designation = designation;
        }
        #endregion constructors

        #region properties
        public override bool AllowMove => false;
        public override int IconIndexHint => 0;

        public virtual bool AllowAutoHideWhenEmpty => false;

        public RootDesignation Designation => _designation;
        #endregion properties

        #region serialization
        public override void DefineSerializationData(caldero.SerializationCallback cb) {
            base.DefineSerializationData(cb);

            // version
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1) {
                // designation
                int temp = (int)_designation;
                // The designation goes through the callback as an int, so the numeric enum values
                // are what is stored.
                temp = (int)(cb.AddEnum(temp));
                _designation = (RootDesignation)temp;

                return;
            }
            throw new ArgumentException($"Unexpected version number in {nameof(VolumeObjectItemGroupRoot)} caused by Class [VolumeObjectItemGroupRoot].");

        }
        #endregion serialization

        /// <summary>
        /// The deep count from before the recount is kept so the event fires only on a move to or
        /// from zero. Example: 0 to 4 raises true, 4 to 0 raises false, and 4 to 6 raises nothing.
        /// </summary>
        public override int CalculateItemCounts(Dictionary<Guid, int> groupCountMap) {
            int old = _lastDeepItemCount;
            int children = base.CalculateItemCounts(groupCountMap);

            //	set visibility events
            if (old == children) {
                return children;
            }
            if (old == 0) {
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(true));
            }
            else if (children == 0) {
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(false));
            }

            return children;
        }


    }
}
