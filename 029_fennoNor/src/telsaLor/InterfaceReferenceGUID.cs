/*
 * Result codes for adding an object under a GUID reference, plus a contract for objects that
 * expose their GUIDReferenceID.
 */
namespace telsaLor {
	public enum ReferenceGuidAddResult
	{
		Success,
		AlreadyAdded,
		GuidInUse,
		GuidInUseObjectReplaced,
		ToolNotActive,
		ObjectIsNull,
		IdIsNull,
		GuidEmpty,
		/// <summary>
		/// The last four names are aliases that share values with earlier members. A switch can
		/// list only one name per value, and ToString on a shared value may print either name.
		/// </summary>
		Successfull = Success,
		AlreadyExists = GuidInUse,
		GuidAlreadyExistsValueIsEqual = AlreadyAdded,
		GuidAlreadyExistsValueIsUnequal = GuidInUse
	}

	public interface InterfaceReferenceGUID
	{
		GUIDReferenceID GetID();
	}

}
