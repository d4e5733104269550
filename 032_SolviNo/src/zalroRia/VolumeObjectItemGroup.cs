/*
 * A freely editable group that allows every add, remove and move, accepts any proposed child, and
 * stores nothing beyond the base fields except its own version marker.
 */
using caldero;
using System;

namespace zalroRia {
    public class VolumeObjectItemGroup : SerializableVolumeObjectItemGroupBase {
        public VolumeObjectItemGroup() {
        }
        public VolumeObjectItemGroup(string name, bool isFix = false) : base(name, isFix) {
            _name = name ?? throw new ArgumentNullException(nameof(name));
        }

        public override bool AllowAddItems => true;
        public override bool AllowRemoveItems => true;
        public override bool AllowAddChildren => true;
        public override bool AllowRemoveChildren => true;
        public override bool AllowMove => true;
        public override int IconIndexHint => 1;

        public override bool CheckAcceptChild(IVolumeObjectItemGroup proposed) {
            return true;
        }

        public override string ToString() {
            // Uses the cached counts from the last CalculateItemCounts run; a group directly
            // holding 3 items with 10 in its subtree shows as "Name (3 : [10])".
            return $"{Name} ({ItemCount} : [{DeepItemCount}])";
        }

        public override void DefineSerializationData(SerializationCallback cb) {
            base.DefineSerializationData(cb);
            cb.HandleVersion(1);
        }
    }
}
