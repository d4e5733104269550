/*
 * Computes plan area, surface area and prism volume for the four separated fill and cut horizons
 * of a cut definition, then prints the quantity cover sheet as a PDF. PerformPrint picks a
 * reference height, stores it in the static GlobaleValueMINZ and sums triangle values into the
 * instance fields through CalculateValues. It then stamps the reference height and the Auftrag or
 * Abtrag calculation type onto each horizon, and runs the prism volume calculation for each side's
 * Deckel/Topf pair. Each side's results go into a horionContainer, which, together with a
 * ValueContainer and the cut definition, feeds clsPrintCoverSheetQTO.
 */
using System;
using zendaZa;
using drareTra;
using zalroRia;

using bridaVik.DataStructures;

using WelvaNix;
using RalleVia;
using ixritec;


namespace briraVik.bridaVik.FunctionQuantitativeDetermination
{
	public class ToolPrintVolumeList
	{
		public double AreaCutDGM = 0;
		public double SurfaceAreaCutDGM = 0;
		public double VolumeCutDGM = 0;
		public double AreaSubDGM = 0;
		public double SurfaceAreaSubDGM = 0;
		public double VolumeSubDGM = 0;

		/// <summary>
		/// Filled by PerformPrint: the Cut fields come from each side's Topf horizon, the Main
		/// fields from its Deckel horizon.
		/// </summary>
		public double AreaMainAUFTRAG = 0;
		public double SurfaceAreaMainAUFTRAG = 0;
		public double AreaCutAUFTRAG = 0;
		public double SurfaceAreaCutAUFTRAG = 0;
		public double VolumeMainAUFTRAG = 0;
		public double VolumeCutAUFTRAG = 0;

		public double AreaMainABTRAG = 0;
		public double SurfaceAreaMainABTRAG = 0;
		public double AreaCutABTRAG = 0;
		public double SurfaceAreaCutABTRAG = 0;
		public double VolumeMainABTRAG = 0;
		public double VolumeCutABTRAG = 0;
		/// <summary>
		/// Static, so it is shared by every instance and holds the height from the most recent
		/// PerformPrint.
		/// </summary>
		public static double GlobaleValueMINZ = 0;

		public string FirmenName = "";
		public string ProjektName = "";


		public ToolPrintVolumeList()
		{

		}

		/// <summary>
		/// Sums over triangles whose IsCurrentlyUsedTriangle is true, feeding each triangle's own
		/// 2D area into its volume calculation against minz. The outputs start at zero, so a
		/// horizon with no used triangles yields zeros and false, while true means at least one
		/// triangle counted. Example: used triangles with 2D areas 3 and 5 give sumarea 8.
		/// </summary>
		public static bool CalculateValues(dgmHorizon dgm, double minz, out double sumarea, out double sumsurfacearea, out double sumvolume)
		{
			bool value = false;

			sumarea = 0.0;
			sumsurfacearea = 0.0;
			sumvolume = 0.0;

			double area2d, area3d, volume;

			foreach (valtenia.VectorGeometry.Triangle triangle in dgm.InternalTriangulation.GetTriangleList())
			{
				if (triangle.IsCurrentlyUsedTriangle == false) continue;



				area2d = triangle.CalculateArea2D();
				area3d = triangle.CalculateArea3D();
				volume = triangle.CalculateVolume(area2d, minz);


				sumarea = sumarea + area2d;
				sumsurfacearea = sumsurfacearea + area3d;
				sumvolume = sumvolume + volume;

				value = true;
			}

			return value;
		}

		public void PerformPrint(ReportToolQuantitativeDetermination reportdef, string projectName, string companyName, string workerName)
		{
			bool fErrorInZ = true;

			// A reference height counts only above 0.001; zero, negative or tiny values such as
			// 0.0005 fall back to the cut definition's base level.
			if (reportdef.CutDefinition.HorizonOne.InternalPropertyData.ReferenceHorizonHeight > 0.001)
			{
				GlobaleValueMINZ = reportdef.CutDefinition.HorizonOne.InternalPropertyData.ReferenceHorizonHeight;
				fErrorInZ = false;
			}

			if (fErrorInZ)
			{
				GlobaleValueMINZ = reportdef.CutDefinition.getBaseLevel();
			}


			// Return values are ignored, so a horizon with no used triangles simply leaves its
			// three fields at zero.
			CalculateValues(reportdef.CutDefinition.SeparateHorizonAuftragTopf, GlobaleValueMINZ, out AreaCutAUFTRAG, out SurfaceAreaCutAUFTRAG, out VolumeCutAUFTRAG);
			CalculateValues(reportdef.CutDefinition.SeparateHorizonAuftragDeckel, GlobaleValueMINZ, out AreaMainAUFTRAG, out SurfaceAreaMainAUFTRAG, out VolumeMainAUFTRAG);

			CalculateValues(reportdef.CutDefinition.SeparateHorizonAbtragTopf, GlobaleValueMINZ, out AreaCutABTRAG, out SurfaceAreaCutABTRAG, out VolumeCutABTRAG);
			CalculateValues(reportdef.CutDefinition.SeparateHorizonAbtragDeckel, GlobaleValueMINZ, out AreaMainABTRAG, out SurfaceAreaMainABTRAG, out VolumeMainABTRAG);

			// Every separated horizon gets the same reference height; the fill pair is typed
			// Auftrag and the cut pair Abtrag.
			reportdef.CutDefinition.SeparateHorizonAuftragTopf.InternalPropertyData.ReferenceHorizonHeight = GlobaleValueMINZ;
			reportdef.CutDefinition.SeparateHorizonAuftragTopf.InternalPropertyData.HorizonCalculationType = global::bridaVik.DataStructures.dgmHorizonProperty.HorizonCalculationTypeDef.Auftrag;

			reportdef.CutDefinition.SeparateHorizonAuftragDeckel.InternalPropertyData.ReferenceHorizonHeight = GlobaleValueMINZ;
			reportdef.CutDefinition.SeparateHorizonAuftragDeckel.InternalPropertyData.HorizonCalculationType = global::bridaVik.DataStructures.dgmHorizonProperty.HorizonCalculationTypeDef.Auftrag;

			reportdef.CutDefinition.SeparateHorizonAbtragTopf.InternalPropertyData.ReferenceHorizonHeight = GlobaleValueMINZ;
			reportdef.CutDefinition.SeparateHorizonAbtragTopf.InternalPropertyData.HorizonCalculationType = global::bridaVik.DataStructures.dgmHorizonProperty.HorizonCalculationTypeDef.Abtrag;

			reportdef.CutDefinition.SeparateHorizonAbtragDeckel.InternalPropertyData.ReferenceHorizonHeight = GlobaleValueMINZ;
			reportdef.CutDefinition.SeparateHorizonAbtragDeckel.InternalPropertyData.HorizonCalculationType = global::bridaVik.DataStructures.dgmHorizonProperty.HorizonCalculationTypeDef.Abtrag;

			double volumeSecond = 0.0;
			double volumeFirst = 0.0;

			dgmHorizon horizonSecond = null;
			dgmHorizon horizonFirst = null;

			horizonSecond = reportdef.CutDefinition.SeparateHorizonAuftragDeckel;
			horizonFirst = reportdef.CutDefinition.SeparateHorizonAuftragTopf;

			bool fComplete = ((TriangulationContainer)reportdef.CutDefinition.SeparateHorizonAuftragDeckel.InternalTriangulation).GetVolumeByReferenceHeight(GlobaleValueMINZ, out volumeSecond);
			bool fComplete1 = ((TriangulationContainer)reportdef.CutDefinition.SeparateHorizonAuftragTopf.InternalTriangulation).GetVolumeByReferenceHeight(GlobaleValueMINZ, out volumeFirst);


			// Name1 and Area1 come from the Deckel horizon, Name2 and Area2 from the Topf.
			// calculateVolumeByPrisms receives the solid groups in that same order and fills the
			// container by reference.
			horionContainer auftragcontainer = new horionContainer()
			{
				HorName1 = horizonSecond.IF_GetPropertyName(),
				HorName2 = horizonFirst.IF_GetPropertyName(),
				Area1 = horizonSecond.GetArea2D(),
				Area2 = horizonFirst.GetArea2D()
			};


			simplePrismCalculation.calculateVolumeByPrisms(ref auftragcontainer, ((TriangulationContainer)horizonSecond.InternalTriangulation).GetStandardSolidgroup(), ((TriangulationContainer)horizonFirst.InternalTriangulation).GetStandardSolidgroup());





			horizonSecond = reportdef.CutDefinition.SeparateHorizonAbtragDeckel;
			horizonFirst = reportdef.CutDefinition.SeparateHorizonAbtragTopf;

			fComplete1 = ((TriangulationContainer)reportdef.CutDefinition.SeparateHorizonAbtragDeckel.InternalTriangulation).GetVolumeByReferenceHeight(GlobaleValueMINZ, out volumeSecond);
			fComplete = ((TriangulationContainer)reportdef.CutDefinition.SeparateHorizonAbtragTopf.InternalTriangulation).GetVolumeByReferenceHeight(GlobaleValueMINZ, out volumeFirst);

			horionContainer abtragcontainer = new horionContainer()
			{
				HorName1 = horizonSecond.IF_GetPropertyName(),
				HorName2 = horizonFirst.IF_GetPropertyName(),
				Area1 = horizonSecond.GetArea2D(),
				Area2 = horizonFirst.GetArea2D()
			};

			// CutFillType is a direct enum cast of ResultMode, which C# maps by underlying numeric
			// value, so both enums must keep matching values.
			ValueContainer values = new ValueContainer()
			{
				FillOZ = reportdef.CutDefinition.PositionAuftrag,
				CutOZ = reportdef.CutDefinition.PositionAbtrag,
				CutFillType = (CutFillTypes) reportdef.CutDefinition.ResultMode
			};


			simplePrismCalculation.calculateVolumeByPrisms(ref abtragcontainer, ((TriangulationContainer)horizonSecond.InternalTriangulation).GetStandardSolidgroup(), ((TriangulationContainer)horizonFirst.InternalTriangulation).GetStandardSolidgroup());


			// The cover sheet is dated with today's date in the current culture's short format,
			// and the PDF goes to the path the report manager builds for Mengenermittlung.
			string fileName = RalleVia.pdfTools.createPDF(
					new clsPrintCoverSheetQTO(DateTime.Now.ToShortDateString(), reportdef.CutDefinition, values, auftragcontainer, abtragcontainer),
					ReportManagementTool._Instance.GetCompleteDocumentPath("Mengenermittlung"), false, true);
		}

	}
}
