/*
 * Serializable objects that report the objects linked to them, filtered by LinkedObjectsType, or
 * the links themselves wrapped as LinkedObjectWrapper.
 */
using caldero;
using System.Collections.Generic;

namespace telsaLor {

	public enum LinkedObjectsType
	{
		LinkToOriginal,
		OriginalWithLinksTo,
		All,
		Undefined,
		InteractiveObjectState
	}

	public interface ILinkedObjects : SerializationInterface
	{
		IEnumerable<object> GetLinkedObjects(LinkedObjectsType linkedObjectsType);

		IEnumerable<LinkedObjectWrapper> GetObjectLinks();
	}
}
