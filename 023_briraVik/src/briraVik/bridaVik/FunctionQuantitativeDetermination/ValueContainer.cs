using zendaZa;

namespace briraVik.bridaVik.FunctionQuantitativeDetermination
{
	/// <summary>
	/// Billing positions (OZ) of fill and cut and which of the two a quantity takeoff reports.
	/// </summary>
	public class ValueContainer
	{
		public string FillOZ = string.Empty;
		public string CutOZ = string.Empty;
		public CutFillTypes CutFillType = CutFillTypes.isBoth;
	}
}
