/*
 * A leaf group tied to one storage container through a GUID link. Its own item count and its
 * quantity rule come from that container rather than from the count map or from its own fields. It
 * takes no children, and it accepts items only when the container is of the addable kind. An
 * instance built by the parameterless constructor starts with an empty link, which the read data
 * or a single InitializeContainer call fills in.
 */
using telsaLor;
using caldero;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zalroRia {
    public class VolumeObjectItemGroupByContainer : SerializableVolumeObjectItemGroupBase, IVolumeObjectItemGroupByContainer {

        #region variables
        protected GenericGuidLink<IVolumeObjectStorageItemContainer> _container;
        #endregion variables

        #region constructors

        // deserialization
        public VolumeObjectItemGroupByContainer() : base() {
            _container = new GenericGuidLink<IVolumeObjectStorageItemContainer>(null, true);
        }

        public VolumeObjectItemGroupByContainer(IVolumeObjectStorageItemContainer container) : base(container.Name, isFix: false) {
            _container = new GenericGuidLink<IVolumeObjectStorageItemContainer>();
            _container.Object = container ?? throw new ArgumentNullException(nameof(container));
        }
        #endregion constructors

        #region interface
        public IVolumeObjectStorageItemContainer Container => _container.Object;
        public Guid ContainerGuid => _container.Guid;

        public override bool AllowAddItems => Container is IVolumeObjectStorageItemContainer_VolumeObject3DAddable;
        public override bool AllowRemoveItems => true;
        public override bool AllowAddChildren => false;
        public override bool AllowRemoveChildren => false;
        public override bool AllowMove => true;

        public override int IconIndexHint => 0;
        /// <summary>
        /// Reads and writes pass straight through to the linked container, so using this with no
        /// container linked fails.
        /// </summary>
        public solvino.ComponentQtoRule QtoRule {
            get {
                return Container.QtoRule;
            }
            set {
                Container.QtoRule = value;
            }
        }

        /// <summary>
        /// Can be called once, and only while the link holds no object; a second call throws.
        /// </summary>
        public void InitializeContainer(IVolumeObjectStorageItemContainer container) {
            // The link is created in both constructors, so the check looks at the linked object.
            if (_container.Object != null) {
                throw new InvalidOperationException($"IVolumeObjectItemGroup item \"{this}\" container has already been set.");
            }
            _container.Object = container ?? throw new ArgumentNullException(nameof(container));
        }

        public override bool CheckAcceptChild(IVolumeObjectItemGroup proposed) {
            return false;
        }

        public override void DefineSerializationData(SerializationCallback cb) {
            base.DefineSerializationData(cb);

            // version
            cb.HandleVersion(1);

            if (cb.SerializationVersion == 1) {

                // container
                {
                    // The link is read or written after all the base fields, so this position is
                    // part of the stored format.
                    cb.AddObjectNullable(_container);
                    _container.ThrowOnReferenceError = true;
                }
            } else {
                // Any version other than 1 throws, after the base fields have already been
                // processed.
                throw new ArgumentException($"Unexpected version number in {nameof(VolumeObjectItemGroupRoot)} caused by Class [VolumeObjectItemGroupRoot].");
            }
        }

        /// <summary>
        /// Calls recursively and deals with the lastItemCount
        /// Container items are held in Container data OBJECT and not in any of the notes as usual.
        /// </summary>
        /// <param name="groupCountMap">note</param>
        /// <returns>The group AND CHILD counts</returns>
        public override int CalculateItemCounts(Dictionary<Guid, int> groupCountMap) {
            // Unlike the base, the own count comes from Container.Count, and the map is only
            // passed on to the children. Example: a container holding 5 items with no children
            // gives ItemCount 5 and DeepItemCount 5; with no container both are 0.
            int children = 0;

            if (_children.Count > 0) {
                children = _children.Sum(c => c.CalculateItemCounts(groupCountMap));
            }

            int localCount = Container?.Count ?? 0;
            int result = children + localCount;

            _lastDeepItemCount = result;
            _lastItemCount = localCount;
            return result;
        }

        #endregion interface
    }
}
