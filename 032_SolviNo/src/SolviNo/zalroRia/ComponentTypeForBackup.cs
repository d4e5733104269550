/*
 * Pairs a component type object with its backup state, which starts as undefined.
 */
namespace solvino.zalroRia
{
	public class ComponentTypeForBackup
	{
		public garvotor_ComponentType originalObject;
		public Backupstates Backupstate = Backupstates.undefined;
	}   
}
