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
			// Without a cut definition the sheet belongs to one volume object (012): its name heads
			// the sheet, its volume follows, and a missing container is left out.
			AddHeaderText("Mengenermittlung " + (cutDefinition != null ? cutDefinition.GetDirectoryName() : values.VolName));
			AddText(date);
			if (cutDefinition == null)
			{
				AddText(values.VolName + ": " + fennoNor.garvotorFormat.format(values.volGauss, 3) + " m³");
			}
			if (fill != null && values.CutFillType != CutFillTypes.isCut)
			{
				AddContainer("Auftrag", values.FillOZ, fill);
			}
			if (cut != null && values.CutFillType != CutFillTypes.isFill)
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
