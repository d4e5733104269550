/*
 * Adds versioned serialization to the group tree. One DefineSerializationData routine both reads
 * and writes the name, the expanded, fix and enabled flags, the GUID and the children through the
 * callback, depending on its mode. Subclasses call it first and then append their own versioned
 * fields, so the order of fields here is part of the stored format. On read, the children are
 * rebuilt into a set and each is pointed back at this group as its parent.
 */
using System.Collections.Generic;
using System.Linq;
using telsaLor;
using caldero;

namespace zalroRia {
    public abstract class SerializableVolumeObjectItemGroupBase : VolumeObjectItemGroupBase, ISerializableVolumeObjectItemGroup {

        #region serialization
        public SerializableVolumeObjectItemGroupBase() : base() {
        }

        public SerializableVolumeObjectItemGroupBase(string name, bool isFix = false) : base(name, isFix) {
        }

        public virtual void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1) {
                // name
                cb.AddString(ref _name);

                // expanded?
                cb.AddBool(ref _expanded);

                // isFix
                cb.AddBool(ref _isFix);

                // enabled
                cb.AddBool(ref _enabled);

                {
                    // GUID
                    var r = cb.AddGUID(_internalReference);
                }

                // children
                {
                    if (cb.IsReadMode()) {
                        var children = new List<IVolumeObjectItemGroup>();
                        cb.AddGenericObjectList(children);
                        _children = children.ToHashSet();
                        foreach (var c in _children) {
                            c.SetParent(this);
                        }
                    } else if (cb.IsWriteMode()) {
                        // Children that don't implement the serializable interface are left out of
                        // the written list, so they are gone after a reload.
                        var children = _children.Where(c => c is ISerializableVolumeObjectItemGroup).ToList();
                        cb.AddGenericObjectList(children);
                    }
                }
            }
        }
        #endregion serialization

    }
}
