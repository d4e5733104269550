/*
 * Drives the quantity-determination report for one cut definition. After SetData supplies a report
 * name and a dgmCutDefinition, PerformReportCreation points the report manager at the project
 * folder and clears its output directory, asking the user to retry on failure. It then reads
 * company, project and editor names into its fields and hands itself to ToolPrintVolumeList for
 * the volume cover sheet. Point lists and two kinds of prism lists follow only where the cut
 * definition's PRINT flags are set, each printing the fill (Auftrag) pair, the cut (Abtrag) pair
 * or both according to ResultMode.
 */
using System.Windows.Forms;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using solsaBex;
using ixritec;
using zalroRia;
using fenreNo;
using WelvaNix;
using RalleVia;


namespace briraVik.bridaVik.FunctionQuantitativeDetermination
{
	public class ReportToolQuantitativeDetermination
	{
		/// <summary>
		/// Must be set through SetData before any Perform method runs, since every print path
		/// dereferences it without a null check.
		/// </summary>
		public global::bridaVik.DataStructures.dgmCutDefinition CutDefinition;
		public string ReportName = string.Empty;

		/// <summary>
		/// Header strings shared by all print calls; they stay empty unless PerformReportCreation
		/// manages to read them, so a list method called directly prints blank headers.
		/// </summary>
		public string firmenname = "";
		public string projektname = "";
		public string bearbeiter = "";

		public ReportToolQuantitativeDetermination()
		{

		}

		public void SetData(string reportname, global::bridaVik.DataStructures.dgmCutDefinition cutdef)
		{
			ReportName = reportname;

			CutDefinition = cutdef;
		}

		private bool PrepareReports()
		{
			bool success = true;

			// CreateOutputDirectory and ClearOutputDirectory take no path, so the base path and
			// report name have to be set here first.
			ReportManagementTool._Instance.SetProjectBasePath(InterfaceProjectManagement.Instance.IF_GetProjectBasePath(), ReportName);
			ReportManagementTool._Instance.CreateOutputDirectory();

			DialogResult result;

			// Clearing is retried for as long as the user picks Retry, and a successful clear
			// returns true at once. Any other answer leaves the loop, and the check below then
			// sets success to false unless the answer was OK.
			do
			{
				if (ReportManagementTool._Instance.ClearOutputDirectory() == true)
				{
					return success;
				}

				result = System.Windows.Forms.MessageBox.Show("Verzeichnisse des Berichtes können nicht bereinigt werden." + " ",
					"Vorgang Mengenermittlung",
					 MessageBoxButtons.RetryCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			} while (result == DialogResult.Retry);


			if (result != DialogResult.OK)
			{
				success = false;
			}


			return success;
		}


		public void PerformReportCreation()
		{
			if (PrepareReports() == true)
			{
				// Any exception while reading project or company data is swallowed. Fields
				// assigned before the failure keep their new values and the rest keep their
				// previous ones, so the report still prints.
				try
				{
					projektname = Projekt._Instance._Projektinformationen._Projektbezeichnung;

					bearbeiter = Projekt._Instance._Projektinformationen._ProjektBearbeiter;

					// Example: names "A" and "B" give "A, B"; an empty second name still leaves
					// the trailing ", ".
					firmenname = Firma._Instance._Adresse._Name + ", " + Firma._Instance._Adresse._Name2;
				}
				catch { }

				ToolPrintVolumeList tool;

				tool = new ToolPrintVolumeList()
				{
					FirmenName = firmenname,
					ProjektName = projektname
				};
				// The volume print runs first and writes the reference height and calculation type
				// onto the four separated horizons, so the list prints below receive horizons that
				// already carry those values.
				tool.PerformPrint(this, projektname, firmenname, bearbeiter);


				if (CutDefinition.PRINT_Punktliste == true)
				{
					PerformPunktlistePRINT();
				}

				if (CutDefinition.PRINT_Prismenliste_Punktnummern == true)
				{
					PerformPunktnummernPRINT();
				}

				if (CutDefinition.PRINT_Prismenliste_Punkthoehen == true)
				{
					PerformPunkthoehenPRINT();
				}

			}
			else
			{
				MessageInterface.Instance.ShowMessageBox("Die Folder für den Report können nicht vorbereitet werden." + " ", "Mengenermittlung", IconTypes.Error);
			}
		}


		/// <summary>
		/// A fresh ToolPrintPointList is built per horizon, with dgm, CommentText and the header
		/// set for that print. On the fill side the Deckel horizon is labelled with HorizonTwo and
		/// the Topf with HorizonOne; on the cut side the labels are reversed. The index passed to
		/// Perform is 1 for the Deckel and 2 for the Topf.
		/// </summary>
		public void PerformPunktlistePRINT()
		{
			if (CutDefinition.ResultMode == global::bridaVik.DataStructures.ResultDefinition.BOTH
				|| CutDefinition.ResultMode == global::bridaVik.DataStructures.ResultDefinition.AUFTRAG)
			{
				global::bridaVik.FunctionHorizonCut.ToolPrintPointList tool;

				tool = new global::bridaVik.FunctionHorizonCut.ToolPrintPointList();
				tool.dgm = CutDefinition.SeparateHorizonAuftragDeckel;
				tool.CommentText = CutDefinition.HorizonTwo.GetDisplayName();
				setInformation(firmenname, projektname, bearbeiter, tool);

				tool.Perform("Punktliste_PRINT", 1);

				tool = new global::bridaVik.FunctionHorizonCut.ToolPrintPointList();
				tool.dgm = CutDefinition.SeparateHorizonAuftragTopf;
				tool.CommentText = CutDefinition.HorizonOne.GetDisplayName();
				setInformation(firmenname, projektname, bearbeiter, tool);

				tool.Perform("Punktliste_PRINT", 2);
			}

			if (CutDefinition.ResultMode == global::bridaVik.DataStructures.ResultDefinition.BOTH
				|| CutDefinition.ResultMode == global::bridaVik.DataStructures.ResultDefinition.ABTRAG)
			{
				global::bridaVik.FunctionHorizonCut.ToolPrintPointList tool;

				tool = new global::bridaVik.FunctionHorizonCut.ToolPrintPointList();
				tool.dgm = CutDefinition.SeparateHorizonAbtragDeckel;
				tool.CommentText = CutDefinition.HorizonOne.GetDisplayName();
				setInformation(firmenname, projektname, bearbeiter, tool);

				tool.Perform("Punktliste_PRINT_Abtrag", 1);


				tool = new global::bridaVik.FunctionHorizonCut.ToolPrintPointList();
				tool.dgm = CutDefinition.SeparateHorizonAbtragTopf;
				tool.CommentText = CutDefinition.HorizonTwo.GetDisplayName();
				setInformation(firmenname, projektname, bearbeiter, tool);

				tool.Perform("Punktliste_PRINT_Abtrag", 2);
			}
		}

		/// <summary>
		/// Copies the three header strings onto a point-list tool so it has them when Perform runs.
		/// </summary>
		private static void setInformation(string firmenname,
			string projektname, string bearbeiter, global::bridaVik.FunctionHorizonCut.ToolPrintPointList tool)
		{
			tool.FirmenName = firmenname;
            tool.ProjektName = projektname;
            tool.bearbeiter = bearbeiter;
        }

        /// <summary>
        /// Takes getBaseLevel as the reference height, not the value ToolPrintVolumeList may take
        /// from HorizonOne. Passes 1 as the argument after minz, with the same horizon labels and
        /// indices as the point list.
        /// </summary>
        public void PerformPunktnummernPRINT()
		{
			double minz = CutDefinition.getBaseLevel();

			if (CutDefinition.ResultMode == global::bridaVik.DataStructures.ResultDefinition.BOTH
				|| CutDefinition.ResultMode == global::bridaVik.DataStructures.ResultDefinition.AUFTRAG)
			{
				global::bridaVik.FunctionHorizonCut.ToolPrintPrismenList.Perform(
					CutDefinition.SeparateHorizonAuftragDeckel, "",
					projektname, CutDefinition.HorizonTwo.GetDisplayName(), firmenname, bearbeiter,
					minz, 1, "Prismenliste_PRINT", 1);

				global::bridaVik.FunctionHorizonCut.ToolPrintPrismenList.Perform(
					CutDefinition.SeparateHorizonAuftragTopf, "",
					projektname, CutDefinition.HorizonOne.GetDisplayName(), firmenname, bearbeiter,
					minz, 1, "Prismenliste_PRINT", 2);
			}

			if (CutDefinition.ResultMode == global::bridaVik.DataStructures.ResultDefinition.BOTH
				|| CutDefinition.ResultMode == global::bridaVik.DataStructures.ResultDefinition.ABTRAG)
			{
				global::bridaVik.FunctionHorizonCut.ToolPrintPrismenList.Perform(
					CutDefinition.SeparateHorizonAbtragDeckel, "",
					projektname, CutDefinition.HorizonOne.GetDisplayName(), firmenname, bearbeiter,
					minz, 1, "Prismenliste_PRINT_Abtrag", 1);

				global::bridaVik.FunctionHorizonCut.ToolPrintPrismenList.Perform(
					CutDefinition.SeparateHorizonAbtragTopf, "",
					projektname, CutDefinition.HorizonTwo.GetDisplayName(), firmenname, bearbeiter,
					minz, 1, "Prismenliste_PRINT_Abtrag", 2);
			}
		}

		/// <summary>
		/// The same call sequence as PerformPunktnummernPRINT, except that the argument after minz
		/// is 0.
		/// </summary>
		public void PerformPunkthoehenPRINT()
		{
			double minz = CutDefinition.getBaseLevel();

			if (CutDefinition.ResultMode == global::bridaVik.DataStructures.ResultDefinition.BOTH
				|| CutDefinition.ResultMode == global::bridaVik.DataStructures.ResultDefinition.AUFTRAG)
			{
				global::bridaVik.FunctionHorizonCut.ToolPrintPrismenList.Perform(
					CutDefinition.SeparateHorizonAuftragDeckel, "",
					projektname, CutDefinition.HorizonTwo.GetDisplayName(), firmenname, bearbeiter,
					minz, 0, "Prismenliste_PRINT", 1);

				global::bridaVik.FunctionHorizonCut.ToolPrintPrismenList.Perform(
					CutDefinition.SeparateHorizonAuftragTopf, "",
					projektname, CutDefinition.HorizonOne.GetDisplayName(), firmenname, bearbeiter,
					minz, 0, "Prismenliste_PRINT", 2);
			}

			if (CutDefinition.ResultMode == global::bridaVik.DataStructures.ResultDefinition.BOTH
				|| CutDefinition.ResultMode == global::bridaVik.DataStructures.ResultDefinition.ABTRAG)
			{
				global::bridaVik.FunctionHorizonCut.ToolPrintPrismenList.Perform(
					CutDefinition.SeparateHorizonAbtragDeckel, "",
					projektname, CutDefinition.HorizonOne.GetDisplayName(), firmenname, bearbeiter,
					minz, 0, "Prismenliste_PRINT_Abtrag", 1);

				global::bridaVik.FunctionHorizonCut.ToolPrintPrismenList.Perform(
					CutDefinition.SeparateHorizonAbtragTopf, "",
					projektname, CutDefinition.HorizonTwo.GetDisplayName(), firmenname, bearbeiter,
					minz, 0, "Prismenliste_PRINT_Abtrag", 2);
			}
		}
	}
}
