/*
 * Handles ribbon commands that bring CAD, IFC, multi-model container and LandXML data into the
 * current project, and that write a multi-model container out. Each handler has the same shape. A
 * file dialog picks the path, and cancelling returns early. A splash screen or wait cursor covers
 * the long work and is reset in finally. Results and problems go to message boxes or to the shared
 * error list. The LandXML import peeks at the file's supported content, lets the user choose
 * payload kinds, and then imports surfaces, axes, points and lines in turn. Each kind is guarded,
 * so a failure still refreshes that kind's views and lets the later kinds run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using ixderen;
using lorsaTra.Common;
using zendaZa;
using zendaZa.Extensions;
using zendaZa.Extensions.LandXML;
using torvaRel;
using prirozo;
using solsaBex;
using bridaVik;
using bridaVik.DataStructures;
using solvino;
using solvino.lorlaZa;
using solvino.MultimodelContainer;
using braleMex;
using braleMex.Extensions.LandXML;
using gardeZo;
using gardeZo.Extensions;
using gardeZo.Interactive;
using zenvoVio;
using braleVex;
using briraVik;
using briraVik.bridaVik.Extensions.LandXML;
using caltaBex;
using fenreNo;
using talneRa;

namespace lorsaTra.Basis;

public sealed partial class xRibbonBasisImportExport : XtraForm, IRibbonCloneable
{
	/// <summary>
	/// Reads the chosen file in a virtual environment first. If the read fails, the error text (or
	/// a no-details note) is shown and the handler stops before any splash screen. Otherwise the
	/// mesh collection and file name go to _projekteVonBrzHolen.
	/// </summary>
	private void barButtonItemImportIfcAssimp_ItemClick(object sender, ItemClickEventArgs e)
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.Filter = PreFabCache.ExtensionsFilter;
		string fileName2;
		// The dialog is disposed when the using block ends, and only the file name is kept. Any
		// result other than OK returns without importing.
		using (OpenFileDialog openFileDialog2 = openFileDialog)
		{
			if (openFileDialog2.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			fileName2 = openFileDialog2.FileName;
		}
		if (!AssimpImport.ReadFileInVirtualEnvironment(fileName2, out var error, out var meshCollection))
		{
			garvotorMessageBox.ShowMessage("Beim Importieren ist ein CAD-Problem aufgetreten (datei wird nicht eingeladen)" + (string.IsNullOrWhiteSpace(error) ? "(keine Details)" : error), "Fehler", this);
			return;
		}
		try
		{
			// The splash screen covers only the actual import; Stop in finally closes it even when
			// the import throws.
			SplashScreenBaustellenManager.Start("IFC-Modell wird ueber Assimp-Net bei ", "", MainForm._Instance);
			_projekteVonBrzHolen(meshCollection, fileName2);
		}
		finally
		{
			SplashScreenBaustellenManager.Stop();
		}
	}

	/// <summary>
	/// Asks whether an existing bill of quantities may be overwritten. It then opens a container,
	/// DWG, DXF or IFC file and passes it to _openD11 together with the default storage and the
	/// user's choice.
	/// </summary>
	private void barButtonItemImportMultiModel_ItemClick(object sender, ItemClickEventArgs e)
	{
		bool overrideBoQ = true;
		// The question is only asked when positions already exist. With an empty bill, overrideBoQ
		// stays true.
		if (sytaTec.Leistungsverzeichnis.Instance.GetPositionCount() > 0)
		{
			DialogResult dialogResult = garvotorMessageBox.ShowMessage("HINWEIS: Es wurde bereits ein Leistungsverzeichnis eingelesen." + Environment.NewLine + "Wenn Sie jetzt das MultiModelContainer (.mmc-Datei) mit diesem verbinden," + Environment.NewLine + "dann werden etwaige vorhandene Texte des .mmc-Strukturelements in das Leistungsverzeichnis UEBERSCHRIEBEN!", "Projekt-LV zum überschreiben anbieten?", new DialogResult[3]
			{
				DialogResult.Yes,
				DialogResult.No,
				DialogResult.Cancel
			}, IconTypes.Frage, new DynamicLocalizer(Localizer.Active)
			{
				[StringId.XtraMessageBoxYesButtonText] = "Überschreiben",
				[StringId.XtraMessageBoxNoButtonText] = "NICHT überschreiben",
				[StringId.XtraMessageBoxCancelButtonText] = "Abbrechen"
			});
			switch (dialogResult)
			{
			case DialogResult.Cancel:
				return;
			case DialogResult.No:
				// No is the button captioned "NICHT überschreiben"; Yes ("Überschreiben") keeps
				// the default true. Cancel aborts before any file dialog is shown.
				overrideBoQ = false;
				break;
			}
		}
		VolumeObjectStorage storage = VolumeObjectStorage.Default;
		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.Filter = "xml import mm-container (multi_model_container.xml)|multi_model_container.xml|3D-Modell (.dwg)|*.dwg|3D-Modell (.dxf)|*.dxf|Industry-Foundation-Classes (.ifc)|*.ifc";
		string fileName;
		using (OpenFileDialog openFileDialog2 = openFileDialog)
		{
			if (openFileDialog2.ShowDialog(MainForm._Instance) != DialogResult.OK)
			{
				return;
			}
			fileName = openFileDialog2.FileName;
		}
		try
		{
			SplashScreenBaustellenManager.Start("Export der AST bearbeiten", "Datenstruktur wird aufgebaut!", MainForm._Instance);
			// The last argument tells _openD11 whether the bill currently holds any positions.
			_openD11(storage, fileName, overrideBoQ, sytaTec.Leistungsverzeichnis.Instance.GetPositionCount() > 0);
		}
		catch
		{
			throw;
		}
		finally
		{
			SplashScreenBaustellenManager.Stop(MainForm._Instance);
			// The error list is shown in finally, so it also appears when _openD11 throws.
			GARVOTOR_errorList._Instance.ShowErrors("LA importieren abgeschlossen", MainForm._Instance);
		}
	}

	/// <summary>
	/// Collects module choices and options, optionally checks the bill of quantities, and runs the
	/// CPIXML export into a tool object. It then builds a container from that data and saves it to
	/// the file the user chooses.
	/// </summary>
	private void barButtonItemExportMMC_ItemClick(object sender, ItemClickEventArgs e)
	{
		CommonModuleSelectionWithAdvancedOptions<CPIXMLModuleSelection, MMCExportOptions> dlg = CommonModuleSelectionWithOptionsPresets.MMC(MainForm._Instance);
		if (!CommonModuleSelectionWithOptionsPresets.TryGetModuleOptionsDialogResult("Multimodelcontainer-Export der AST", dlg, out var selectedModules, out var options))
		{
			return;
		}
		// The bill is checked only when a quantity export mode is selected. A failed check ends
		// the export before anything is computed.
		if (dlg.GlobalOptions.QtoMode != QtoExportModes.None && !sytaTec.Leistungsverzeichnis.TestLV.ShowCheckBillOfQuantities())
		{
			return;
		}
		CpixmlExportTool cpixmlExportTool = new CpixmlExportTool(sytaTec.Leistungsverzeichnis.Instance.OZMask);
		// The previous cursor is kept so that finally restores it even when the module export
		// throws.
		Cursor current = Cursor.Current;
		Cursor.Current = Cursors.WaitCursor;
		try
		{
			projectManagermentInterface._Instance.CurrentMasterProject.PerformModulesExportCPIXML(cpixmlExportTool, selectedModules.Select((CPIXMLModuleSelection s) => s.Deconstruct()), options);
		}
		finally
		{
			Cursor.Current = current;
		}
		// When the export produced no data, nothing is built or saved and the user only gets a
		// warning.
		if (!cpixmlExportTool.HasData())
		{
			projectManagermentInterface._Instance.ShowWarningCpi_NoData(MainForm._Instance);
			return;
		}
		// The last argument is true only when IFC is the chosen container format.
		MultiModelContainer multiModelContainer = cpixmlExportTool.ExportMMC(options, sytaTec.Leistungsverzeichnis.Instance, options.Format == MmcFileFormats.IFC);
		MainForm._Instance.BringToFront();
		SaveFileDialog saveFileDialog = new SaveFileDialog
		{
			Title = "Multimodelcontainer-Export der AST"
		};
		saveFileDialog.Filter = "Multimodelcontainer (.mmc)|*.mmc";
		using (SaveFileDialog saveFileDialog2 = saveFileDialog)
		{
			if (saveFileDialog2.ShowDialog(MainForm._Instance) != DialogResult.OK)
			{
				return;
			}
			try
			{
				multiModelContainer.Save(saveFileDialog2.FileName);
				DialogResult dialogResult = garvotorMessageBox.ShowMessage("Der Multimodelcontainer wurde erfolgreich exportiert! Jetzt ansehen?", "LandXML-Export erfolgreich", MainForm._Instance);
			}
			catch (Exception ex)
			{
				// Save errors are caught and shown with their message, so the handler ends
				// normally.
				garvotorMessageBox.ShowMessage(ex.Message, "Speicherung kann nicht durchgefuehrt werden (Datei gerade in Excel oder AutoCAD geoeffnet?)", MainForm._Instance);
			}
		}
	}

	private void barButtonItemLandXmlImport_ItemClick(object sender, ItemClickEventArgs e)
	{
		LandXML1_2.LandXml landXml;
		using (OpenFileDialog openFileDialog = new OpenFileDialog
		{
			Filter = "LandXML-Datei|*.xml"
		})
		{
			if (openFileDialog.ShowDialog(MainForm._Instance) != DialogResult.OK)
			{
				return;
			}
			string fileName = openFileDialog.FileName;
			try
			{
				SplashScreenBaustellenManager.Start("LandXML-Datei wird eingelesen..", "Datenstruktur wird aufgebaut!", MainForm._Instance);
				// A load error is shown and ends the handler. Finally stops the splash screen in
				// both the success and error cases.
				landXml = LandXML1_2.LandXml.Load(fileName);
			}
			catch (Exception ex)
			{
				garvotorMessageBox.ShowMessage("Das Laden der LandXML-Datei hat einen Fehler produziert! Fehlertext: " + ex.Message + "Import bitte abbrechen! (Standard, ggf. Pfad bereits an den Support schicken)", "Fehler", MainForm._Instance);
				return;
			}
			finally
			{
				SplashScreenBaustellenManager.Stop();
			}
		}
		// PeekContent lists the payload kinds found in the file. An empty list ends the import
		// before any selection is offered.
		IReadOnlyList<LandXML1_2.LandXMLPayloads> list = landXml.PeekContent();
		if (list.Count == 0)
		{
			garvotorMessageBox.ShowMessage("Die gewählte LandXML-Datei hat keinen unterstützten Inhalt!", "Info", MainForm._Instance);
			return;
		}
		// All kinds start selected. Cancelling, or clearing every selection, returns with nothing
		// imported.
		if (!ReusableSelectionGrid.TrySelectEnumValues(list, "LandXML Import", out var result, MainForm._Instance, SelectAll: true))
		{
			return;
		}
		if (result.Count == 0)
		{
			return;
		}
		// The chosen flags are OR-ed into one value. For example, selecting Surfaces and Axes
		// gives Surfaces | Axes, so both matching blocks below run and the others are skipped.
		LandXML1_2.LandXMLPayloads landXMLPayloads = result.Aggregate((LandXML1_2.LandXMLPayloads a, LandXML1_2.LandXMLPayloads b) => a | b);
		SplashScreenBaustellenManager.Start("LandXML Import auswerten...", "Datenstruktur wird aufgebaut!", MainForm._Instance);
		// The error list is cleared so that the report at the end shows only this import's
		// problems.
		GARVOTOR_errorList._Instance.clearErrors();
		// Global points are read once. They are passed to the horizon, axis and line readers and
		// also fill the point group.
		IReadOnlyDictionary<string, CommonDataNamedPoint> globalPoints = landXml.GetGlobalPoints();
		if (landXMLPayloads.HasFlag(LandXML1_2.LandXMLPayloads.Surfaces))
		{
			try
			{
				SplashScreenBaustellenManager.PushText("Dgmhorizonte aufbereiten..");
				foreach (dgmHorizon dgmHorizon in landXml.GetDgmHorizons(globalPoints))
				{
					// Horizons are added without automatic calculation or refresh;
					// PerformCompleteRefresh in the finally block runs once after the loop, even
					// when reading fails.
					dgmModuleInterface._Instance.AddHorizonNode(dgmHorizon, false, refresh: false);
				}
			}
			catch
			{
				GARVOTOR_errorList._Instance.addError("Fehler beim Einlesen des Tin-Horizontes!");
			}
			finally
			{
				SplashScreenBaustellenManager.PopText();
				dgmModuleInterface._Instance.PerformCompleteRefresh();
			}
		}
		if (landXMLPayloads.HasFlag(LandXML1_2.LandXMLPayloads.Axes))
		{
			try
			{
				SplashScreenBaustellenManager.PushText("Achsen aufbereiten..");
				// New ids continue after the largest existing id, or start at 1 when there are no
				// axes. For example, existing ids 2 and 5 give the imported axes 6, 7 and so on.
				int nextAxisId = ((AchsManager.Data._Instance.listOfAxes.Count == 0) ? 1 : (AchsManager.Data._Instance.listOfAxes.Max((AchsManager.Data.AxisObject a) => a.IntAxisID) + 1));
				foreach (AchsManager.Data.AxisObject axis in landXml.GetAxes(globalPoints))
				{
					// The numeric id, string id and display name (id, dash, axis name) are set
					// together before the axis is added.
					axis.IntAxisID = nextAxisId;
					axis.AxisID = nextAxisId.ToString();
					axis.AidName = $"{nextAxisId}-{axis.AxisName}";
					AchsManager.Data._Instance.listOfAxes.Add(axis);
					nextAxisId++;
				}
			}
			catch
			{
				// An exception stops the loop. Axes added before it stay in the list, and the
				// graphic and tree refreshes in finally still run.
				GARVOTOR_errorList._Instance.addError("Fehler beim Einlesen einer oder mehrerer Achsen!");
			}
			finally
			{
				SplashScreenBaustellenManager.PopText();
				AchsManager.amModuleInterface._Instance.RefreshCompleteGraphic();
				AchsManager.amModuleInterface._Instance.RefreshCompleteNodes();
				xctrlEasyAMAchsen._Instance.refreshTreeView();
				xctrlEasyAMAchsen._Instance.initializeFocusedTreeListNodeObject();
			}
		}
		if (landXMLPayloads.HasFlag(LandXML1_2.LandXMLPayloads.GlobalPoints))
		{
			// The splash screen is paused while the name prompt is open and resumed afterwards.
			SplashScreenBaustellenManager.Pause();
			string pointGroupName;
			// The validator rejects blank input. Cancelling falls back to the default name.
			if (!ReusablePopup.TryGetResult("Neue Punktgruppe für LandXML-Punkte erstellen", "Neue Punktgruppe", out pointGroupName, MaskType.None, null, (string t) => !string.IsNullOrWhiteSpace(t), "unbenennt"))
			{
				pointGroupName = "unbenennt";
			}
			SplashScreenBaustellenManager.Resume();
			try
			{
				SplashScreenBaustellenManager.PushText("Abstecken!");
				// The group is fetched or created by name, so an existing group with the same name
				// receives the new points.
				CommonDataNamedPointGroupInternal orCreatePointgroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup(pointGroupName, "LandXML", "LandXML");
				foreach (CommonDataNamedPoint value in globalPoints.Values)
				{
					CommonDataNamedPoint commonDataNamedPoint = orCreatePointgroup.AddNewPointWithPointnumberCheck(value);
				}
			}
			catch
			{
				GARVOTOR_errorList._Instance.addError("Fehler beim Einlag der importierten LandXML-Punkte in die aktuelle Baustelle");
			}
			finally
			{
				SplashScreenBaustellenManager.PopText();
				projectManagermentUI._Instance.CallReloadPointgroup();
			}
		}
		if (landXMLPayloads.HasFlag(LandXML1_2.LandXMLPayloads.Lines))
		{
			try
			{
				SplashScreenBaustellenManager.PushText("LandXML Linien aufbereiten..");
				{
					foreach (IGrouping<string, CommonDataNamedLine> lineGroup in landXml.GetLines(globalPoints))
					{
						string lineGroupName = lineGroup.Key;
						// Lines whose group key is null get a name from the user. Named groups are
						// placed under a LandXml/ prefix; for example, key A becomes LandXml/A.
						if (lineGroupName == null)
						{
							SplashScreenBaustellenManager.Pause();
							if (!ReusablePopup.TryGetResult("Neuen Gruppenname für unbenannte LandXML-Linien", "Neue Punktgruppe", out lineGroupName, MaskType.None, null, (string t) => !string.IsNullOrWhiteSpace(t), "unbenennt"))
							{
								lineGroupName = "unbenennt";
							}
							SplashScreenBaustellenManager.Resume();
						}
						else
						{
							lineGroupName = "LandXml/" + lineGroupName;
						}
						// Groups are looked up by name, so several keys that resolve to the same
						// name append to one group.
						CommonDataLineGroupInternal lineGroupInternal = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(lineGroupName);
						foreach (CommonDataNamedLine line in lineGroup)
						{
							lineGroupInternal.LineList.Add(line);
						}
					}
				}
			}
			catch
			{
				GARVOTOR_errorList._Instance.addError("Fehler beim Einlesen einer oder mehrerer Linienzüge!");
			}
			finally
			{
				SplashScreenBaustellenManager.PopText();
				projectManagermentUI._Instance.CallReloadLinegroup();
				CommonDataLineTool.UpdateProjectDataNodes();
				baseModuleInterface._Instance.RefreshModuleGraphic();
			}
		}
		// Once every chosen kind has been processed, the splash screen stops and the view is set
		// to zoom to the complete graphic.
		SplashScreenBaustellenManager.Stop();
		projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ModeZoomAll = CommonDataViewManager.ModeZoomAllDef.zoomCompleteGraphic;
		projectManagermentInterface._Instance.CurrentMasterProject.PerformZoomAllWithUsersettings();
		// Any message collected above, including the caught exceptions, is shown in a sorted
		// dialog with no cancel button.
		if (GARVOTOR_errorList._Instance.hasMessages)
		{
			frmErrorMessg frmErrorMessg = new frmErrorMessg("Info zum LandXML-Import", "Es ist bei der Übertragung der Daten folgendes passiert:", isSorted: true);
			frmErrorMessg.StartPosition = FormStartPosition.CenterScreen;
			using frmErrorMessg frmErrorMessg2 = frmErrorMessg;
			frmErrorMessg2.SetCancelButtonInvisible();
			DialogResult dialogResult = frmErrorMessg2.ShowDialog(MainForm._Instance);
		}
	}
}
