/*
 * Serializable link to a GUID-referenced object, with operations to get, set and remove the link.
 */
namespace telsaLor {
	using caldero;

	public interface InterfaceReferenceGUIDLink : SerializationInterface
	{
		InterfaceReferenceGUID GetLink();

		void SetLink(InterfaceReferenceGUID obj);

		void RemoveLink();
	}
}
