/*
 * Lets an object write its own selection data into a SelectionData2D passed in by the selection
 * tool.
 */
using GeometrieManager;


using solsaBex;

using solvino.lorlaZa;

using lorlaZa;


namespace solvino.lorlaZa.Interfaces
{
	public interface GraphicInputHandlerInterfaceSelection
	{
		// SelectionTool
		void IF_GetSelectionData(graphicDataSourceModule.SelectionData2D selectionData);
		
	}
	
}
