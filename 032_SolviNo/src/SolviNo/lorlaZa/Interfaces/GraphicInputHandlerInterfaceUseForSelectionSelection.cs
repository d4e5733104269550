/*
 * Lets an object answer with a bool whether the selection tool should use it.
 */
using GeometrieManager;


using solsaBex;

using solvino.lorlaZa;

using lorlaZa;


namespace solvino.lorlaZa.Interfaces
{
	public interface GraphicInputHandlerInterfaceUseForSelectionSelection
	{
		// SelectionTool
	
		bool IF_GetUseForSelection();
		
	}

	
	
}
