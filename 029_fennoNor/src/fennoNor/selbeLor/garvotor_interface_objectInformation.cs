/*
 * IF_GetObjectInformation takes a callback object whose two setters accept a module name and an
 * object name.
 */
namespace fennoNor.selbeLor
{
	public interface garvotor_interface_objectInformation
	{
		void IF_GetObjectInformation(garvotor_interface_objectInformationCallback cb);
	}
	public interface garvotor_interface_objectInformationCallback
	{
		void IF_SetModuleName(string name);
		void IF_SetObjectName(string name);
	}
}
