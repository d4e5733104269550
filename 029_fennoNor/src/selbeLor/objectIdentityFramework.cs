/*
 * Gives objects a numeric identity and lets other objects hold links that store only that number.
 * An object derived from ObjectWithLongID_BaseClass owns an ID_Long. Its first IDCreateNewLink
 * call draws a fresh number from the process-wide ID_DomainLongStandard registry, registers the
 * object under it and returns an ID_LongLink carrying the same number. Links resolve back to their
 * original through the registry, so the original must be registered first, by link creation or by
 * serialization. The number 0 means no identity yet.
 */
using caldero;
using System;
using System.Collections.Generic;

namespace selbeLor
{
    public static class objectIdentityFramework
    {
        //*******************************************************
        // basic interfaces...

        public interface garvotor_interface_objectid
        {
            /// <summary>
            /// Returns a link to the given original, which is the object that owns this ID.
            /// </summary>
            garvotor_interface_id_link IDCreateNewLink(garvotor_interface_objectIdentity original);
        }

        public interface garvotor_interface_id_link
        {
            /// <summary>
            /// Resolves the link to the object it points at.
            /// </summary>
            garvotor_interface_objectIdentity IDGetOriginal();
        }

        public interface garvotor_interface_objectIdentity
        {
            garvotor_interface_objectid IDGetID();
            garvotor_interface_id_link IDCreateNewLink();
        }
        //*******************************************************

        // Example ID_BaseClass

        public class ID_BaseClass
        {
            public ID_BaseClass()
            {
            }
        }


        // long...
        public class ID_Long : ID_BaseClass, garvotor_interface_objectid
        {
            /// <summary>
            /// Stays 0 until IDCreateNewLink assigns a number or SerializeAndRegister reads one. It
            /// is protected so that ID_LongLink shares it.
            /// </summary>
            protected ulong ObjectID = 0;

            public ID_Long()
            {
            }

            /// <summary>
            /// Handles the number under version 1, then registers original under it. The registry
            /// ignores 0, and throws ID_DomainLongStandardDuplicateKeyException if a different
            /// object already holds the number.
            /// </summary>
            public void SerializeAndRegister(SerializationCallback cb, garvotor_interface_objectIdentity original)
            {
                cb.HandleVersion(1);
                cb.AddULong(ref ObjectID);

                // register...
                ID_DomainLongStandard.Instance.RegisterOriginalObject(this.ObjectID, original);
            }

            // long link creation
            public virtual garvotor_interface_id_link IDCreateNewLink(garvotor_interface_objectIdentity original)
            {
                // Assigns the ID lazily: with LastUsedID at 9, this object gets 10 and is
                // registered, and later calls reuse 10 without touching the registry.
                if (ObjectID == 0)
                {
                    ObjectID = ID_DomainLongStandard.Instance.CreateNewID();
                    ID_DomainLongStandard.Instance.RegisterOriginalObject(this.ObjectID, original);
                }

                // Setting ObjectID in the initializer is allowed because ID_LongLink derives from
                // ID_Long.
                return new ID_LongLink() { ObjectID = this.ObjectID };
            }
        }

        public class ID_LongLink : ID_Long, garvotor_interface_id_link, SerializationInterface
        {
            public ID_LongLink()
            {
            }

            public garvotor_interface_objectIdentity IDGetOriginal()
            {
                // Returns null when the number is 0 or not registered.
                return ID_DomainLongStandard.Instance.GetOriginalByKey(this.ObjectID);
            }

            public override garvotor_interface_id_link IDCreateNewLink(garvotor_interface_objectIdentity original)
            {
                // Delegates to the original's own ID, so the new link points at the same original
                // rather than at this link.
                return this.IDGetOriginal().IDGetID().IDCreateNewLink(original);
            }

            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                // Only the number is stored; after loading, the link finds its original through
                // the registry once that original has registered.
                cb.AddULong(ref ObjectID);
            }
        }

        public class ObjectWithLongID_BaseClass : garvotor_interface_objectIdentity, SerializationInterface
        {
            /// <summary>
            /// Each object owns exactly one ID_Long from construction on.
            /// </summary>
            private ID_Long InternalID = new ID_Long();

            public ObjectWithLongID_BaseClass()
            {
            }

            public garvotor_interface_objectid IDGetID()
            {
                return InternalID;
            }

            public garvotor_interface_id_link IDCreateNewLink()
            {
                // Passes this object as the original, so the registry maps the new number to it.
                return InternalID.IDCreateNewLink(this);
            }

            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                // The ID data comes before this class's version marker, and this order must be the
                // same when writing and reading.
                InternalID.SerializeAndRegister(cb, this);
                cb.HandleVersion(1);
            }
        }

        // MultipleLocalLink...
        public class ID_MultipleLocalLink : ID_BaseClass, SerializationInterface
        {
            /// <summary>
            /// Public mutable list, persisted as a whole by AddGenericObjectList.
            /// </summary>
            public List<garvotor_interface_id_link> LinkList = new List<garvotor_interface_id_link>();

            public ID_MultipleLocalLink()
            {
            }

            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                cb.AddGenericObjectList(LinkList);
            }

            /// <summary>
            /// Resolves each link in order; unresolved links give null entries, so the result has
            /// as many items as LinkList.
            /// </summary>
            public List<garvotor_interface_objectIdentity> GetOriginalList()
            {
                var RetList = new List<garvotor_interface_objectIdentity>();

                foreach (var item in LinkList)
                    RetList.Add(item.IDGetOriginal());

                return RetList;
            }
        }

        //*******************************************************
        // example connect to long object

        private class ID_DomainLongStandard
        {
            /// <summary>
            /// Thrown by RegisterOriginalObject when a key already maps to a different object.
            /// </summary>
            public class ID_DomainLongStandardDuplicateKeyException : Exception
            {
                public ID_DomainLongStandardDuplicateKeyException() { }
                public ID_DomainLongStandardDuplicateKeyException(string message) : base(message) { }
                public ID_DomainLongStandardDuplicateKeyException(string message, Exception inner) : base(message, inner) { }
                protected ID_DomainLongStandardDuplicateKeyException(
                  System.Runtime.Serialization.SerializationInfo info,
                  System.Runtime.Serialization.StreamingContext context) { }
            }

            /// <summary>
            /// Maps each assigned number to its original object; this class only ever adds entries.
            /// </summary>
            private Dictionary<ulong, garvotor_interface_objectIdentity> ConnectionDictionary = new Dictionary<ulong, garvotor_interface_objectIdentity>();

            /// <summary>
            /// The highest number issued or registered so far; CreateNewID counts up from it.
            /// </summary>
            public ulong LastUsedID = 0;

            public ID_DomainLongStandard()
            {
            }

            /// <summary>
            /// Single static instance shared by every ID in the process.
            /// </summary>
            private static ID_DomainLongStandard instance = new ID_DomainLongStandard();
            public static ID_DomainLongStandard Instance { get => instance; }

            public void CheckRangeUsedID(ulong key)
            {
                // Registering loaded IDs 5 and 9 raises LastUsedID to 9, so the next CreateNewID
                // returns 10 and cannot collide with loaded objects.
                if (key > this.LastUsedID)
                    this.LastUsedID = key;
            }

            public ulong CreateNewID()
            {
                // The first number issued is 1, which keeps 0 as the unassigned marker.
                this.LastUsedID++;
                return this.LastUsedID;
            }

            public void RegisterOriginalObject(ulong key, garvotor_interface_objectIdentity original)
            {
                // 0 is the unassigned number and is never stored.
                if (key == 0)
                    return;

                this.CheckRangeUsedID(key);
                if (!this.ConnectionDictionary.ContainsKey(key))
                    this.ConnectionDictionary.Add(key, original);
                else
                {
                    // Registering the same object again under its key is accepted. The != on
                    // interface types compares references, so only a different object throws.
                    if (this.ConnectionDictionary[key] != original)
                        throw new ID_DomainLongStandardDuplicateKeyException("ID_DomainLongStandard key is not unique");
                }
            }

            public garvotor_interface_objectIdentity GetOriginalByKey(ulong key)
            {
                // 0 and unknown keys both return null.
                if (key == 0)
                    return null;

                if (this.ConnectionDictionary.TryGetValue(key, out var retValue))
                    return retValue;

                return null;
            }
        }
    }
}
