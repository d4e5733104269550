/*
 * Ties a construction property to a volume, a layer selection, a macro selection and lazily
 * resolved options. It also registers itself under a GUID so other objects can find it again after
 * loading. The private nested classes form a link chain: internalVolumeInformationLink stores
 * either the volume object itself or an ID keeper. A keeper then resolves that ID back to the
 * object, either through an id link or through the global GUID reference table. Only older data
 * versions (2 and 3) read such a link to rebuild VolumeInfo. Version 4 stores just the layer
 * selection and the ID.
 */
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using solsaBex;
using ralvelin;
using static selbeLor.objectIdentityFramework;
using telsaLor;
using caldero;
using zalroRia;
using System;
using System.Security.Cryptography;
using static solsaBex.BauabschnittOptions;

namespace zendaZa.garvotor_bauabschnitte
{
    public class Bauabschnitt_ConstructionProperty : SerializationInterface, InterfaceReferenceGUID
    {
        private const int versionCurrent = 4;

        /// <summary>
        /// The identity returned by GetID. It is serialized in versions 3 and 4, so the same
        /// reference ID survives a save and reload. Versions 1 and 2 have no stored ID, so those
        /// objects keep a freshly constructed one.
        /// </summary>
        private GUIDReferenceID internalID = new GUIDReferenceID();
        private IBauabschnittOptions _additionalOptions;

        private Bauabschnitt_ConstructionLayerSelection layerInfo = new Bauabschnitt_ConstructionLayerSelection();
        private Bauabschnitt_ConstructionMacroSelection macroInfo = new Bauabschnitt_ConstructionMacroSelection();

        public Bauabschnitt_ConstructionProperty()
        {
            this._additionalOptions = null;
        }

        /// <summary>
        /// Current-version serialization does not write this property. It is filled either by
        /// callers or while reading version 2 or 3 data.
        /// </summary>
        public IVolumeInformation VolumeInfo { get; set; }
        
        public Bauabschnitt_ConstructionLayerSelection LayerInfo
        {
            get { return layerInfo; }
            set { layerInfo = value; }
        }

        public Bauabschnitt_ConstructionMacroSelection MacroInfo
        {
            get { return macroInfo; }
            set { macroInfo = value; }
        }

        public IBauabschnittOptions AdditionalOptions
        {
            get
            {
                // Options are resolved on first read and then cached. If VolumeInfo implements
                // IBauabschnittOptionsProvider, its options are used; otherwise the static Default
                // is used. Setting the property to null makes the next read resolve again, which
                // matters if VolumeInfo has changed since.
                if (_additionalOptions == null)
                {
                    var optionsProvider = this.VolumeInfo as IBauabschnittOptionsProvider;
                    if (optionsProvider != null)
                    {
                        _additionalOptions = optionsProvider.GetBauabschnittOptions();
                    }
                    else
                    {
                        _additionalOptions = Default;
                    }
                }
                return _additionalOptions;
            }
            set { _additionalOptions = value; }
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(versionCurrent); // H: [  3] Standard Serialization-Version; aktuelle Version: 4
            // Version 4 writes the layer selection, then the ID, in that order. The macro
            // selection and the volume are not stored.
            if (cb.SerializationVersion == versionCurrent) // H: [  4] Standard Serialization-Version versionCurrent Block Start
            {
                cb.AddObject(layerInfo);
                cb.AddObject(internalID);
                // Registering with the global GUID table lets
                // interalVolumeInformationIDKeeperGuidID find this object later by its reference
                // ID. This runs on every pass through this block, not only when reading.
                GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
            }// H: [  4] Standard Serialization-Version versionCurrent Block Ende
            else if (cb.SerializationVersion == 3)
            {
                cb.AddObject(layerInfo);
                // Version 3 data holds a nested volume link before the ID. It is read into a new
                // link object, and its volume is kept only if it is a VolumeObject3D. Such a
                // volume is wrapped as a cuttable volume body.
                var vol = ((internalVolumeInformationLink)cb
                    .AddObjectNullable(null)).volumeInformation as VolumeObject3D;
                if (vol != null)
                {
                    VolumeInfo = new CuttableVolumeObject(vol, CuttableBody.CuttableTypes.Volume);
                }
                cb.AddObject(internalID);
                GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddObject(layerInfo);
                var vol = ((internalVolumeInformationLink)cb
                    .AddObjectNullable(null)).volumeInformation as VolumeObject3D;
                if (vol != null)
                {
                    VolumeInfo = new CuttableVolumeObject(vol, CuttableBody.CuttableTypes.Volume);
                }
            }
            else if (cb.SerializationVersion == 1)
            {
                // Version 1 stored the volume object before the layer selection. It is read into a
                // local and not kept, so VolumeInfo stays unset.
                IVolumeInformation volumeInformation = null;
                volumeInformation = (IVolumeInformation)cb.AddObjectNullable((caldero.SerializationInterface)volumeInformation);
                cb.AddObject(layerInfo);
            }
        }

        public GUIDReferenceID GetID()
        {
            return internalID;
        }

        /// <summary>
        /// Holds the link from a construction property to its volume. Once a link is set, it keeps
        /// both the live object and an ID keeper. After reading version 2 data only the keeper is
        /// present, so the live object is looked up on first access.
        /// </summary>
        private class internalVolumeInformationLink : SerializationInterface
        {
            private const int versionCurrent = 2;

            SerializationInterface internalOriginal;
            interalVolumeInformationIDKeeperBase idToOrginal;

            public internalVolumeInformationLink()
            { }

            public internalVolumeInformationLink(IVolumeInformation connectedObj)
            {
                var success = SetLink(connectedObj);
            }

            public IVolumeInformation volumeInformation => getOrginalObject();

            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(versionCurrent); // H: [  4] Standard HandleVersion(versionCurrent) Current Serialization-Version
                // Version 2 stores only the ID keeper; version 1 stored the referenced object
                // directly in internalOriginal.
                if (cb.SerializationVersion == versionCurrent) // H: [  5] Standard Serialization-Version versionCurrent Block Start
                {
                    this.idToOrginal = cb.AddObjectNullable(this.idToOrginal);
                } // H: [  5] Standard Serialization-Version versionCurrent Block Ende
                else if (cb.SerializationVersion == 1)
                {
                    internalOriginal = cb.AddObjectNullable(internalOriginal);
                } // H: [  5] Standard Serialization-Version versionCurrent Block Ende
            } // H: [  4] Standard

            internal bool SetLink(IVolumeInformation volumeInformation)
            {
                // The identity-framework check comes first, so an object that implements both
                // interfaces is linked through a new id link rather than its GUID. Any other
                // non-null type gives false and leaves the fields unchanged.
                if (volumeInformation is garvotor_interface_objectIdentity)
                {
                    return setLink((garvotor_interface_objectIdentity)volumeInformation);
                }
                else if (volumeInformation is InterfaceReferenceGUID)
                {
                    return setLink((InterfaceReferenceGUID)volumeInformation);
                }
                else if (volumeInformation == null)
                {
                    // The null case passes a message to RaiseException. If that call returns,
                    // SetLink gives false without touching either field.
                    BaseClassGUIDLink.RaiseException("volumeInformation is null");
                    return false;
                }
                else
                {
                    return false;
                }
            }

            private bool setLink(garvotor_interface_objectIdentity objectIdentity)
            {
                var link = objectIdentity.IDCreateNewLink();
                return this.setLink(link);
            }

            private bool setLink(garvotor_interface_id_link link)
            {
                // The link is kept only if it is also serializable. Otherwise the method returns
                // false and both fields keep their previous values.
                var obj = link as SerializationInterface;
                if (obj != null)
                {
                    this.internalOriginal = obj;
                    this.idToOrginal = new interalVolumeInformationIDKeeperLongID(link);
                    return true;
                }
                return false;
            }

            private bool setLink(InterfaceReferenceGUID interfaceReference)
            {
                var obj = interfaceReference as SerializationInterface;
                if (obj != null)
                {
                    this.internalOriginal = obj;
                    // Only the reference GUID is kept for later lookup; GlobalGUIDReferenceTool
                    // resolves it back to the object.
                    this.idToOrginal = new interalVolumeInformationIDKeeperGuidID(interfaceReference.GetID().InternalReferenceID);
                    return true;
                }
                return false;
            }

            private IVolumeInformation getOrginalObject()
            {
                // No object and no keeper means nothing was ever linked, so the result is null.
                if (this.idToOrginal == null && this.internalOriginal == null)
                {
                    return null;
                }

                object orginalObj = null;
                // The first access after loading resolves the object through the keeper and caches
                // it in internalOriginal, so later calls skip the lookup. A resolved object that
                // is not an IVolumeInformation yields null.
                if (this.internalOriginal == null)
                {
                    orginalObj = this.idToOrginal?.getOriginal();
                    internalOriginal = (SerializationInterface)orginalObj;
                }
                else
                {
                    orginalObj = internalOriginal;
                }

                if (orginalObj is IVolumeInformation)
                {
                    return (IVolumeInformation)orginalObj;
                }

                return null;
            }
        }

        /// <summary>
        /// The common base of the ID keepers. Its getOriginal returns null, and it writes its own
        /// version record. Each subclass writes its own version block first and then calls this
        /// one, so every keeper's data ends with this base record.
        /// </summary>
        private class interalVolumeInformationIDKeeperBase : SerializationInterface
        {
            private const int versionCurrent = 1;

            public interalVolumeInformationIDKeeperBase()
            { }

            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(versionCurrent); // H: [  4] Standard HandleVersion(versionCurrent) Current Serialization-Version
                var serializationVersion = cb.SerializationVersion;
            } // H: [  4] Standard

            internal virtual object getOriginal()
            {
                return null;
            }
        }

        private class interalVolumeInformationIDKeeperLongID : interalVolumeInformationIDKeeperBase, SerializationInterface
        {
            private const int versionCurrent = 1;

            garvotor_interface_id_link link;

            public interalVolumeInformationIDKeeperLongID()
            { }

            public interalVolumeInformationIDKeeperLongID(garvotor_interface_id_link link)
            {
                this.link = link;
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(versionCurrent); // H: [  4] Standard HandleVersion(versionCurrent) Current Serialization-Version
                if (cb.SerializationVersion == versionCurrent) // H: [  5] Standard Serialization-Version versionCurrent Block Start
                {
                    this.link = (garvotor_interface_id_link)cb.AddObjectNullable((caldero.SerializationInterface)this.link);
                } // H: [  5] Standard Serialization-Version versionCurrent Block Ende
                // Runs after the derived block for every version, so the base version record
                // always follows the link data.
                base.DefineSerializationData(cb);
            } // H: [  4] Standard

            internal override object getOriginal()
            {
                return this.link.IDGetOriginal();
            }
        }

        private class interalVolumeInformationIDKeeperGuidID : interalVolumeInformationIDKeeperBase, SerializationInterface
        {
            private const int versionCurrent = 1;

            Guid internalReferenceID = Guid.Empty;

            public interalVolumeInformationIDKeeperGuidID()
            { }

            public interalVolumeInformationIDKeeperGuidID(Guid internalReferenceID)
            {
                this.internalReferenceID = internalReferenceID;
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(versionCurrent); // H: [  4] Standard HandleVersion(versionCurrent) Current Serialization-Version
                if (cb.SerializationVersion == versionCurrent) // H: [  5] Standard Serialization-Version versionCurrent Block Start
                {
                    this.internalReferenceID = cb.AddGUID(this.internalReferenceID);
                } // H: [  5] Standard Serialization-Version versionCurrent Block Ende
                base.DefineSerializationData(cb);
            } // H: [  4] Standard

            internal override object getOriginal()
            {
                // The lookup works only if the target was registered with AddOriginalObject, as
                // Bauabschnitt_ConstructionProperty does when it serializes as version 3 or 4.
                return GlobalGUIDReferenceTool._Instance.GetOriginalByKey(ref this.internalReferenceID);
            }
        }
    }
}
