using torvaRel;
using System;

namespace brisaVia
{
	/// <summary>
	/// Holds an object by GUID and looks it up lazily, caching the result.
	/// </summary>
	public class BaseLink : caldero.SerializationInterface
	{
		protected object _internalObject = null;
		/// <summary>
		/// The GUID the cache was filled for; a change of _internalGuid forces a new lookup.
		/// </summary>
		protected Guid _oldID = new Guid();
		protected Guid _internalGuid;
		public Guid InternalGuid
		{
			get
			{
				return _internalGuid;
			}
		}

		public BaseLink()
		{

		}

		public BaseLink(Guid id)
		{
			_internalGuid = id;
		}

        /// <summary>
        /// Only sets the ID (e.g. for constructors)
        /// </summary>
        public virtual BaseLink CreateItself(Guid id)
		{
			return new BaseLink(id);
		}

		/// <summary>
		/// Finds the object to the internal GUID, stores it to _internalObject and returns it
		/// </summary>
		public virtual object GetOriginal()
		{
			// An empty GUID always yields null and clears the cache.
			if (_internalGuid == System.Guid.Empty)
			{
				_oldID = _internalGuid;
				_internalObject = null;
			}
			else if (_internalGuid != _oldID || (_internalObject == null) || this.checkAdditionalQuery())
			{
				_oldID = _internalGuid;
				_internalObject = this.searchObject(_internalGuid);
			}

			return _internalObject;
		}

		protected virtual bool checkAdditionalQuery()
        {
			return false;
        }

		protected virtual Object searchObject(Guid id)
		{
			return null;
		}

		public virtual void DefineSerializationData(caldero.SerializationCallback cb)
		{
			cb.HandleVersion(1);

			// Only the GUID is persisted; the cached object is found again after loading.
			_internalGuid = cb.AddGUID(_internalGuid);
		}

		/// <summary>
		/// Copies the ID only, so the copy resolves to the same object.
		/// </summary>
		public virtual BaseLink CreateCopy()
		{
			return CreateItself(_internalGuid);
		}


	}

	public class SupplyPipeLink : BaseLink
	{
		public SupplyPipeLink()
		{

		}

		public SupplyPipeLink(Guid id) : base(id)
		{

		}

		/// <summary>
		/// Only sets the ID (e.g. for constructors)
		/// </summary>
		public override BaseLink CreateItself(Guid id)
		{
			return new SupplyPipeLink(id);
		}

		/// <summary>
		/// Finds the pipe to the given GUID
		/// </summary>
		protected override object searchObject(Guid id)
		{
			// Lookup goes through the global Fachkonzept instance, so it only finds pipes that
			// instance holds.
			return Fachkonzept._Instance.getPipeByID(id);
		}

		public override BaseLink CreateCopy()
		{
			return base.CreateCopy();
		}


		/// <summary>
		/// Null when the ID is empty, not found, or not a pipe.
		/// </summary>
		public SupplyPipe GetPipe()
		{
			if (GetOriginal() is SupplyPipe pipe)
				return pipe;

			return null;
		}
	}
}
