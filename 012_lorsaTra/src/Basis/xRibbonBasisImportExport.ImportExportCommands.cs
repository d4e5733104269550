/*
 * Ribbon click handlers for the import/export dialog. Each handler gathers what its job needs from
 * the user (options, a file or folder, or a remote project and stage) and then hands the work to
 * shared singleton modules such as project management, the layer tool, the CAD module and the
 * terrain module. The export handlers share one order of steps: ask for options, ask for a target
 * path, run the export, and report the result in a message box. Every remote handler first calls
 * TryPickBrzProject and then awaits calls on the shared _brzApi client. The point-cloud handlers
 * share the _pointCloudfileWatcher field, which is created on the first start and paused while an
 * import runs.
 */
namespace lorsaTra.Basis
{
	using valtenia.VectorGeometry;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
	using easyLC;
	using GeometrieManager;
	using IFC;
	using ixderen;
	using ixderen.LayerFunctions;
	using WelvaNix;
	using lorlaVex;
	using zendaZa;
	using zendaZa.garvotor_IFC;
	using zendaZa.RestAPIs.OAuth2.B2C;
	using static zendaZa.RestAPIs.OAuth2.B2C.BrzApi;
	using torvaRel;
	using solsaBex;
	using bridaVik;
	using bridaVik.DataStructures;
	using telnoVex;
	using lorlaZa;
	using static lorlaZa.graphicDataSource;
	using static lorlaZa.graphicDataSourceModule;
	using braleMex;
	using gardeZo;
	using welreVex;
	using welreVex.garvotor_pointCloudImport;
	using braleVex;
	using briraVik;
	using veltaNia;
	using veltaNia.WebApi.Brz365;
	using privanex;
	using caltaBex;
	using caldero;
	using fenreNo;
	using elleRix;
	using elleRix.Geometry;
	using elleRix.IFC;
	using static sytaTec.Leistungsverzeichnis;
	using Microsoft.VisualBasic;
	using Newtonsoft.Json;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Runtime.CompilerServices;
	using System.Security.Cryptography;
	using System.Text;
	using System.Threading.Tasks;
	using System.Windows.Forms;
	using System.Windows.Media.Media3D;
	using System.Xml.Linq;
	using lorsaTra.Common;
	using Point = valtenia.VectorGeometry.Point;

	/// <summary>
	///Dialog-Import/ -Export
	///</summary>
	public sealed partial class xRibbonBasisImportExport : XtraForm, IRibbonCloneable
	{
		// Business Logic Event Handlers:
		private void iLayerImportDWG_ItemClick(object? sender, ItemClickEventArgs? e)
		{
			// The DWG/DXF import is refused while FormMain.IsRunning reports that the filter is
			// already running, so two imports cannot overlap.
			if (FormMain.IsRunning)
			{
				DialogResult xx = garvotorMessageBox.ShowMessage("Es läuft gerade der DWG-DXF-Filter. Kann  nicht ausgeführt werden!", "Info", null);
			}
			else
			{
				// A failed module licence check stops the handler before any project is saved or
				// imported.
				if (!LicenceManager.Instance.ValidateAndEnsureModuleLicense(ModuleRegistry.easyDWG).Success)
				{
					garvotorMessageBox.ShowMessage("easyCAD/easyDWG hat keine gültige Lizenz. Einfügen ist nicht möglich.", "Einfügen...", IconTypes.Warnung, owner);
					return;
				}

				// ######Neu für V5.2: Komplette Projekthauptdatei erstellen (IINDY)#########
				if (projectManagermentInterface._Instance.HasData())
				{
					((ModuleBase)baseModuleInterface._Instance).graphicConnection.StartProgressOverlay("Sichern", (ProgressBarCancelCallback)null);
					// When the project holds data, all projects are saved before the import
					// starts, under a progress overlay.
					projectManagermentInterface._Instance.CallSaveCompleteProjects(false);
				}

				// The import itself runs only after the running check, the licence check and the
				// optional save have all passed.
				baseModuleLayerTool._Instance.ImportDwgDxf();
			}
		}

		private void barButtonItemImportOBJ_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The proxy-volume control is shown in a non-modal form, so this handler returns as
			// soon as the form appears.
			var form = new garvotorForm("Objekt hinzufügen...", false, true, true);
			
			form.AddControl(new xCtrlProxyVolume());

			form.Show();
		}

		private void barButtonItem_SymbolImport_DWG_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Builds a symbol catalog from DWG input through the CAD module.
			cadModuleFunctionUI._Instance.PerformCreateSymbolCatalogByDWG();
		}

		private void barButtonItem_SymbolImport_Bitmaps_ItemClick(object sender, ItemClickEventArgs e)
		{
			// After the catalog is built from files, the CAD module reloads its data so that the
			// new symbols become available.
			cadModuleFunctionUI._Instance.PerformCreateSymbolCatalogByFiles();
			cadModuleInterface._Instance.IF_PerformLoadData();
		}

		/// <summary>
		/// Returns the navigation point whose ID is derived from the point's coordinates, or
		/// creates a new one if none is found. The coordinates are joined as "X;Y;Z" (a point
		/// (1,2,3) gives "1;2;3"), hashed with the sha field, and the hash bytes are turned back
		/// into a string that serves as the ID. The lookup runs on currentComponent. hasFoundPoint
		/// is left true on a hit and set false when a new point is built; the new point is not
		/// added to any component here.
		/// </summary>
		private NavigationPoint findOrCreateNavigationPointByCoordinateHash(ComponentObject component, Point p)
		{
			hasFoundPoint = true;
			var originalString = p.X + ";" + p.Y + ";" + p.Z;
			var hashedString = Encoding.ASCII.GetString(sha.ComputeHash(Encoding.ASCII.GetBytes(originalString)));
			var np1 = currentComponent.findNavigationPointByID(hashedString);
			if (np1 == null)
			{
				np1 = new NavigationPoint(p.X, p.Y, p.Z, hashedString);
				hasFoundPoint = false;
			}

			return np1;
		}


		private void barButtonItemOBJExport_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Optionen abfragen
			var config = CommonModuleSelectionWithOptionsPresets.OBJ(MainForm._Instance);

			// If the options dialog is cancelled, nothing is exported; otherwise it returns the
			// module selections and the OBJ options.
			if (!CommonModuleSelectionWithOptionsPresets.TryGetModuleOptionsDialogResult(
				"CP-XML - Dateien in OBJ-Datei exportieren",
				config,
				out var moduleSelections,
				out var objExportOptions))
			{
				return;
			}

			// Create the dialog.
			var dlgSave = new System.Windows.Forms.SaveFileDialog { Filter = "Object Dateien (*.obj) |*.obj" };

			// Display the dialog.
			if (dlgSave.ShowDialog() != DialogResult.OK || dlgSave.FileName == string.Empty)
			{
				// A cancelled save dialog or an empty file name ends the handler without
				// exporting.
				return;
			}

			// Each module selection is deconstructed before it is passed on. On failure the export
			// reports an error text, which is shown together with the warning.
			if (!projectManagermentInterface._Instance.CreateExportOBJ(
					moduleSelections.Select(o => o.Deconstruct()),
					objExportOptions,
					dlgSave.FileName,
					MainForm._Instance,
					out var errorMsg))
			{
				DialogResult end = garvotorMessageBox.ShowMessage("Warnung:" + Constants.vbCr + Constants.vbCr + "OBJ-Datei konnte nicht exportiert werden!" + Constants.vbCrLf + errorMsg + Constants.vbCrLf + Constants.vbCrLf + "Bitte Ausgabedatei an GARVOTOR senden!", "Hinweis",
					null);
				return;
			}
			
			DialogResult endx = garvotorMessageBox.ShowMessage("Export abgeschlossen!", "Hinweis", IconTypes.Information);
		}

		private void barButtonItemIFCExport_ItemClick(object sender, ItemClickEventArgs? e)
		{
			// Optionen abfragen
			var config = CommonModuleSelectionWithOptionsPresets.IFC(_Instance);

			// Works like the OBJ export, but with the IFC preset and its own dialog title.
			if (!CommonModuleSelectionWithOptionsPresets.TryGetModuleOptionsDialogResult(
				"CP-XML - Dateien in IFC-Datei exportieren",
				config,
				out var moduleSelections,
				out var ifcExportOptions))
			{
				return;
			}

			// Any quantity export mode other than None first requires the bill-of-quantities check
			// to pass; if the check fails, the export stops before a file is chosen.
			if (config.GlobalOptions.QtoMode != QtoExportModes.None)
			{
				// Mengen fehlen noch im Aktuellen LV
				if (!TestLV.ShowCheckBillOfQuantities())
				{
					return;
				}
			}

			// Create the dialog.
			var dlgSave = new System.Windows.Forms.SaveFileDialog() { Filter = "IFC Dateien (*.ifc) |*.ifc" };

			// Display the dialog.
			if (dlgSave.ShowDialog() != DialogResult.OK || dlgSave.FileName == string.Empty)
			{
				return;
			}

			// Besides the selections, the options and the target path, the current master
			// project's file name is also passed to the IFC export.
			if (!projectManagermentInterface._Instance.CreateExportIFC(
					moduleSelections.Select(o => o.Deconstruct()),
					ifcExportOptions,
					projectManagermentInterface._Instance.CurrentMasterProject.ProjectFileName,
					dlgSave.FileName,
					MainForm._Instance,
					out var errorMsg))
			{
				_ = garvotorMessageBox.ShowMessage("Warnung:\r\nIFC-Datei konnte nicht exportiert werden!\r\n" + errorMsg + Constants.vbCrLf + Constants.vbCrLf + "Bitte Ausgabedatei an GARVOTOR senden!", "Hinweis",
					null);
				return;
			}

			_ = garvotorMessageBox.ShowMessage("Export abgeschlossen!", "Hinweis", null);
		}

		/// <summary>
		/// Shows the messages only when the export call returns false; a successful export ends
		/// with the completion message at the end of the handler.
		/// </summary>
		private void barButtonItem_ImportPointCloudData_ItemClick(object? sender, ItemClickEventArgs? e)
		{
			// da anscheinend in einigen Fällen Point_System.exe nicht runtergefahren wird
			//  während der import von Import & Export läuft, wird hier (wenn vorhanden)
			//  das FileWatcher-Obj pausiert, während der Import läuft

			_pointCloudfileWatcher?.StopRaisingEvents();

			// The file watcher is paused before this import and resumed after it, so that its
			// events do not fire while the import runs.
			pointCloudImport.ImportPointCloudProject();

			_pointCloudfileWatcher?.StartRaisingEvents();
		}

		private void barButtonItem_PointCloudStart_ItemClick(object? sender, ItemClickEventArgs? e)
		{
			// Tries to start the point-cloud executable and returns the project path it uses, or
			// an error text if it fails.
			var started = PointCloudStart.StartUpPointCloudExe(out string pointCloudExeProjectPath, out string errorMessage);

			// The watcher is created only once, on the first click, for the path returned by the
			// start attempt, whether or not the start succeeded.
			if (_pointCloudfileWatcher == null)
			{
				_pointCloudfileWatcher = new pointCloudFileWatch(pointCloudExeProjectPath, MainForm._Instance);
			}

			// When the start fails, the error is shown and the start button is disabled. The
			// changed item is reported through OnBarItemsEnabledChanged as a one-element set.
			if (!started)
			{
				DialogResult xx = garvotorMessageBox.ShowMessage(errorMessage, "Info");
				barButtonItem_PointCloudStart.Enabled = false;
				var changedItems = new HashSet<BarItem>();
				changedItems.Add(barButtonItem_PointCloudStart);
				OnBarItemsEnabledChanged(changedItems);
			}
		}

		private void barButtonPDF_DWG_ItemClick(object sender, ItemClickEventArgs e)
		{
			// All projects are saved before the file dialog opens, so they are saved even when the
			// dialog is then cancelled.
			projectManagermentInterface._Instance.CallSaveCompleteProjects(false);
			var dialog = new OpenFileDialog();
			var result = dialog.ShowDialog();
			if (result == DialogResult.Cancel)
			{
				return;
			}

			// The conversion overlay is stopped on both branches, so no overlay stays open after a
			// failed conversion.
			var overlay = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.StartProgressOverlay("PDF zu DWG Konvertierung läuft ...");
			if (!projectManagermentInterface._Instance.TryConvertPdfToDwg(dialog.FileName, out var dwgFile, out var errorMessage))
			{
				var x = garvotorMessageBox.ShowMessage(errorMessage, "Hinweis", null);

				((ModuleBase)baseModuleInterface._Instance).graphicConnection.StopProgressOverlay();
				return;
			}
			else
			{
				((ModuleBase)baseModuleInterface._Instance).graphicConnection.StopProgressOverlay();
				// After a successful conversion, a second overlay covers the import of the
				// produced DWG file and is stopped when ImportDwg returns.
				overlay = ((ModuleBase)baseModuleInterface._Instance).graphicConnection.StartProgressOverlay("PDF Datei wird importiert ...");
				baseModuleLayerTool._Instance.ImportDwg(false, dwgFile, true);
				((ModuleBase)baseModuleInterface._Instance).graphicConnection.StopProgressOverlay();
			}
		}

		/// <summary>
		/// Imports an IFC file in three steps: choose options, choose a file, then load and store
		/// the volumes under a progress bar.
		/// </summary>
		private void barButtonIFCImport_ItemClick(object? sender, ItemClickEventArgs? e)
		{
			// Convenience local function to wrap a lengthy process in a progress bar on the main UI thread.
			void WrapProgress(Action f, string text)
			{
				((ModuleBase)baseModuleInterface._Instance).graphicConnection.StartProgressBar(text);

				// The finally block stops the progress bar even if f throws; the exception is then
				// passed on to the caller.
				try
				{
					f();
				}
				catch
				{
					throw;
				}
				finally
				{
					((ModuleBase)baseModuleInterface._Instance).graphicConnection.StopProgressBar();
				}
			}

			var watch = new Stopwatch();
			watch.Start();
			
			// 1. Bestimmen der Optionen

			var ctrlOptions = new xctrlIfcImportOptions();
			// The options form is disposed when the block ends, but the options control is kept
			// and read after it.
			using (var frm1 = new garvotorForm("IFC-Import-Optionen", false, true, ctrlOptions))
			{

				var dr = frm1.ShowDialog(MainForm._Instance);

				// Whether the import continues depends on the control's IsValid flag, not on the
				// dialog result held in dr.
				if (!ctrlOptions.IsValid)
				{
					var xx = garvotorMessageBox.ShowMessage("Die von Ihnen angegebenen Optionen sind ungültig.", "ungültige Optionen");
					return;
				}
			}

			var options = ctrlOptions.Options;

			// 2. Bestimmung einer Datei für den Import

			string path = null;
			using (var fileDlg = new OpenFileDialog() { Filter = "IFC Dateien (*.ifc) |*.ifc" })
			{
				// Any result other than OK ends the import before the converter is created.
				if (fileDlg.ShowDialog(MainForm._Instance) != DialogResult.OK)
				{
					return;
				}

				path = fileDlg.FileName;
			}

			// 3. Durchführung des Imports unter dem Laden-Fenster

			ODA_IFC_ImportConverter import = new(VolumeObjectStorage.Default, options);

			import.OnPropertySetLinked += Basis.IFC.xctrlIfcImportOptions.HandleIfcImportLoggingForPsetLinking;
			import.OnVolumeRendering += Basis.IFC.xctrlIfcImportOptions.HandleIfcImportLoggingForVolumeReproduction;

			// The logging handlers are attached before the load, so they also receive the events
			// raised while the file is read.
			WrapProgress(() =>
			{
				// The file is read with the chosen options; only a successful read fills the
				// volume storage, grouped by the file's project hierarchy.
				if (!import.LoadIFC(path, out var result, options) || result.Status != IfcImportStatus.Ok)
					return;

				import.AddToStorage(result.Volumes, result.Hierarchy);
			}, "Importiere ...");
		}

		/// <summary>
		/// Shows the project picker modally and returns true only when a valid selection exists and
		/// the picker closed with the success reason. The local handler sets success and closes the
		/// form only for that reason; closing the form in any other way leaves success false, and
		/// both out values stay null.
		/// </summary>
		private bool TryPickBrzProject(out Project project, out ProjectStadium stadium)
		{
			project = null;
			stadium = null;
			using (var brzProjectPicker = new BrzProjectPicker().Initialize(_brzApi))
			using (var frm = new garvotorForm("Projektauswahl BRZ", false, true))
			{
				var success = false;

				void brzProjectPicker_CloseRequested(object s, BrzProjectPicker.CloseRequestedEventArgs ev)
				{
					if ((success = ev.Reason == BrzProjectPicker.CloseRequestedEventArgs.ClosingReason.Success))
					{
						frm.Close();
					}
				};

				brzProjectPicker.CloseRequested += brzProjectPicker_CloseRequested;

				frm.AddControl(brzProjectPicker);

				_ = frm.ShowDialog(MainForm._Instance);

				if (brzProjectPicker.SelectionValid)
				{
					if (success)
					{
						project = brzProjectPicker.Project;
						stadium = brzProjectPicker.ProjectStadium;

						return true;
					}
				}

				return false;
			}
		}

		// Business Logic Event Handlers:
		private async void barButtonItemUploadIfc_ItemClick(object sender, ItemClickEventArgs e)
		{
			// If no project and stage are picked, the handler returns before anything is uploaded.
			if (!TryPickBrzProject(out var project, out var stadium))
			{
				return;
			}

			// The success message appears only when the upload task returns true.
			if (await UploadIfcGmKmAsync(stadium))
			{
				garvotorMessageBox.ShowMessage($"Datei IFC wurde für das Stadium {stadium.StadiumName} hochgeladen.", "BRZ");
			}
		}

		private async void barButtonItemDowloadLV_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!TryPickBrzProject(out var project, out var stadium))
			{
				return;
			}

			if (await _brzApi.DownloadD81LVAsync(stadium))
			{
				// CreateDirectory does nothing if the folder already exists.
				Directory.CreateDirectory(ProjectUpload.BaseMainPath);

				// Datei besteht danach nicht mehr
				Task.Yield();

				// File.Move throws if the target .olv already exists, so the old .olv of the
				// same stadium is removed first.
				File.Delete(Path.Combine(ProjectUpload.BaseMainPath, stadium.StadiumName + ".olv"));
				// The downloaded .d81 file of the stage is renamed to .olv in the same folder; for
				// a stage named "A", A.d81 becomes A.olv.
				File.Move(
					Path.Combine(ProjectUpload.BaseMainPath, stadium.StadiumName + ".d81"), 
					Path.Combine(ProjectUpload.BaseMainPath, stadium.StadiumName + ".olv")
				);


				garvotorMessageBox.ShowMessage($"Datei LV wurde für das Stadium {stadium.StadiumName} heruntergeladen.", "BRZ");
			}
		}

		// Business Logic Event Handlers:
		private async void barButtonItemUploadD11_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!TryPickBrzProject(out var project, out var stadium))
			{
				return;
			}

			// Works like the IFC upload, but uploads the D11 file of the chosen stage.
			if (await UploadD11Async(stadium))
			{
				garvotorMessageBox.ShowMessage($"Datei D11-LV wurde für das Stadium {stadium.StadiumName} hochgeladen.", "BRZ");
			}
		}

		// Business Logic Event Handlers:
		private async void barButtonItemCombiUpload_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!TryPickBrzProject(out var brzProject, out var stadium))
			{
				return;
			}

			// The D11 upload runs first and the IFC upload second. The final message appears after
			// both have been awaited, whatever each one returned.
			await UploadD11Async(stadium);
			await UploadIfcGmKmAsync(stadium);

			_ = garvotorMessageBox.ShowMessage($"Die Dateien zum Hochladen wurden erstellt für das Stadium {stadium.StadiumName}.", "BRZ");
		}

		private void barButtonItemImportHintergrundplan_ItemClick(object sender, ItemClickEventArgs e)
		{
			using (var dlg = new OpenFileDialog())
			{
				dlg.Title = "Projektcadlayer (*.cad)";
				dlg.Filter = "Projektcadlayer (*.cad)|*.cad";
				dlg.Multiselect = false;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// Only a file that deserializes to a projectCadLayerEntry is added as a layer;
					// any other content is ignored without a message.
					if (SerializationContainer.LoadFromFile(dlg.FileName) is projectCadLayerEntry import)
					{

						// After the layer is added, the layer tree is refreshed, the graphics are
						// redrawn and the view is zoomed to show everything.
						var node = projectCadLayerTool._Instance.AddLayer(import);
						baseModuleLayerTool._Instance.RefreshNodeData();
						projectManagermentInterface.PerformGraphicRefresh();
						StandardDataSourceModule.ZoomAll();
					}
				}
			}
		}

		private void barButtonItemWMSKarte_ItemClick(object sender, ItemClickEventArgs e)
		{
			// An empty WMS URL in the project information only produces a hint to configure the
			// map first; no map form opens.
			if (Projekt._Instance._Projektinformationen._MapServiceWMS.URL == "")
			{
				_ = garvotorMessageBox.ShowMessage("zuerst \"Projekteinstellungen\" / WMS-Karte konfigurieren!", "Hinweis",
					null);
			}
			else
			{
				var frm = new WMSForm("WMS-Hintergrundkarte: " + Projekt._Instance._Projektinformationen._MapServiceWMS.Land);
				_ = frm.ShowDialog();
			}
		}

		private void butHomogen_ItemClick(object sender, ItemClickEventArgs e)
		{
			var dlg = new FolderBrowserDialog
			{
				Description = "Ordner mit Bodenschichtenpunkten für den Import wählen.",
				ShowNewFolderButton = false
			};
			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			DirectoryInfo d1 = new(dlg.SelectedPath);
			// Only files directly in the chosen folder are read, not files in subfolders. Files
			// for which no horizon can be built return null and are skipped.
			foreach (var item in d1.GetFiles())
			{
				dgmHorizon dgmhor2 = CreateHorizonByObmenoLayer(item.FullName);
				if (dgmhor2 != null)
				{
					dgmModuleInterface._Instance.AddHorizonNode(dgmhor2);
				}
			}

			// The terrain module, the nodes and the buffered project nodes are refreshed once,
			// after all files have been processed.
			dgmModuleInterface._Instance.PerformCompleteRefresh();
			baseModuleInterface._Instance.RefreshCompleteNodes();
			projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
		}

		/// <summary>
		/// Builds a triangulated terrain horizon from one soil-layer point file, or returns null
		/// for an empty file name or for fewer than three points, because a triangle needs three
		/// points.
		/// </summary>
		private dgmHorizon CreateHorizonByObmenoLayer(string filename)
		{
			if (filename != "")
			{
				var isLoadSuccess = SoilLayersImportTool.TryCreateSoilLayerPoints(filename, out var Points, out var pointColor);
				
				if (Points.Count < 3)
				{
					_ = garvotorMessageBox.ShowMessage("Aus der Datei " + Path.GetFileNameWithoutExtension(filename) + " konnten nur '" + Points.Count + "' Punkte gelesen werden. Die Datei wurde nicht geladen.", "Hinweis",
						null);
					return null;
				}
				// The extent of all points is collected first, because the search data is created
				// from the whole extent before any point is added.
				var extent = new GeoExtents();
				foreach (var p in Points)
				{
					extent.ExtendByPoint(p);
				}


				// The horizon takes its name from the file name without extension and its triangle
				// colour from the colour read from the file.
				var dgmhor = new dgmHorizon();
				dgmhor.InternalPropertyData.Name = Path.GetFileNameWithoutExtension(filename);
				dgmhor.InternalPropertyData.TriangleColor = pointColor;
				dgmhor.IF_CreateSearchData(extent);
				foreach (var p in Points)
				{
					dgmhor.IF_AddPointWithCheck(p);
				}
				dgmhor.PerformTriangulation();
				return dgmhor;
			}
			return null;
		}

		private void butObmenoCompaction_ItemClick(object sender, ItemClickEventArgs e)
		{
			var dlg = new OpenFileDialog
			{
				Filter = "Textdatei / Messdaten / iDig *.dat|*.dat"
			};

			var result1 = dlg.ShowDialog();

			// A cancelled dialog leaves FileName empty, so only a chosen file starts the
			// compaction protocol.
			if (dlg.FileName != string.Empty)
			{
				var fileProcessCompleted = ObmenoCompactionTool.TryCreateCompactionProtocolFromFile(dlg.FileName);
			}
		}

		private void barButtonItemOSMKarte_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Opens the OSM map form modally.
			var frm = new OSMForm();
			_ = frm.ShowDialog();
		}

		private void barButtonItem_PointCloudPathChange_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Lets the user choose the point-cloud project path.
			PointCloudStart.SelectProjectPath();
		}

		private void barButtonItem_PointCloudPathDelete_ItemClick_1(object? sender, ItemClickEventArgs? e)
		{
			// Deletes the stored point-cloud project path.
			PointCloudStart.DeleteProjectPath();
		}

		private void barButtonItemMTSPAL_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Opens the survey data import dialog for the obmeno_pal type.
			xctrlVermessungsDatenImport.CallDialog(ImportTypes.obmeno_pal);
		}

		[Obsolete("Neues zu hause finden (V8.12)")]
		private async void barButtonItemDownloadGaeb365Lv_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (!TryPickBrzProject(out var project, out var stadium))
			{
				return;
			}

			// Unlike the LV download above, this handler leaves the downloaded file unchanged and
			// only makes sure the base folder exists.
			if (await _brzApi.DownloadD81LVAsync(stadium))
			{
				Directory.CreateDirectory(ProjectUpload.BaseMainPath);
				garvotorMessageBox.ShowMessage($"Datei LV wurde für das Stadium {stadium.StadiumName} heruntergeladen.", "BRZ");
			}
		}
	}
}
