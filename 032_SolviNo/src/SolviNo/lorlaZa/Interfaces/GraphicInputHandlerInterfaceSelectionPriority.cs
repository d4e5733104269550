/*
 * Lets selectable objects report a priority from five named levels whose values rise from Highest
 * = 1 to Lowest = 10, leaving 3, 4 and 6 to 8 unnamed.
 */
using GeometrieManager;


using solsaBex;

using solvino.lorlaZa;

using lorlaZa;


namespace solvino.lorlaZa.Interfaces
{
	public static class GraphicInputHandlerInterfaceSelectionPriorityClass
	{
		public enum PriorityDefinition
	    {
		    Highest=1,
			High=2,
			Medium=5,
			Low=9,
			Lowest=10
		}
		
		
	}
	
	
	
	public interface GraphicInputHandlerInterfaceSelectionPriority
	{
		// SelectionTool
		GraphicInputHandlerInterfaceSelectionPriorityClass.PriorityDefinition  IF_GetSelectionPriority();
		
	}
	
	
	
}
