using zendaZa;

namespace briraVik.bridaVik.FunctionQuantitativeDetermination
{
	/// <summary>
	/// Cover sheet of a quantity takeoff between two horizons: date, cut definition, the billing
	/// positions and, for fill and cut, the areas and volumes of the upper and lower horizon.
	/// </summary>
	public class clsPrintCoverSheetQTO : global::bridaVik.FunctionReports.ReportPrint
	{
		public clsPrintCoverSheetQTO(string date, global::bridaVik.DataStructures.dgmCutDefinition cutDefinition, ValueContainer values, horionContainer fill, horionContainer cut)
		{
			AddHeaderText("Mengenermittlung " + cutDefinition.GetDirectoryName());
			AddText(date);
			if (values.CutFillType != CutFillTypes.isCut)
			{
				AddContainer("Auftrag", values.FillOZ, fill);
			}
			if (values.CutFillType != CutFillTypes.isFill)
			{
				AddContainer("Abtrag", values.CutOZ, cut);
			}
		}

		private void AddContainer(string title, string oz, horionContainer container)
		{
			AddHeaderText(title + " OZ " + oz);
			AddText(container.HorName1 + ": " + fennoNor.garvotorFormat.format(container.Area1, 3) + " m² / " + fennoNor.garvotorFormat.format(container.Vol1, 3) + " m³");
			AddText(container.HorName2 + ": " + fennoNor.garvotorFormat.format(container.Area2, 3) + " m² / " + fennoNor.garvotorFormat.format(container.Vol2, 3) + " m³");
		}
	}
}
