using System;
using caldero;

namespace telsaLor
{
    /// <summary>
    /// This attribute allows re-registration of a guid if the registration
    /// does not produce a collision.
    /// 
    /// This is used when taking snapshots.
    /// 
    /// Always verify that the source has been updated to deal with this when
    /// updating this option!
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AllowReRegistrationGuid : Attribute
    {
        public AllowReRegistrationGuid()
        {

        }
    }

    /// <summary>
    /// The base CreateNewID does nothing. Only overrides assign an identifier.
    /// </summary>
    public abstract class BaseClassReferenceID
    {
        protected BaseClassReferenceID()
        {

        }
        public virtual void CreateNewID()
        {
        }
    }

    public class GUIDReferenceID : BaseClassReferenceID, SerializationInterface
    {
        /// <summary>
        /// The default constructor always assigns a fresh GUID. Use the Guid overload to keep an
        /// existing identifier.
        /// </summary>
        public GUIDReferenceID()
        {
            CreateNewID();
        }
        public GUIDReferenceID(Guid id)
        {
            InternalReferenceID = id;
        }

        /// <summary>
        /// Guid.Empty means "no identifier yet". Clear sets it back, and GetGUID replaces it
        /// lazily.
        /// </summary>
        public Guid InternalReferenceID = Guid.Empty;
        public bool IsEqualTo(GUIDReferenceID other)
        {
            // Throws if other is null.
            return InternalReferenceID == other.InternalReferenceID;
        }

        public bool IsEqualTo(Guid other)
        {
            return InternalReferenceID == other;
        }

        public void Clear()
        {
            InternalReferenceID = Guid.Empty;
        }

        public override void CreateNewID()
        {
            InternalReferenceID = Guid.NewGuid();
        }

        /// <summary>
        /// A cleared or empty ID gets a new GUID on first read. Every later read returns that GUID
        /// until the next Clear.
        /// </summary>
        public Guid GetGUID()
        {
            if (InternalReferenceID == Guid.Empty)
                CreateNewID();
            return InternalReferenceID;
        }

        public bool IsEmpty()
        {
            return InternalReferenceID == Guid.Empty;
        }

        public void SetGUID(Guid guid)
        {
            InternalReferenceID = guid;
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            GUIDReferenceID tr = cb.AddGUID(this);
        }


    }
}
