/*
 * Typed, serializable link to an object of type T, stored as a Guid and resolved on demand through
 * GlobalGUIDReferenceTool._Instance, with the resolved object cached in _obj. Assigning Object
 * offers the value to the global tool and records its Guid. Reading Object returns the cache
 * first, then tries the lookup. Serialization keeps only the Guid and the error flag and drops the
 * cache, so the first read after loading looks the object up again.
 */
using caldero;
using System;

namespace telsaLor
{
    public sealed class GenericGuidLink<T> : SerializationInterface where T : class, InterfaceReferenceGUID
    {
        /// <summary>
        /// When set, a Guid that cannot be resolved makes the Object getter throw instead of
        /// returning null.
        /// </summary>
        private bool _throwOnReferenceError;
        private Guid _guid;

        // reset on serialization
        private T _obj;

        /// <summary>
        /// Creates a generic guid link that can be used to create an automation link on
        /// business objects.
        /// 
        /// Remember to call this method from the copy constructor of the parent business
        /// object!
        /// </summary>
        public GenericGuidLink()
        {
            this._guid = Guid.Empty;
            _throwOnReferenceError = false;
        }

        public GenericGuidLink(T obj, bool throwOnRefError = false)
        {
            this.Object = obj;
            _throwOnReferenceError = throwOnRefError;
        }

        public bool ThrowOnReferenceError
        {
            get { return _throwOnReferenceError; }
            set { _throwOnReferenceError = value; }
        }

        public Guid Guid
        {
            get { return _guid; }
        }

        public T Object
        {
            get
            {
                #region Object already resolved

                if (this._obj != null)
                {
                    return this._obj;
                }

                #endregion Object already resolved

                #region Empty guid

                // An empty Guid means no link, and the getter returns null without a lookup.
                if (this._guid == Guid.Empty)
                {
                    return (T)default(T);
                }

                #endregion Empty guid

                #region GUID could not be resolved

                // A failed lookup is not cached, so later reads retry it; the InvalidCastException
                // carries only the type name.
                if (
                    !GlobalGUIDReferenceTool._Instance.TryGetOriginalByKey<T>(_guid, out var obj)
                )
                {
                    if (_throwOnReferenceError)
                    {
                        throw new InvalidCastException(typeof(T).Name);
                    }

                    return (T)default(T);
                }

                #endregion GUID could not be resolved

                this._obj = obj;
                return obj;
            }
            set
            {
                // Null clears both the Guid and the cache, the same end state as Clear.
                if (value == null)
                {
                    _guid = Guid.Empty;
                    this._obj = (T)default(T);
                    return;
                }

                var guid = value.GetID().GetGUID();

                #region Already the same

                // A value whose Guid is already held returns early, so a different instance with
                // that Guid does not replace the cached object.
                if (guid == this._guid)
                {
                    return;
                }

                if (guid == Guid.Empty)
                {
                    throw new ArgumentException("No valid object was provided that has an official GUID.");
                }

                #endregion Already the same

                #region Try add object, otherwise require object to be present

                // The add result is not checked, so the Guid and cache are set whatever
                // TryAddOriginal reports.
                GlobalGUIDReferenceTool._Instance.TryAddOriginal(
                    value, false
                );

                #endregion Try add object, otherwise require object to be present

                this._guid = guid;
                this._obj = value;
            }
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // version 1
            if (cb.SerializationVersion == 1)
            {
                // Version 1 handles the Guid first and then the flag.
                _guid = cb.AddGUID(_guid);

                _obj = (T)default(T);

                cb.AddBool(ref _throwOnReferenceError);
            }
        }

        /// <summary>
        /// Check if the reference is valid as opposed to refering to a guid that can not be found or 
        /// refering to an type different fromthe requested type.
        /// </summary>
        /// <returns></returns>
        public bool IsBroken()
        {
            // Unlike the getter, this ignores _obj and asks the global tool, so a cached object
            // still counts as broken when its Guid no longer resolves; an empty link is never
            // broken.
            if (_guid == Guid.Empty)
            {
                return false;
            }

            if (
                !GlobalGUIDReferenceTool._Instance.TryGetOriginalByKey<T>(_guid, out var obj)
                )
            {
                return true;
            }

            return false;
        }

        public void Clear()
        {
            _obj = (T)default(T);
            _guid = Guid.Empty;
        }

        public void ClearCache()
        {
            // Keeps the Guid, so the next read of Object repeats the lookup.
            _obj = (T)default(T);
        }
    }
}
