/*
 * Keeps a reference to another object both directly and through a serializable ID keeper, so the
 * object can be found again after saving and loading. SetLink chooses the keeper by the interface
 * the object offers: an object identity gets a new long-ID link, an interface reference GUID gets
 * a GUID keeper, and anything else is refused. Orginal returns the cached reference or, when that
 * is empty, resolves it through the keeper and caches it. The direct reference is never
 * serialized, so after loading it is filled on first access.
 */
namespace zendaZa
{
    using System;
    using System.Linq;
    using static selbeLor.objectIdentityFramework;
    using caldero;
    using fennoNor.garvotor_system.Attributes;
    using telsaLor;

    [OrphanedAttribute(OrphanedAttribute.TypeStatus.NoReferences)]
    class ObjectLinkBase : SerializationInterface
    {
        SerializationInterface internalOriginal;
        garvotorIDKeeperBase idToOrginal;
        public ObjectLinkBase() { }


        public ObjectLinkBase(Object connectedObj)
        {
            bool oL = this.SetLink(connectedObj);

        }
        /// <summary>
        /// this funktion return the orginal search object from id. (this will be used for savety save and load process)
        /// </summary>
        public virtual object Orginal
        {
            get
            {
                return getOrginalObject();
            }
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {


            cb.HandleVersion(2);

            // Only at version 1 is the keeper read or written; nothing else is stored.
            if (cb.SerializationVersion == 1)
            {

                idToOrginal = cb.AddObjectNullable<garvotorIDKeeperBase>(idToOrginal);

            }
        }

        public bool SetLink(Object orginal)
        {
            garvotor_interface_objectIdentity objIdent;
            InterfaceReferenceGUID objInterfaceReference;
            // this recognize the type of the orginal in order to crach ObjectLink for the correct later unique reference


            objIdent = orginal as garvotor_interface_objectIdentity;
            if (objIdent != null)
            {
                return setLink(objIdent);
            }

            objInterfaceReference = orginal as InterfaceReferenceGUID;
            if (objInterfaceReference != null)
            {
                return setLink(objInterfaceReference);
            }


            // Any other object leaves the link unchanged and returns false.
            return false;
        }
        bool setLink(garvotor_interface_objectIdentity objectIdentity)
        {
            garvotor_interface_id_link idLink = objectIdentity.IDCreateNewLink();
            bool linked = setLink(idLink);
            if (linked)
            {
                // Overwrites the link set just before, so the cached original is the object itself
                // rather than its ID link.
                internalOriginal = objectIdentity as SerializationInterface;
            }
            return linked;
        }
        bool setLink(garvotor_interface_id_link link)  // for long IDs
        {
            SerializationInterface serializeLink = link as SerializationInterface;

            if (serializeLink != null)
            {
                internalOriginal = serializeLink;

                idToOrginal = new garvotorIDKeeperLongID(link);

                return true;
            }


            return false;
        }
        bool setLink(InterfaceReferenceGUID interfaceReference)// for global garbage collected GUIDs
        {
            SerializationInterface serializeLink = interfaceReference as SerializationInterface;

            if (serializeLink != null)
            {
                internalOriginal = serializeLink;

                idToOrginal = new garvotorIDKeeperGuidID(interfaceReference.GetID().InternalReferenceID);

                return true;
            }


            return false;
        }



        object getOrginalObject()
        {
            // Without a keeper the result is null even when a direct reference is cached; the cast
            // throws if the resolved object is not a SerializationInterface.
            if (idToOrginal != null)//higeh prioity
            {
                Object retobj = null;
                if (internalOriginal == null)
                {
                    retobj = idToOrginal?.getOriginal();
                    internalOriginal = (SerializationInterface)retobj;
                }
                else
                {
                    retobj = internalOriginal;
                }

                return retobj;
            }
            return null;
        }
    }
}
