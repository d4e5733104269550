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
		// Named by 012 for the cover sheet of a single volume object: its name and volume.
		public string VolName = string.Empty;
		public double volGauss;
	}
}
