/*
 * Splits the volume between the cut definition's two source horizons into four result horizons: a
 * fill pair (Auftrag) and a cut pair (Abtrag), each with a Deckel and a Topf horizon. The result
 * is then either exported as OKSTRA or REB files, or corrected, named, printed and shown in a 3D
 * viewer. A TriangulationCutInterface instance holds the four results while they are built. They
 * are copied into the CurrentCutDefinition Separate* properties, which the export and print steps
 * read. ResultMode chooses the pairs: 1 means fill only, 2 means cut only, and 0 means both
 * wherever 0 is accepted. Except on the two early error returns, the run ends by refreshing the
 * project nodes and reloading horizon data.
 */
using WelvaNix;
using solsaBex;
using bridaVik.DataStructures;
using bridaVik.FunctionHorizonCut;
using bridaVik.Tools;
using lorlaZa;
using briraVik.bridaVik;
using briraVik.bridaVik.FunctionQuantitativeDetermination;
using ixritec;
using caltaBex;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Message = fenreNo.Message;

namespace bridaVik
{
	public partial class dgmModuleUI
	{
		private void ThreadPerformHorizonCut()
		{
			// Points the report tool at a folder built from the project base path and the cut
			// definition's directory name, then creates and clears it. This runs before any mode
			// check, so the folder is cleared even when the method later aborts.
			ReportManagementTool._Instance.SetProjectBasePath(InterfaceProjectManagement.Instance.IF_GetProjectBasePath(), this.CurrentCutDefinition.GetDirectoryName());
			ReportManagementTool._Instance.CreateOutputDirectory();
			ReportManagementTool._Instance.ClearOutputDirectory();
			TriangulationCutInterface triangulationCutInterface = new TriangulationCutInterface();
			// GI is static, so every TriangulationCutInterface shares this graphic connection. It
			// is set, and its temporary display list created, before SetData hands over the two
			// source horizons.
			TriangulationCutInterface.GI = dgmModuleInterface._Instance.graphicConnection;
			TriangulationCutInterface.GI.CreateTemporaryDisplayList();
			triangulationCutInterface.SetData(this.CurrentCutDefinition.HorizonOne, this.CurrentCutDefinition.HorizonTwo, true);
			// With no cut performed, no triangulation runs and the source horizons themselves are
			// assigned as one result pair. Only ResultMode 1 or 2 is accepted here, so 0 falls
			// into the error branch.
			if (this.CurrentCutDefinition.CutPerformMode == dgmCutDefinition.CutPerformModeDef.CutPerformModeNothing)
			{
				if (this.CurrentCutDefinition.ResultMode == 1)
				{
					// Fill only: HorizonOne becomes the fill Deckel and HorizonTwo the fill Topf,
					// while the cut pair gets empty horizons.
					triangulationCutInterface.SetSeparateHorizonAuftragDeckel(this.CurrentCutDefinition.HorizonOne);
					triangulationCutInterface.SetSeparateHorizonAuftragTopf(this.CurrentCutDefinition.HorizonTwo);
					triangulationCutInterface.SetSeparateHorizonAbtragDeckel(new dgmHorizon());
					triangulationCutInterface.SetSeparateHorizonAbtragTopf(new dgmHorizon());
				}
				else if (this.CurrentCutDefinition.ResultMode == 2)
				{
					// Cut only: the mirror of mode 1, with the sources in the cut pair and the
					// fill pair empty.
					triangulationCutInterface.SetSeparateHorizonAuftragDeckel(new dgmHorizon());
					triangulationCutInterface.SetSeparateHorizonAuftragTopf(new dgmHorizon());
					triangulationCutInterface.SetSeparateHorizonAbtragDeckel(this.CurrentCutDefinition.HorizonOne);
					triangulationCutInterface.SetSeparateHorizonAbtragTopf(this.CurrentCutDefinition.HorizonTwo);
				}
				else
				{
					// The progress bar is stopped before the message box because the return skips
					// the stop call on the normal path and the final node refresh.
					dgmModuleInterface._Instance.graphicConnection.StopProgressBar();
					Message.ShowMessageBox("<Error>\nUngü¸ltiger Auswahlmodus für Horizont-Split gewählt.");
					return;
				}
				// Reads the four results back into the cut definition, which the export and print
				// code below works on.
				this.CurrentCutDefinition.SeparateHorizonAbtragDeckel = (dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragDeckel();
				this.CurrentCutDefinition.SeparateHorizonAbtragTopf = (dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragTopf();
				this.CurrentCutDefinition.SeparateHorizonAuftragDeckel = (dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragDeckel();
				this.CurrentCutDefinition.SeparateHorizonAuftragTopf = (dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragTopf();
			}
			else
			{
				// If the standard cut fails, the progress bar is stopped, an error is shown, and
				// the method returns without separating, exporting or refreshing nodes.
				if (!triangulationCutInterface.PerformStandardSolution())
				{
					dgmModuleInterface._Instance.graphicConnection.StopProgressBar();
					Message.ShowMessageBox("<Error>\nFehler:\nOhne Split-Funktion sind geschlossene Hüllen reproduzierbarer.\nNormale Split-Funktion ausgewählt.");
					return;
				}
				// Separation runs only after a successful standard solution and fills all four
				// result horizons. The pair that ResultMode excludes is then swapped for an empty
				// horizon, and mode 0 keeps both pairs.
				triangulationCutInterface.PerformStandardSolutionSeparation();
				if (this.CurrentCutDefinition.ResultMode == 1)
				{
					triangulationCutInterface.SetSeparateHorizonAbtragDeckel(new dgmHorizon());
					triangulationCutInterface.SetSeparateHorizonAbtragTopf(new dgmHorizon());
				}
				else if (this.CurrentCutDefinition.ResultMode == 2)
				{
					triangulationCutInterface.SetSeparateHorizonAuftragDeckel(new dgmHorizon());
					triangulationCutInterface.SetSeparateHorizonAuftragTopf(new dgmHorizon());
				}
				((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragDeckel()).RebuildPointListFromData();
				((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragTopf()).RebuildPointListFromData();
				((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragDeckel()).RebuildPointListFromData();
				((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragTopf()).RebuildPointListFromData();
				this.CurrentCutDefinition.SeparateHorizonAbtragDeckel = (dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragDeckel();
				this.CurrentCutDefinition.SeparateHorizonAbtragTopf = (dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragTopf();
				this.CurrentCutDefinition.SeparateHorizonAuftragDeckel = (dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragDeckel();
				this.CurrentCutDefinition.SeparateHorizonAuftragTopf = (dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragTopf();
				// The static name-check tool is reset, and search data is created on both
				// originals' point data, before the four checks compare each result's point names
				// against HorizonOne and HorizonTwo.
				ToolPointNameCheck.Init();
				this.CurrentCutDefinition.HorizonOne.InternalTriangulation.InternalPointData.CreateSearchData(2000);
				this.CurrentCutDefinition.HorizonTwo.InternalTriangulation.InternalPointData.CreateSearchData(2000);
				ToolPointNameCheck.CheckPointNamesWithOriginal(this.CurrentCutDefinition.SeparateHorizonAuftragDeckel, this.CurrentCutDefinition.HorizonOne, this.CurrentCutDefinition.HorizonTwo);
				ToolPointNameCheck.CheckPointNamesWithOriginal(this.CurrentCutDefinition.SeparateHorizonAuftragTopf, this.CurrentCutDefinition.HorizonOne, this.CurrentCutDefinition.HorizonTwo);
				ToolPointNameCheck.CheckPointNamesWithOriginal(this.CurrentCutDefinition.SeparateHorizonAbtragDeckel, this.CurrentCutDefinition.HorizonOne, this.CurrentCutDefinition.HorizonTwo);
				ToolPointNameCheck.CheckPointNamesWithOriginal(this.CurrentCutDefinition.SeparateHorizonAbtragTopf, this.CurrentCutDefinition.HorizonOne, this.CurrentCutDefinition.HorizonTwo);
			}
			// On the success path the progress bar stops here, before any save dialog or printing
			// starts.
			dgmModuleInterface._Instance.graphicConnection.StopProgressBar();
			// These default to empty, so if the project or company lookup below throws, report
			// headers get empty strings. The empty catch swallows any exception from those
			// lookups.
			string companyName = string.Empty;
			string projectName = string.Empty;
			string projectEditor = string.Empty;
			try
			{
				projectName = Projekt._Instance._Projektinformationen._Projektbezeichnung;
				projectEditor = Projekt._Instance._Projektinformationen._ProjektBearbeiter;
				companyName = Firma._Instance._Adresse._Name + " " + Firma._Instance._Adresse._Name2;
			}
			catch
			{
			}
			new ToolPrintVolumeList
			{
				FirmenName = companyName,
				ProjektName = projectName
			};
			// Every Deckel result takes source horizon one's Kennziffer and every Topf result
			// takes source two's, even a pair replaced by empty horizons. In the no-export branch
			// these values are later overwritten with fresh numbers.
			this.CurrentCutDefinition.SeparateHorizonAuftragDeckel.InternalPropertyData.Kennziffer = ((dgmHorizon)triangulationCutInterface.GetSourceHorizonOne()).InternalPropertyData.Kennziffer;
			this.CurrentCutDefinition.SeparateHorizonAuftragTopf.InternalPropertyData.Kennziffer = ((dgmHorizon)triangulationCutInterface.GetSourceHorizonTwo()).InternalPropertyData.Kennziffer;
			this.CurrentCutDefinition.SeparateHorizonAbtragDeckel.InternalPropertyData.Kennziffer = ((dgmHorizon)triangulationCutInterface.GetSourceHorizonOne()).InternalPropertyData.Kennziffer;
			this.CurrentCutDefinition.SeparateHorizonAbtragTopf.InternalPropertyData.Kennziffer = ((dgmHorizon)triangulationCutInterface.GetSourceHorizonTwo()).InternalPropertyData.Kennziffer;
			// OKSTRA export takes precedence over REB export and receives only the fill pair. When
			// either export runs, the correction, naming, printing and viewer steps of the last
			// branch are skipped.
			if (this.CurrentCutDefinition.EXPORT_OKSTRA)
			{
				new DgmExportOKSTRA().RepairHorizonsAndExportToOkstra(this.CurrentCutDefinition.SeparateHorizonAuftragDeckel, this.CurrentCutDefinition.SeparateHorizonAuftragTopf);
			}
			else if (this.CurrentCutDefinition.EXPORT_REBFiles)
			{
				// Errors are collected across both the fill and the cut pass and shown together in
				// one message at the end.
				List<string> exportErrors = new List<string>();
				// Each pass has its own save dialog. Cancelling one skips only that pass, and the
				// cut pass below still asks.
				if (this.CurrentCutDefinition.ResultMode == 0 || this.CurrentCutDefinition.ResultMode == 1)
				{
					using (SaveFileDialog saveFileDialog = new SaveFileDialog())
					{
						saveFileDialog.Title = "Rebfile speichern...";
						saveFileDialog.Filter = "Datenfile für REB-Programm (*.rbd)|*.rbd";
						saveFileDialog.FileName = "RebAuftrag.rbd";
						if (saveFileDialog.ShowDialog() == DialogResult.OK)
						{
							// Lets pending window messages be processed after the dialog closes
							// and before the long export loop starts.
							Application.DoEvents();
							// Strips the extension so each hull pair gets a numbered file. For
							// example, choosing D:\Proj\RebAuftrag.rbd gives
							// D:\Proj\RebAuftrag_1.rbd, D:\Proj\RebAuftrag_2.rbd and so on.
							string basePath = Path.GetDirectoryName(saveFileDialog.FileName) + "\\" + Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
							ToolHullFunctions toolHullFunctions = new ToolHullFunctions();
							// Builds the list of corresponding horizon pairs from the two fill
							// horizons, and one REB file is written per pair in list order.
							toolHullFunctions.CreateCorrespondingHorizonsFromHulls(this.CurrentCutDefinition.SeparateHorizonAuftragDeckel, this.CurrentCutDefinition.SeparateHorizonAuftragTopf);
							int fileNumber = 1;
							using (List<ToolHullFunctions.CorrespondingHorizons>.Enumerator enumerator = toolHullFunctions.CorrespondingHorizonList.GetEnumerator())
							{
								while (enumerator.MoveNext())
								{
									ToolHullFunctions.CorrespondingHorizons current = enumerator.Current;
									string fileName = basePath + "_" + fileNumber.ToString() + ".rbd";
									TriangulationToolConnectObjectsNEWSOLUTION triangulationToolConnectObjectsNEWSOLUTION = new TriangulationToolConnectObjectsNEWSOLUTION();
									// Runs the REB correction on the pair. The Kennziffer of each
									// result is copied from its input before the next lines
									// overwrite current.horizonONE and current.horizonTWO, so this
									// order must stay.
									triangulationToolConnectObjectsNEWSOLUTION.StartForCorrectionREB(current.horizonONE, current.horizonTWO);
									((dgmHorizon)triangulationToolConnectObjectsNEWSOLUTION.resultHorizonONE).InternalPropertyData.Kennziffer = current.horizonONE.InternalPropertyData.Kennziffer;
									((dgmHorizon)triangulationToolConnectObjectsNEWSOLUTION.resultHorizonTWO).InternalPropertyData.Kennziffer = current.horizonTWO.InternalPropertyData.Kennziffer;
									current.horizonONE = (dgmHorizon)triangulationToolConnectObjectsNEWSOLUTION.resultHorizonONE;
									current.horizonTWO = (dgmHorizon)triangulationToolConnectObjectsNEWSOLUTION.resultHorizonTWO;
									// Recalculates areas on the corrected horizons so that the
									// Area2D comparison below uses their current geometry.
									current.horizonONE.PerformCalculateAreas();
									current.horizonTWO.PerformCalculateAreas();
									// If the two horizons of a pair differ in 2D area by more than
									// 0.01, an error is recorded, for example 150.00 against
									// 150.02. The file is still written.
									if (Math.Abs(current.horizonONE.InternalPropertyData.Area2D - current.horizonTWO.InternalPropertyData.Area2D) > 0.01)
									{
										string errorText = "Exportfehler:\nDie Exportfiles sind aufgrund unzulässiger Verschneiden inkorrekt " + fileName;
										exportErrors.Add(errorText);
									}
									DgmExportREB dgmExportREB = new DgmExportREB();
									// From here on the pair is replaced by CreateCopy(false, true)
									// results, which get the name check and are exported.
									current.horizonONE = current.horizonONE.CreateCopy(false, true);
									current.horizonTWO = current.horizonTWO.CreateCopy(false, true);
									// The static name-check tool is reset for each pair before
									// point names are matched by distance against the two original
									// horizons.
									ToolPointNameCheck.Init();
									ToolPointNameCheck.CheckPointNamesWithOriginalByDistance(new List<dgmHorizon>
									{
										current.horizonONE,
										current.horizonTWO
									}, this.CurrentCutDefinition.HorizonOne, this.CurrentCutDefinition.HorizonTwo);
									List<dgmHorizon> exportHorizons = new List<dgmHorizon>();
									exportHorizons.Add(current.horizonONE);
									exportHorizons.Add(current.horizonTWO);
									// Starts at double.MaxValue so the first Math.Min takes
									// horizon one's lowest used-triangle Z. For example, minimums
									// of 101.2 and 99.8 give minZ = 99.8, which is passed to the
									// REB export.
									double minZ = double.MaxValue;
									((TriangulationContainer)current.horizonONE.InternalTriangulation).GetUsedTriangleZRange(out double rangeMin, out double rangeMax);
									minZ = Math.Min(minZ, rangeMin);
									((TriangulationContainer)current.horizonTWO.InternalTriangulation).GetUsedTriangleZRange(out rangeMin, out rangeMax);
									minZ = Math.Min(minZ, rangeMin);
									// The fill pass exports with PositionAuftrag, and the cut pass
									// uses PositionAbtrag.
									dgmExportREB.ExportHorizons(fileName, exportHorizons, this.CurrentCutDefinition.PositionAuftrag, minZ, false);
									// Writes the listings for this pair with true marking the fill
									// pass and the file number matching the .rbd suffix, so
									// listings and files line up.
									PerformOutputListings(this.CurrentCutDefinition, current.horizonONE, current.horizonTWO, true, projectName, companyName, projectEditor, fileNumber);
									// Counts per pass. The cut pass starts again at 1, and its
									// names differ only through the base name chosen in its own
									// dialog.
									fileNumber++;
								}
							}
						}
					}
				}
				// The cut pass repeats the fill pass step by step, using the cut horizons,
				// PositionAbtrag and false for the listings.
				if (this.CurrentCutDefinition.ResultMode == 0 || this.CurrentCutDefinition.ResultMode == 2)
				{
					using (SaveFileDialog saveFileDialog = new SaveFileDialog())
					{
						saveFileDialog.Title = "Rebfile speichern...";
						saveFileDialog.Filter = "Datenfile für REB-Programm (*.rbd)|*.rbd";
						saveFileDialog.FileName = "RebAbtrag.rbd";
						if (saveFileDialog.ShowDialog() == DialogResult.OK)
						{
							Application.DoEvents();
							string basePath = Path.GetDirectoryName(saveFileDialog.FileName) + "\\" + Path.GetFileNameWithoutExtension(saveFileDialog.FileName);
							ToolHullFunctions toolHullFunctions = new ToolHullFunctions();
							toolHullFunctions.CreateCorrespondingHorizonsFromHulls(this.CurrentCutDefinition.SeparateHorizonAbtragDeckel, this.CurrentCutDefinition.SeparateHorizonAbtragTopf);
							int fileNumber = 1;
							using (List<ToolHullFunctions.CorrespondingHorizons>.Enumerator enumerator = toolHullFunctions.CorrespondingHorizonList.GetEnumerator())
							{
								while (enumerator.MoveNext())
								{
									ToolHullFunctions.CorrespondingHorizons current = enumerator.Current;
									string fileName = basePath + "_" + fileNumber.ToString() + ".rbd";
									TriangulationToolConnectObjectsNEWSOLUTION triangulationToolConnectObjectsNEWSOLUTION = new TriangulationToolConnectObjectsNEWSOLUTION();
									triangulationToolConnectObjectsNEWSOLUTION.StartForCorrectionREB(current.horizonONE, current.horizonTWO);
									((dgmHorizon)triangulationToolConnectObjectsNEWSOLUTION.resultHorizonONE).InternalPropertyData.Kennziffer = current.horizonONE.InternalPropertyData.Kennziffer;
									((dgmHorizon)triangulationToolConnectObjectsNEWSOLUTION.resultHorizonTWO).InternalPropertyData.Kennziffer = current.horizonTWO.InternalPropertyData.Kennziffer;
									current.horizonONE = (dgmHorizon)triangulationToolConnectObjectsNEWSOLUTION.resultHorizonONE;
									current.horizonTWO = (dgmHorizon)triangulationToolConnectObjectsNEWSOLUTION.resultHorizonTWO;
									current.horizonONE.PerformCalculateAreas();
									current.horizonTWO.PerformCalculateAreas();
									if (Math.Abs(current.horizonONE.InternalPropertyData.Area2D - current.horizonTWO.InternalPropertyData.Area2D) > 0.01)
									{
										string errorText = "Exportfehler:\nDie Exportfiles sind aufgrund unzulässiger Verschneiden inkorrekt " + fileName;
										exportErrors.Add(errorText);
									}
									DgmExportREB dgmExportREB = new DgmExportREB();
									current.horizonONE = current.horizonONE.CreateCopy(false, true);
									current.horizonTWO = current.horizonTWO.CreateCopy(false, true);
									ToolPointNameCheck.Init();
									ToolPointNameCheck.CheckPointNamesWithOriginalByDistance(new List<dgmHorizon>
									{
										current.horizonONE,
										current.horizonTWO
									}, this.CurrentCutDefinition.HorizonOne, this.CurrentCutDefinition.HorizonTwo);
									List<dgmHorizon> exportHorizons = new List<dgmHorizon>();
									exportHorizons.Add(current.horizonONE);
									exportHorizons.Add(current.horizonTWO);
									double minZ = double.MaxValue;
									((TriangulationContainer)current.horizonONE.InternalTriangulation).GetUsedTriangleZRange(out double rangeMin, out double rangeMax);
									minZ = Math.Min(minZ, rangeMin);
									((TriangulationContainer)current.horizonTWO.InternalTriangulation).GetUsedTriangleZRange(out rangeMin, out rangeMax);
									minZ = Math.Min(minZ, rangeMin);
									dgmExportREB.ExportHorizons(fileName, exportHorizons, this.CurrentCutDefinition.PositionAbtrag, minZ, false);
									PerformOutputListings(this.CurrentCutDefinition, current.horizonONE, current.horizonTWO, false, projectName, companyName, projectEditor, fileNumber);
									fileNumber++;
								}
							}
						}
					}
				}
				// Shows one message listing all recorded area mismatches, separated by blank
				// lines, and only if at least one occurred.
				if (exportErrors.Count > 0)
				{
					StringBuilder stringBuilder = new StringBuilder("Fehler Massenliste vs. Rebfile: Die aus dem Schnittverschneiden resultierenden exportierten Horizonte sind nicht mit der Massenliste kompatibel.");
					foreach (string error in exportErrors)
					{
						stringBuilder.Append(Environment.NewLine + Environment.NewLine + error);
					}
					Message.ShowMessageBox(stringBuilder.ToString());
				}
			}
			else
			{
				// The fill pair is replaced in the interface by copies before the point control
				// corrects them against both originals. The corrected objects are therefore the
				// ones that later become the stored, named and displayed results.
				triangulationCutInterface.SetSeparateHorizonAuftragTopf(((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragTopf()).CreateCopy(false, true));
				triangulationCutInterface.SetSeparateHorizonAuftragDeckel(((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragDeckel()).CreateCopy(false, true));
				ToolClassPointControl fillPointControl = new ToolClassPointControl();
				fillPointControl.AddHorizon((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragTopf());
				fillPointControl.AddHorizon((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragDeckel());
				fillPointControl.AddOriginalHorizon(this.CurrentCutDefinition.HorizonOne);
				fillPointControl.AddOriginalHorizon(this.CurrentCutDefinition.HorizonTwo);
				fillPointControl.PerformCorrectionStandard();
				// The cut pair gets the same treatment with its own ToolClassPointControl, so the
				// two pairs are corrected independently.
				triangulationCutInterface.SetSeparateHorizonAbtragTopf(((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragTopf()).CreateCopy(false, true));
				triangulationCutInterface.SetSeparateHorizonAbtragDeckel(((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragDeckel()).CreateCopy(false, true));
				ToolClassPointControl cutPointControl = new ToolClassPointControl();
				cutPointControl.AddHorizon((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragTopf());
				cutPointControl.AddHorizon((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragDeckel());
				cutPointControl.AddOriginalHorizon(this.CurrentCutDefinition.HorizonOne);
				cutPointControl.AddOriginalHorizon(this.CurrentCutDefinition.HorizonTwo);
				cutPointControl.PerformCorrectionStandard();
				// Stores the corrected copies in the cut definition. From here on the interface
				// getters and these properties refer to the same horizons, so the printing below,
				// which reads the properties, sees the names and numbers set through the getters.
				this.CurrentCutDefinition.SeparateHorizonAbtragDeckel = (dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragDeckel();
				this.CurrentCutDefinition.SeparateHorizonAbtragTopf = (dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragTopf();
				this.CurrentCutDefinition.SeparateHorizonAuftragDeckel = (dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragDeckel();
				this.CurrentCutDefinition.SeparateHorizonAuftragTopf = (dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragTopf();
				// Each result that is kept gets a new Kennziffer from GetNextKZ, one call per
				// horizon, and the name "<source one> - <source two>" plus a suffix, for example
				// "A - B_Auftragsverlust". Renaming happens whether or not CreateResultHorizons
				// adds the horizon as a node.
				if (this.CurrentCutDefinition.ResultMode == 0 || this.CurrentCutDefinition.ResultMode == 1)
				{
					((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragTopf()).InternalPropertyData.Kennziffer = dgmModuleInterface._Instance.GetNextKZ().ToString();
					((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragTopf()).InternalPropertyData.Name = ((dgmHorizon)triangulationCutInterface.GetSourceHorizonOne()).InternalPropertyData.Name + " - " + ((dgmHorizon)triangulationCutInterface.GetSourceHorizonTwo()).InternalPropertyData.Name + "_Auftragsverlust";
					// Only adds the horizon to the project tree when result horizons are
					// requested, and the refresh at the end then shows it.
					if (this.CurrentCutDefinition.CreateResultHorizons)
					{
						dgmModuleInterface._Instance.AddHorizonNode((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragTopf());
					}
					((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragDeckel()).InternalPropertyData.Kennziffer = dgmModuleInterface._Instance.GetNextKZ().ToString();
					((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragDeckel()).InternalPropertyData.Name = ((dgmHorizon)triangulationCutInterface.GetSourceHorizonOne()).InternalPropertyData.Name + " - " + ((dgmHorizon)triangulationCutInterface.GetSourceHorizonTwo()).InternalPropertyData.Name + "_Auftragsueberschuss";
					// The fill Deckel is named with the overshoot suffix, while the Topf above
					// took the loss suffix.
					if (this.CurrentCutDefinition.CreateResultHorizons)
					{
						dgmModuleInterface._Instance.AddHorizonNode((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAuftragDeckel());
					}
				}
				// In the cut pair the suffixes are reversed compared with the fill pair: the Topf
				// is the overshoot and the Deckel the loss.
				if (this.CurrentCutDefinition.ResultMode == 0 || this.CurrentCutDefinition.ResultMode == 2)
				{
					((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragTopf()).InternalPropertyData.Kennziffer = dgmModuleInterface._Instance.GetNextKZ().ToString();
					((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragTopf()).InternalPropertyData.Name = ((dgmHorizon)triangulationCutInterface.GetSourceHorizonOne()).InternalPropertyData.Name + " - " + ((dgmHorizon)triangulationCutInterface.GetSourceHorizonTwo()).InternalPropertyData.Name + "_Abtragsueberschuss";
					if (this.CurrentCutDefinition.CreateResultHorizons)
					{
						dgmModuleInterface._Instance.AddHorizonNode((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragTopf());
					}
					((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragDeckel()).InternalPropertyData.Kennziffer = dgmModuleInterface._Instance.GetNextKZ().ToString();
					((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragDeckel()).InternalPropertyData.Name = ((dgmHorizon)triangulationCutInterface.GetSourceHorizonOne()).InternalPropertyData.Name + " - " + ((dgmHorizon)triangulationCutInterface.GetSourceHorizonTwo()).InternalPropertyData.Name + "_Abtragsverlust";
					if (this.CurrentCutDefinition.CreateResultHorizons)
					{
						dgmModuleInterface._Instance.AddHorizonNode((dgmHorizon)triangulationCutInterface.GetSeparateHorizonAbtragDeckel());
					}
				}
				// The two prism-list blocks differ only in the seventh argument, 0 here and 1 in
				// the block selected by PRINT_Prismenliste_Punktnummern. Both flags may be set,
				// and then both lists are printed.
				if (this.CurrentCutDefinition.PRINT_Prismenliste_Punkthoehen)
				{
					if (this.CurrentCutDefinition.ResultMode == 0 || this.CurrentCutDefinition.ResultMode == 1)
					{
						// Both lists of a pair share the lower of the two horizons' minimum Z. For
						// example, Deckel 98.4 and Topf 97.9 give lowestZ = 97.9.
						this.CurrentCutDefinition.SeparateHorizonAuftragDeckel.GetRangeZ(out double rangeMin, out double rangeMax);
						double lowestZ = rangeMin;
						this.CurrentCutDefinition.SeparateHorizonAuftragTopf.GetRangeZ(out rangeMin, out rangeMax);
						lowestZ = Math.Min(lowestZ, rangeMin);
						// The fill Deckel is listed with HorizonTwo's display name and the Topf
						// with HorizonOne's. The last argument, 1 or 2, separates the two lists of
						// a pair.
						ToolPrintPrismenList.Perform(this.CurrentCutDefinition.SeparateHorizonAuftragDeckel, "", projectName, this.CurrentCutDefinition.HorizonTwo.GetDisplayName(), companyName, projectEditor, lowestZ, 0, "Auftrag", 1);
						ToolPrintPrismenList.Perform(this.CurrentCutDefinition.SeparateHorizonAuftragTopf, "", projectName, this.CurrentCutDefinition.HorizonOne.GetDisplayName(), companyName, projectEditor, lowestZ, 0, "Auftrag", 2);
					}
					if (this.CurrentCutDefinition.ResultMode == 0 || this.CurrentCutDefinition.ResultMode == 2)
					{
						this.CurrentCutDefinition.SeparateHorizonAbtragDeckel.GetRangeZ(out double rangeMin, out double rangeMax);
						double lowestZ = rangeMin;
						this.CurrentCutDefinition.SeparateHorizonAbtragTopf.GetRangeZ(out rangeMin, out rangeMax);
						lowestZ = Math.Min(lowestZ, rangeMin);
						// In the cut pair the display names are swapped compared with the fill
						// pair: the Deckel uses HorizonOne's and the Topf HorizonTwo's.
						ToolPrintPrismenList.Perform(this.CurrentCutDefinition.SeparateHorizonAbtragDeckel, "", projectName, this.CurrentCutDefinition.HorizonOne.GetDisplayName(), companyName, projectEditor, lowestZ, 0, "Abtrag", 1);
						ToolPrintPrismenList.Perform(this.CurrentCutDefinition.SeparateHorizonAbtragTopf, "", projectName, this.CurrentCutDefinition.HorizonTwo.GetDisplayName(), companyName, projectEditor, lowestZ, 0, "Abtrag", 2);
					}
				}
				// Same pairs, base heights and comment names as the block above, with 1 as the
				// seventh argument.
				if (this.CurrentCutDefinition.PRINT_Prismenliste_Punktnummern)
				{
					if (this.CurrentCutDefinition.ResultMode == 0 || this.CurrentCutDefinition.ResultMode == 1)
					{
						this.CurrentCutDefinition.SeparateHorizonAuftragDeckel.GetRangeZ(out double rangeMin, out double rangeMax);
						double lowestZ = rangeMin;
						this.CurrentCutDefinition.SeparateHorizonAuftragTopf.GetRangeZ(out rangeMin, out rangeMax);
						lowestZ = Math.Min(lowestZ, rangeMin);
						ToolPrintPrismenList.Perform(this.CurrentCutDefinition.SeparateHorizonAuftragDeckel, "", projectName, this.CurrentCutDefinition.HorizonTwo.GetDisplayName(), companyName, projectEditor, lowestZ, 1, "Auftrag", 1);
						ToolPrintPrismenList.Perform(this.CurrentCutDefinition.SeparateHorizonAuftragTopf, "", projectName, this.CurrentCutDefinition.HorizonOne.GetDisplayName(), companyName, projectEditor, lowestZ, 1, "Auftrag", 2);
					}
					if (this.CurrentCutDefinition.ResultMode == 0 || this.CurrentCutDefinition.ResultMode == 2)
					{
						this.CurrentCutDefinition.SeparateHorizonAbtragDeckel.GetRangeZ(out double rangeMin, out double rangeMax);
						double lowestZ = rangeMin;
						this.CurrentCutDefinition.SeparateHorizonAbtragTopf.GetRangeZ(out rangeMin, out rangeMax);
						lowestZ = Math.Min(lowestZ, rangeMin);
						ToolPrintPrismenList.Perform(this.CurrentCutDefinition.SeparateHorizonAbtragDeckel, "", projectName, this.CurrentCutDefinition.HorizonOne.GetDisplayName(), companyName, projectEditor, lowestZ, 1, "Abtrag", 1);
						ToolPrintPrismenList.Perform(this.CurrentCutDefinition.SeparateHorizonAbtragTopf, "", projectName, this.CurrentCutDefinition.HorizonTwo.GetDisplayName(), companyName, projectEditor, lowestZ, 1, "Abtrag", 2);
					}
				}
				// Point lists use the same pairing of result horizon and comment name as the prism
				// lists. setInformation fills in the header data before each Perform call.
				if (this.CurrentCutDefinition.PRINT_Punktliste)
				{
					if (this.CurrentCutDefinition.ResultMode == 0 || this.CurrentCutDefinition.ResultMode == 1)
					{
						ToolPrintPointList toolPrintPointList = new ToolPrintPointList
						{
							dgm = this.CurrentCutDefinition.SeparateHorizonAuftragDeckel,
							CommentText = this.CurrentCutDefinition.HorizonTwo.GetDisplayName()
						};
						setInformation(companyName, projectName, projectEditor, toolPrintPointList);
						toolPrintPointList.Perform("Auftrag", 1);
						toolPrintPointList = new ToolPrintPointList
						{
							dgm = this.CurrentCutDefinition.SeparateHorizonAuftragTopf,
							CommentText = this.CurrentCutDefinition.HorizonOne.GetDisplayName()
						};
						setInformation(companyName, projectName, projectEditor, toolPrintPointList);
						toolPrintPointList.Perform("Auftrag", 2);
					}
					if (this.CurrentCutDefinition.ResultMode == 0 || this.CurrentCutDefinition.ResultMode == 2)
					{
						ToolPrintPointList toolPrintPointList = new ToolPrintPointList
						{
							dgm = this.CurrentCutDefinition.SeparateHorizonAbtragDeckel,
							CommentText = this.CurrentCutDefinition.HorizonOne.GetDisplayName()
						};
						setInformation(companyName, projectName, projectEditor, toolPrintPointList);
						toolPrintPointList.Perform("Abtrag", 1);
						toolPrintPointList = new ToolPrintPointList
						{
							dgm = this.CurrentCutDefinition.SeparateHorizonAbtragTopf,
							CommentText = this.CurrentCutDefinition.HorizonTwo.GetDisplayName()
						};
						setInformation(companyName, projectName, projectEditor, toolPrintPointList);
						toolPrintPointList.Perform("Abtrag", 2);
					}
				}
				// Kept results are collected for one external 3D view. Each colour is set on the
				// horizon's triangles and also passed with its label to the viewer: dark and light
				// green for the fill pair, light and dark blue for the cut pair.
				ViewerDataContainer viewerDataContainer = new ViewerDataContainer();
				if (this.CurrentCutDefinition.ResultMode == 0 || this.CurrentCutDefinition.ResultMode == 1)
				{
					triangulationCutInterface.GetSeparateHorizonAuftragTopf().IF_SetPropertyTriangleColor(Color.DarkGreen);
					viewerDataContainer.AddObject((garvotor_interface_drawable)triangulationCutInterface.GetSeparateHorizonAuftragTopf(), "Auftrag - Verlust", Color.DarkGreen, true);
					triangulationCutInterface.GetSeparateHorizonAuftragDeckel().IF_SetPropertyTriangleColor(Color.LightGreen);
					viewerDataContainer.AddObject((garvotor_interface_drawable)triangulationCutInterface.GetSeparateHorizonAuftragDeckel(), "Auftrag - Überschuss", Color.LightGreen, true);
				}
				if (this.CurrentCutDefinition.ResultMode == 0 || this.CurrentCutDefinition.ResultMode == 2)
				{
					triangulationCutInterface.GetSeparateHorizonAbtragTopf().IF_SetPropertyTriangleColor(Color.LightBlue);
					viewerDataContainer.AddObject((garvotor_interface_drawable)triangulationCutInterface.GetSeparateHorizonAbtragTopf(), "Abtrag - Überschuss", Color.LightBlue, true);
					triangulationCutInterface.GetSeparateHorizonAbtragDeckel().IF_SetPropertyTriangleColor(Color.DarkBlue);
					viewerDataContainer.AddObject((garvotor_interface_drawable)triangulationCutInterface.GetSeparateHorizonAbtragDeckel(), "Abtrag - Verlust", Color.DarkBlue, true);
				}
				// Opens the external 3D display with the collected objects. It is reached only
				// when neither export flag is set.
				projectManagermentUI._Instance.PerformDisplayExternal3D(viewerDataContainer, false);
			}
			// Runs after every branch that does not return early, so nodes added above appear and
			// the module's horizon data is reloaded with false.
			projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
			this.ReloadHorizonData(false);
		}
	}
}
