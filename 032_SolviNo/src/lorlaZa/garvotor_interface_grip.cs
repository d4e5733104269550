/*
 * Grip support: an object handles a grip operation, and a selection can report whether grip
 * editing is enabled.
 */
using GeometrieManager;

using solsaBex;

using lorlaZa;


using solvino.lorlaZa;



namespace lorlaZa 
{
	public interface garvotor_interface_grip
	{
		void GripFunction( graphicInteractiveGripTool.GripDataObject griptool);
	}
	public interface garvotor_interface_grip_selection
	{
		bool CheckIsGripFunctionEnabled();
	}
}
