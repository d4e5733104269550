/*
 * Maps each GUID to at most one original object and the set of link objects that point to it. A
 * link may be registered before its original: TryAddLink then creates an entry whose original is
 * null, and a later TryAddOriginal fills that gap. When a second, different object claims a GUID
 * that already has an original, it is recorded in a separate error table instead of replacing the
 * first. A static flag can suspend original registration while links keep being recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fennoNor.garvotor_Extensions.Generic;

namespace telsaLor
{
    public class GlobalGUIDReferenceTool
    {
        /// <summary>
        /// if true, exceptions will raise on error
        /// otherwise exceptions will be only logged
        /// </summary>
        private const bool THROW_EXCEPTIONS_ON_REFERENCE_ERRORS = false;

        /// <summary>
        /// An entry can exist with a null Original when only links have arrived for that GUID so
        /// far.
        /// </summary>
        private Dictionary<Guid, OriginalLinkConnection> _connectionDictionary = new Dictionary<Guid, OriginalLinkConnection>();
        /// <summary>
        /// One entry per GUID that more than one distinct original object tried to claim.
        /// </summary>
        private Dictionary<Guid, ErrorGuidMultipleObjects> _errorDictionary = new Dictionary<Guid, ErrorGuidMultipleObjects>();

        #region constructor / properties
        /// <summary>
        /// Static and shared; while false, TryAddOriginal returns ToolNotActive without storing
        /// anything, but TryAddLink is not affected.
        /// </summary>
        private static bool _isReferenceToolActive = true;
        /// <summary>
        /// Created eagerly; the private constructor keeps this the only instance reachable from
        /// outside.
        /// </summary>
        private static GlobalGUIDReferenceTool _instance = new GlobalGUIDReferenceTool();

        /// <summary>
        /// reactivates the reference system after GUIDs have been deserialized (only used during initial loading from disk)
        /// so the GUID pointer will reinitialized
        /// </summary>
        public static void SetActive()
        {
            _isReferenceToolActive = true;
        }
        public static void SetInactive()
        {
            _isReferenceToolActive = false;
        }

        private GlobalGUIDReferenceTool()
        {

        }

        public static GlobalGUIDReferenceTool _Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// readonly access to the dictionary of error guids
        /// </summary>
        public IReadOnlyDictionary<Guid, ErrorGuidMultipleObjects> ErrorDictionary
        {
            get { return _errorDictionary.AsReadOnly(); }
        }

        /// <summary>
        /// Example: A owns G, then B and C claim G. The first call creates {first A, secondary B},
        /// the second adds C, and a repeated B is not added again. firstOriginal is only used when
        /// the entry is created.
        /// </summary>
        public void AddGuidError(Guid guid, InterfaceReferenceGUID firstOriginal, InterfaceReferenceGUID errorObject)
        {
            ErrorGuidMultipleObjects errorSet;
            if (_errorDictionary.TryGetValue(guid, out errorSet))
            {
                if (!errorSet.SecondaryErrorObjects.Contains(errorObject))
                    errorSet.SecondaryErrorObjects.Add(errorObject);
            }
            else
            {
                _errorDictionary.Add(guid, new ErrorGuidMultipleObjects(guid, firstOriginal, errorObject));
            }
        }

        public void ClearGuidErrors()
        {
            _errorDictionary.Clear();
        }

        public bool HasGuidErrors()
        {
            return _errorDictionary.Any();
        }

        public bool IsErrorGuid(Guid guid)
        {
            return _errorDictionary.ContainsKey(guid);
        }

        public bool IsConnectedWithErrorGuid(object obj)
        {
            // Linear scan over all error entries; FirstOriginalObject is compared by identity.
            foreach (ErrorGuidMultipleObjects errorSet in _errorDictionary.Values)
            {
                if (ReferenceEquals(errorSet.FirstOriginalObject, obj) || errorSet.SecondaryErrorObjects.Contains(obj))
                    return true;
            }
            return false;
        }


        #endregion

        public void AddOriginalObject(InterfaceReferenceGUID original)
        {
            AddOriginalObject(original.GetID().GetGUID(), original);
        }

        public void AddOriginalObject(Guid key, InterfaceReferenceGUID original)
        {
            // The returned status is dropped, so a collision here only shows up through the error
            // dictionary.
            var result = this.TryAddOriginal(original);
        }

        public void AddLinkObject(Guid originalGuid, InterfaceReferenceGUIDLink link)
        {
            if (originalGuid == Guid.Empty) { return; }
            var result = this.TryAddLink(originalGuid, link);
        }

        public ReferenceGuidAddResult TryAddOriginal(InterfaceReferenceGUID original, bool replaceExistingObjects = false)
        {
            // The null and null-ID checks run before the active check, so they raise even while
            // the tool is inactive.
            if (original == null)
            {
                BaseClassGUIDLink.RaiseException("argument null");
                return ReferenceGuidAddResult.ObjectIsNull;
            }
            if (original.GetID() == null)
            {
                BaseClassGUIDLink.RaiseException("GUID of original object is null");
                return ReferenceGuidAddResult.IdIsNull;
            }
            if (!_isReferenceToolActive) { return ReferenceGuidAddResult.ToolNotActive; }
            var key = original.GetID().GetGUID();
            if (key == Guid.Empty) { return ReferenceGuidAddResult.GuidEmpty; }
            OriginalLinkConnection existingConnection;

            if (_connectionDictionary.TryGetValue(key, out existingConnection))
            {
                // Registering the same instance twice changes nothing.
                if (ReferenceEquals(existingConnection.Original, original)) { return ReferenceGuidAddResult.AlreadyAdded; }
                // Fills the placeholder that TryAddLink created when links were registered first.
                if (existingConnection.Original == null)
                {
                    existingConnection.Original = original;
                    return ReferenceGuidAddResult.Success;
                }
                if (replaceExistingObjects)
                {
                    // Replacing the original keeps the existing links in the entry.
                    existingConnection.Original = original;
                    return ReferenceGuidAddResult.GuidInUseObjectReplaced;
                }

                // The first original stays in place and the newcomer is only recorded as an error.
                AddGuidError(key, existingConnection.Original, original);
                return ReferenceGuidAddResult.GuidInUse;
            }
            _connectionDictionary.Add(key, new OriginalLinkConnection(original));
            return ReferenceGuidAddResult.Success;
        }

        /// <summary>
        /// Add the link with the GUID of his "original" only
        /// </summary>
        /// <param name="originalGuid">the GUID of the original object</param>
        /// <param name="link">a link which links to an object with the same GUID</param>
        /// <returns></returns>
        public ReferenceGuidAddResult TryAddLink(Guid originalGuid, InterfaceReferenceGUIDLink link)
        {
            if (link == null)
            {
                BaseClassGUIDLink.RaiseException("argument null");
                return ReferenceGuidAddResult.ObjectIsNull;
            }
            // Links are recorded even while the tool is inactive; only the empty GUID is refused.
            if (originalGuid == Guid.Empty) { return ReferenceGuidAddResult.GuidEmpty; }
            OriginalLinkConnection existingConnection;

            if (_connectionDictionary.TryGetValue(originalGuid, out existingConnection))
            {
                // The link joins the existing entry, and the status is GuidInUse even though the
                // add went through; Success means a new entry was created.
                existingConnection.LinksToOriginal.Add(link);
                return ReferenceGuidAddResult.GuidInUse;
            }
            // Creates a placeholder with a null original, which TryAddOriginal can fill later.
            _connectionDictionary.Add(originalGuid, new OriginalLinkConnection(null, link));
            return ReferenceGuidAddResult.Success;
        }

        public bool DeleteLinkByOriginalKey(Guid originalGuid, InterfaceReferenceGUIDLink link)
        {
            if (originalGuid != Guid.Empty)
            {
                OriginalLinkConnection connection;
                if (_connectionDictionary.TryGetValue(originalGuid, out connection))
                {
                    // The entry stays in the dictionary even when its last link is removed.
                    return connection.LinksToOriginal.Remove(link);
                }
            }
            return false;
        }

        public InterfaceReferenceGUID GetOriginalByKey(ref Guid key)
        {
            // The key is passed by ref but is not modified here.
            if (key == Guid.Empty) return null;
            OriginalLinkConnection connection;
            if (_connectionDictionary.TryGetValue(key, out connection))
            {
                return connection.Original;
            }
            return null;
        }

        /// <summary>
        /// This is an iterator, so the lookup runs on first enumeration. Changing the link set
        /// while it is being enumerated makes HashSet throw InvalidOperationException.
        /// </summary>
        public IEnumerable<InterfaceReferenceGUIDLink> GetLinksToOriginal(Guid key)
        {
            OriginalLinkConnection connection;
            if (_connectionDictionary.TryGetValue(key, out connection))
            {
                foreach (var link in connection.LinksToOriginal)
                {
                    yield return link;
                }
            }
        }

        public bool TryGetOriginalByKey<T>(Guid key, out T original) where T : InterfaceReferenceGUID
        {
            original = default(T);
            if (key == Guid.Empty) { return false; }
            OriginalLinkConnection connection;
            if (_connectionDictionary.TryGetValue(key, out connection))
            {
                // A placeholder whose original is null, or an original of another type, fails this
                // test and the method returns false.
                if (connection.Original is T)
                {
                    original = (T)connection.Original;
                    return true;
                }
            }
            return false;
        }

        public bool DeleteOriginalByKey(Guid key)
        {
            // Removes the original and all its links together; any error entry for the same GUID
            // is kept.
            return _connectionDictionary.Remove(key);
        }

        private class OriginalLinkConnection
        {
            public InterfaceReferenceGUID Original { get; set; }
            /// <summary>
            /// Duplicates, as judged by the supplied comparer, are ignored by HashSet.Add.
            /// </summary>
            public HashSet<InterfaceReferenceGUIDLink> LinksToOriginal { get; set; } = new HashSet<InterfaceReferenceGUIDLink>(new mitaZo.ReferenceEqualityComparer<object>());

            public OriginalLinkConnection(InterfaceReferenceGUID original)
            {
                this.Original = original;
            }
            public OriginalLinkConnection(InterfaceReferenceGUID original, InterfaceReferenceGUIDLink link) : this(original)
            {
                this.LinksToOriginal.Add(link);
            }

            public OriginalLinkConnection(InterfaceReferenceGUID original, IEnumerable<InterfaceReferenceGUIDLink> links) : this(original)
            {
                this.LinksToOriginal.UnionWith(links);
            }
        }

        public class ErrorGuidMultipleObjects
        {
            public Guid ErrorGuid { get; } = Guid.Empty;
            public InterfaceReferenceGUID FirstOriginalObject { get; }
            /// <summary>
            /// Holds every later claimant; the comparer makes repeated adds of an equal object
            /// no-ops.
            /// </summary>
            public HashSet<object> SecondaryErrorObjects { get; } = new HashSet<object>(new mitaZo.ReferenceEqualityComparer<object>());

            public ErrorGuidMultipleObjects(Guid guid, InterfaceReferenceGUID firstOriginal, InterfaceReferenceGUID errorObject)
            {
                this.ErrorGuid = guid;
                this.FirstOriginalObject = firstOriginal;
                this.SecondaryErrorObjects.Add(errorObject);
            }
        }
    }
}
