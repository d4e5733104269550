/*
 * Extends the basic container with the Guid of a definition object that its volumes belong to. It
 * reports the VolumeDefintionCompound dependency type and serializes that Guid after the base
 * data. ReplaceVolumes empties the container, raising ItemRemoving for each entry and deleting it,
 * then adds the given volumes. The generic subclass resolves the definition object lazily from the
 * global reference tool by that Guid and caches it, keeping the Guid and the cache in step when
 * the object is set.
 */
using HelixToolkit.Wpf.SharpDX;
using telsaLor;
using caldero;
using fennoNor.garvotor_system.Attributes;
using SharpDX;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace zalroRia {
    /// <summary>
    /// Represents a collection of 3-dimensional volume-objects with relation to a physical or immaterial object and its quantity take-off rule(s).
    /// </summary>
    [Orphaned(OrphanedAttribute.TypeStatus.NoReferences)]
    public class VolumeObjectCompoundStorageItemContainer : BasicVolumeObjectStorageItemContainer {
        /// <summary>
        /// The only state this class adds; DefineSerializationData reads and writes it, and the
        /// generic subclass's DefinitonObject getter resolves it.
        /// </summary>
        protected Guid _definitionObjectGuid;


        /// <see cref="VolumeObjectCompoundStorageItemContainer"/>
        public VolumeObjectCompoundStorageItemContainer() { }

        /// <see cref="VolumeObjectCompoundStorageItemContainer"/>
        /// <see cref="VolumeObjectCompoundStorageItemContainer"/>
        public VolumeObjectCompoundStorageItemContainer(string name, bool allowRemoval, Guid definitionObjectGuid) : base(name, allowRemoval) {
            _definitionObjectGuid = definitionObjectGuid;
        }



        /// <summary>
        /// Guid of the polymorphic object to which all volume-objects in this instance belong.
        /// </summary>
        public Guid DefinitionObjectGuid {
            get {
                return _definitionObjectGuid;
            }
            set {
                _definitionObjectGuid = value;
            }
        }
        /// <summary>
        /// Actual-world volume-objects.
        /// </summary>
        public IEnumerable<VolumeObject3D> VolumeObjects3D => Values.Select(v => v.VolumeObject3D);

        public override VolumeObject3DStorageItem.DependencyType DependencyType => VolumeObject3DStorageItem.DependencyType.VolumeDefintionCompound;


        public override void DefineSerializationData(SerializationCallback cb) {
            // Base data is handled first and the definition Guid after it, so reading and writing
            // must keep this order.
            base.DefineSerializationData(cb);
            cb.HandleVersion(1);

            switch (cb.SerializationVersion) {
                case 1: {
                        _definitionObjectGuid = cb.AddGUID(_definitionObjectGuid);

                        break;
                    }
            }
        }


        /// <summary>
        /// Replaces the contents with <paramref name="volumes"/>.
        /// </summary>
        /// <param name="volumes"><inheritdoc cref="Add"/></param>
        public virtual void ReplaceVolumes(IEnumerable<VolumeObject3D> volumes) {
            if (volumes == null) {
                // A null sequence throws before any entry is touched, so the container stays
                // intact.
                throw new ArgumentNullException();
            }

            // Each existing entry is announced and deleted before the dictionary is cleared;
            // RemovalAllowed is not checked here.
            foreach (var kv in _items) {
                RaiseItemRemoving(kv.Value, Enumerable.Empty<IVolumeObjectStorageItemUpdatable>());
                var result = kv.Value.Delete();
            }
            _items.Clear();

            foreach (VolumeObject3D vol in volumes) {
                // Each volume is added through the base class's Add overload, and its result is
                // not checked.
                var result = Add(vol, true);
            }
        }


        protected override void AddMetaProperties(VolumeObject3DStorageItem item) {
            base.AddMetaProperties(item);
        }

    }

    /// <summary>
    /// A storage-container for volume-objects, based on another IReferenceGuid object type.
    /// </summary>
    /// <typeparam name="T">ReferenceGuid object type</typeparam>
    public class VolumeObjectCompoundStorageItemContainer<T> : VolumeObjectCompoundStorageItemContainer where T : class, InterfaceReferenceGUID {

        /// <summary>
        /// Cache for the object resolved from DefinitionObjectGuid; it stays null until it is set
        /// or first found by lookup.
        /// </summary>
        protected T _definitionObject;

        public VolumeObjectCompoundStorageItemContainer() { }

        public VolumeObjectCompoundStorageItemContainer(string name, bool allowRemoval, T defintion) : base(name, allowRemoval, Guid.Empty) {
            // The base gets Guid.Empty, and the setter then stores the definition's own Guid and
            // caches the object; a null definition throws.
            DefinitonObject = defintion ?? throw new ArgumentNullException();
        }


        public T DefinitonObject {
            get {
                if (_definitionObject != null) {
                    return _definitionObject;
                }
                // On a cache miss the object is looked up by Guid in the global reference tool and
                // cached only if found. Otherwise null is returned, and the lookup runs again on
                // the next read.
                if (GlobalGUIDReferenceTool._Instance.TryGetOriginalByKey(DefinitionObjectGuid, out T obj)) {
                    _definitionObject = obj;
                    return _definitionObject;
                }
                return null;
            }
            set {
                // Null clears both the cache and the Guid.
                if (value == null) {
                    _definitionObject = null;
                    _definitionObjectGuid = Guid.Empty;
                    return;
                }

                Guid id = value.GetID().GetGUID();
                // The same Guid returns early, leaving the cached object as it is.
                if (_definitionObjectGuid == id) {
                    return;
                }
                _definitionObjectGuid = id;
                _definitionObject = value;
            }
        }
    }
}
