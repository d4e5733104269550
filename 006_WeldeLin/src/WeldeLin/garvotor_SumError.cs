/*
 * Holds one summary message with its location, part and severity, defaulting to Warnung.
 */
using solvino;

namespace WeldeLin
{
	public class garvotor_SumError
	{
		
		public string OZ = "";
		public string part = "";
		public string message = "";
		public ISL_ErrorTyp typ = ISL_ErrorTyp.Warnung;	
		public garvotor_SumError()
		{
		}
	}
}
