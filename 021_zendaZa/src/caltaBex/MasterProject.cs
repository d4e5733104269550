/*
 * Holds one open project: its point, line, 3D body, symbol, measure and other data sources, the
 * file paths derived from the project path, and the project tree nodes that expose those sources.
 * DefineSerializationData reads or writes all of these through one SerializationCallback in an
 * order chosen by the stored version. PerformLoadProject and PerformSaveProject drive that through
 * SerializationTool, and a load is followed by tree setup and project-number matching.
 * CreateStandardNodes runs from Init at construction and again after every load, so the fixed tree
 * nodes always point at this instance's sources. The refresh methods either redraw at once when
 * only the 3D view is active, or queue a nested ViewFunctionBase object on the graphic connection
 * and then request a redraw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GeometrieManager;
using prirozo;
using ixderen;
using zendaZa.ixderen.Koerper3DFunctions;
using zendaZa.torvaRel;
using zendaZa;
using zendaZa.garvotor_bauabschnitte;
using zendaZa.Plans3D;
using torvaRel;
using talneRa;
using solsaBex;
using callator;
using solvino;
using ixderen;
using solvino.drareTra;
using torvaRel;
using solvino.solsaBex;
using solvino.lorlaZa;
using solvino.zalroRia;
using solvino.zalroRia.BMMacros;
using lorlaZa;
using mitaZo;
using sytaTec;
using ralvelin;
using caltaBex;
using welteRa;
using caldero;
using fennoNor;
using garvotor_systeminterfaces;
using garvotor_Imagemanagement;
using zalroRia;
using ObreDex;

namespace caltaBex
{
	//*******************************CLASS MasterProject
	public class MasterProject : SerializationInterface
	{
		#region Construction
		/// <summary>
		/// CreateStandardNodes looks up the fixed tree nodes by these names, so changing a value
		/// means nodes already present under the old name are no longer found.
		/// </summary>
		public const string NODE_NAME_HINTERGRUNDEBENEN = "HINTERGRUNDEBENEN";
		public const string NODE_NAME_PUNKTSPEICHER = "PUNKTSPEICHER";
		public const string NODE_NAME_LINIENSPEICHER = "LINIENSPEICHER";
		public const string NODE_NAME_3D_KOERPER = "3D-Körper";
		public const string NODE_NAME_SYMBOLSPEICHER = "SYMBOLSPEICHER";
		public const string NODE_NAME_BEMASSUNGEN = "BEMASSUNGEN";
		public const string NODE_NAME_VOLUMENOBJEKTE = "VOLUMENOBJEKTE";
		public const string NODE_NAME_ANSICHTEN_DETAILS = "ANSICHTEN/DETAILS";
		public const string NODE_NAME_PLANS_3D = "3D-Hintergrundpläne";

		/// <summary>
		/// Field initializers run before this body, so every source object already exists when Init
		/// wires nodes, the point import tool and map events to it.
		/// </summary>
		public MasterProject()
		{
			Init();
		}

		/// <summary>
		/// Stored only in files of version NINETEEN or newer; older files leave the freshly
		/// constructed instance as it is.
		/// </summary>
		public LocalSiteData LocalSiteData { get; } = new LocalSiteData();

		/// <summary>
		/// Starts at construction time, so the first backup can happen no earlier than five minutes
		/// after the project object is created.
		/// </summary>
		private System.DateTime LastBackupTime = DateTime.Now;

		/// <summary>
		/// Zips the project folder into a "%Backup Letzter" subfolder, at most once per five
		/// minutes. It returns false when IF.isDebugMode() is true or the window has not passed.
		/// Otherwise it returns true after the zip call, whatever that call reports.
		/// </summary>
		public bool CreateCompleteBackup()
		{
			//sicherheitsabfrage nicht im debug mode und nur backup im 5-minuten-raster
			if (IF.isDebugMode())
			{
				return false;
			}
			// Example: with the last backup at 10:00, a call at 10:04 gives 4.0 minutes and
			// returns false; a call at 10:05 passes the check.
			TimeSpan timeDiffTotal = DateTime.Now - LastBackupTime;
			if (timeDiffTotal.TotalMinutes < 5.0)
			{
				return false;
			}
			//path vorbereiten:
			string projectPath = Path.GetDirectoryName(CompleteProjectPath);
			string backupLocation = projectPath + @"\%Backup Letzter";
			if (!Directory.Exists(backupLocation))
			{
				DirectoryInfo dirinfo = Directory.CreateDirectory(backupLocation);
			}
			// The name uses year, month and day without zero padding (month 3 gives "3", not
			// "03"). It ends with the culture-dependent short time string with its colons removed,
			// so two backups in the same minute get the same name.
			string completeBackup = backupLocation + @"\Backup " + DateTime.Now.Year.ToString() +  "-"
			                        + DateTime.Now.Month.ToString() +  "-"
			                        + DateTime.Now.Day.ToString()  + @" " 
			                        + DateTime.Now.ToShortTimeString().Replace(":", "") + ".zip";

			bool ok = IF.ZIPBackupFolder(projectPath, completeBackup, false);
			// The timer restarts after every attempt that gets this far, regardless of ok, so the
			// next attempt is again held off for five minutes.
			LastBackupTime = DateTime.Now;
			return true;
		}

		/// <summary>
		/// Scans the direct children of the project root for nodes whose internal object is a
		/// baseModuleOptions. If there is more than one, it removes all but the last and reloads
		/// the tree UI. It returns 1 when something was removed and 0 otherwise.
		/// </summary>
		public int CallPerformProjectCheckAndRepair()
		{
			var errorFixCount = 0;
			var baseModuleNodeList = new List<CommonDataObjectNode>();
			// Only the root's direct children are inspected; a baseModuleOptions node deeper in
			// the tree is neither counted nor removed.
			foreach (CommonDataObjectNode subnode in ProjectNodeData.ProjectRootNode.SubObjectList)
			{
				if (subnode.InternalObject != null)
				{
					switch (subnode.InternalObject)
					{
						case baseModuleOptions baseModuleOpt:
							baseModuleNodeList.Add(subnode);
							break;
					}
				}
			}

			if (baseModuleNodeList.Count > 1)
			{
				// The loop starts at Count - 2, so the last match in list order survives. Example:
				// matches at list positions 0, 1, 2 → positions 1 and 0 are removed, position 2
				// stays, and the message reports 2 modules.
				for (int index = baseModuleNodeList.Count - 2; index >= 0; index--)
				{
					var tempNode = baseModuleNodeList[index];
					var success = ProjectNodeData.ProjectRootNode.SubObjectList.Remove(tempNode);
				}

				// The counter grows by one per repair run, not by the number of nodes removed.
				errorFixCount += 1;
				// The tree UI is reloaded before the message box, so the user already sees the
				// cleaned tree when the message appears.
				projectManagermentUI._Instance.CallReloadProjectNodes();

				var res = MessageBox.Show("Es wurden " + (baseModuleNodeList.Count - 1) +
				    " überflüssige 3D-Repräsentation-Module im Projektbaum gefunden und gelöscht.");
			}

			return errorFixCount;
		}

		/// <summary>
		/// One method serves both load and save: each AddString/AddObject call and each nested
		/// DefineSerializationData call handles one field in the same position in both directions.
		/// The order of calls inside each case therefore is the file layout of that version.
		/// Reordering, inserting or removing a call makes existing files of that version read into
		/// the wrong fields. Any exception is swallowed after a message box, so a partly read
		/// project stays in memory.
		/// </summary>
		public virtual void DefineSerializationData(SerializationCallback cb)
		{
			try
			{
				// TWENTYONE is the newest layout handled below; after this call,
				// cb.SerializationVersion selects which case runs.
				cb.HandleVersion(MP_Version.TWENTYONE);
				switch (cb.SerializationVersion)
				{
					case MP_Version.TWENTYONE:
					case MP_Version.TWENTY:
					case MP_Version.NINETEEN:
					case MP_Version.EIGHTEEN:
					case MP_Version.SEVENTEEN:
						// Versions SEVENTEEN to TWENTYONE share one case. Each newer version
						// prepends its own block before the common part. Example: a NINETEEN file
						// handles LocalSiteData, then the 3D view model if a UI exists, then the
						// macro storage and the rest; the plans storage and prefab transforms are
						// skipped.
						var version = cb.SerializationVersion;
						if (version >= MP_Version.TWENTYONE)
						{
							zendaZa.Plans3D.Plans3DStorage.Default.DefineSerializationData(cb);
						}
						if (version >= MP_Version.TWENTY)
						{
							PreFabCache.SerializeLocalTransforms(cb);
						}
						if (version >= MP_Version.NINETEEN)
						{
							LocalSiteData.DefineSerializationData(cb);
						}
						// Without a UI instance the view-model block is not touched at all;
						// SerializeViewModelOfMainView3D is only entered when
						// projectManagermentUI._Instance is set.
						if (version >= MP_Version.EIGHTEEN && projectManagermentUI._Instance != null)
						{
							SerializeViewModelOfMainView3D(cb);
						}
						// The macro storage is the block that SEVENTEEN adds in front of the
						// SIXTEEN layout; everything from the project path onward matches SIXTEEN
						// exactly.
						BmMacroStorage.Default.DefineSerializationData(cb);
						// The stored project path is written back into the field on load.
						// PerformLoadProject therefore restores the path it opened afterwards.
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						cb.AddObject(UserDefinedViews);
						cb.AddObject(VisibilitySettingSource);
						cb.AddObject(_drawOrderSource);
						garvotor_ComponentTypes._Instance.DefineSerializationData(cb);
						cb.AddString(ref projectBRZ_projectNrStadium);
						InterfaceModulePlanrahmen._Instance.IF_DefineSerializationData(cb);
						GARVOTOR_RKs._Instance.DefineSerializationData(cb);
						InterfaceModuleHANDAUFMASS._Instance.IF_DefineSerializationData(cb);
						cb.AddObject(Koerper3DSource);
						BauabschnittData._Instance.DefineSerializationData(cb);
						VolumeObjectStorage.Default.DefineSerializationData(cb);
						CommonDataVolumeDefinition._Instance.DefineSerializationData(cb);
						CommonDataGraphicViewSource._Instance.DefineSerializationData(cb);
						InterfaceModulePOINTCLOUD.Instance.SerializeModuleOptions(cb);
						break;
					// Every case from here down is a fixed older layout kept so that files of that
					// version still load. SIXTEEN adds the point-cloud module options at the end
					// of the FIFTEEN layout.
					case MP_Version.SIXTEEN:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						cb.AddObject(UserDefinedViews);
						cb.AddObject(VisibilitySettingSource);
						cb.AddObject(_drawOrderSource);
						garvotor_ComponentTypes._Instance.DefineSerializationData(cb);
						cb.AddString(ref projectBRZ_projectNrStadium);
						InterfaceModulePlanrahmen._Instance.IF_DefineSerializationData(cb);
						GARVOTOR_RKs._Instance.DefineSerializationData(cb);
						InterfaceModuleHANDAUFMASS._Instance.IF_DefineSerializationData(cb);
						cb.AddObject(Koerper3DSource);
						BauabschnittData._Instance.DefineSerializationData(cb);
						VolumeObjectStorage.Default.DefineSerializationData(cb);
						CommonDataVolumeDefinition._Instance.DefineSerializationData(cb);
						CommonDataGraphicViewSource._Instance.DefineSerializationData(cb);
						InterfaceModulePOINTCLOUD.Instance.SerializeModuleOptions(cb);
						break;
					// FIFTEEN adds the visibility settings and the draw order after
					// UserDefinedViews, compared with FOURTEEN.
					case MP_Version.FIFTEEN:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						cb.AddObject(UserDefinedViews);
						cb.AddObject(VisibilitySettingSource);
						cb.AddObject(_drawOrderSource);
						garvotor_ComponentTypes._Instance.DefineSerializationData(cb);
						cb.AddString(ref projectBRZ_projectNrStadium);
						InterfaceModulePlanrahmen._Instance.IF_DefineSerializationData(cb);
						GARVOTOR_RKs._Instance.DefineSerializationData(cb);
						InterfaceModuleHANDAUFMASS._Instance.IF_DefineSerializationData(cb);
						cb.AddObject(Koerper3DSource);
						BauabschnittData._Instance.DefineSerializationData(cb);
						VolumeObjectStorage.Default.DefineSerializationData(cb);
						CommonDataVolumeDefinition._Instance.DefineSerializationData(cb);
						CommonDataGraphicViewSource._Instance.DefineSerializationData(cb);
						break;
					// FOURTEEN adds the component types after UserDefinedViews and the graphic
					// view source at the end, compared with THIRTEEN.
					case MP_Version.FOURTEEN:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						cb.AddObject(UserDefinedViews);
						garvotor_ComponentTypes._Instance.DefineSerializationData(cb);
						cb.AddString(ref projectBRZ_projectNrStadium);
						InterfaceModulePlanrahmen._Instance.IF_DefineSerializationData(cb);
						GARVOTOR_RKs._Instance.DefineSerializationData(cb);
						InterfaceModuleHANDAUFMASS._Instance.IF_DefineSerializationData(cb);
						cb.AddObject(Koerper3DSource);
						BauabschnittData._Instance.DefineSerializationData(cb);
						VolumeObjectStorage.Default.DefineSerializationData(cb);
						CommonDataVolumeDefinition._Instance.DefineSerializationData(cb);
						CommonDataGraphicViewSource._Instance.DefineSerializationData(cb);
						break;
					// THIRTEEN adds the volume object storage between BauabschnittData and the
					// volume definition, compared with TWELVE.
					case MP_Version.THIRTEEN:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						cb.AddObject(UserDefinedViews);
						cb.AddString(ref projectBRZ_projectNrStadium);
						InterfaceModulePlanrahmen._Instance.IF_DefineSerializationData(cb);
						GARVOTOR_RKs._Instance.DefineSerializationData(cb);
						InterfaceModuleHANDAUFMASS._Instance.IF_DefineSerializationData(cb);
						cb.AddObject(Koerper3DSource);
						BauabschnittData._Instance.DefineSerializationData(cb);
						VolumeObjectStorage.Default.DefineSerializationData(cb);
						CommonDataVolumeDefinition._Instance.DefineSerializationData(cb);
						break;
					// TWELVE adds the volume definition at the end, compared with ELEVEN.
					case MP_Version.TWELVE:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						cb.AddObject(UserDefinedViews);
						cb.AddString(ref projectBRZ_projectNrStadium);
						InterfaceModulePlanrahmen._Instance.IF_DefineSerializationData(cb);
						GARVOTOR_RKs._Instance.DefineSerializationData(cb);
						InterfaceModuleHANDAUFMASS._Instance.IF_DefineSerializationData(cb);
						cb.AddObject(Koerper3DSource);
						BauabschnittData._Instance.DefineSerializationData(cb);
						CommonDataVolumeDefinition._Instance.DefineSerializationData(cb);
						break;
					// ELEVEN adds BauabschnittData after the 3D body source, compared with TEN.
					case MP_Version.ELEVEN:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						cb.AddObject(UserDefinedViews);
						cb.AddString(ref projectBRZ_projectNrStadium);
						InterfaceModulePlanrahmen._Instance.IF_DefineSerializationData(cb);
						GARVOTOR_RKs._Instance.DefineSerializationData(cb);
						InterfaceModuleHANDAUFMASS._Instance.IF_DefineSerializationData(cb);
						cb.AddObject(Koerper3DSource);
						BauabschnittData._Instance.DefineSerializationData(cb);
						break;
					// TEN adds the 3D body source at the end, compared with NINE.
					case MP_Version.TEN:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						cb.AddObject(UserDefinedViews);
						cb.AddString(ref projectBRZ_projectNrStadium);
						InterfaceModulePlanrahmen._Instance.IF_DefineSerializationData(cb);
						GARVOTOR_RKs._Instance.DefineSerializationData(cb);
						InterfaceModuleHANDAUFMASS._Instance.IF_DefineSerializationData(cb);
						cb.AddObject(Koerper3DSource);
						break;
					// NINE adds the project stadium string after UserDefinedViews, compared with
					// EIGHT.
					case MP_Version.NINE:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						cb.AddObject(UserDefinedViews);
						cb.AddString(ref projectBRZ_projectNrStadium);
						InterfaceModulePlanrahmen._Instance.IF_DefineSerializationData(cb);
						GARVOTOR_RKs._Instance.DefineSerializationData(cb);
						InterfaceModuleHANDAUFMASS._Instance.IF_DefineSerializationData(cb);
						break;
					// EIGHT adds the HANDAUFMASS module data at the end, compared with SEVEN.
					case MP_Version.EIGHT:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						cb.AddObject(UserDefinedViews);
						InterfaceModulePlanrahmen._Instance.IF_DefineSerializationData(cb);
						GARVOTOR_RKs._Instance.DefineSerializationData(cb);
						InterfaceModuleHANDAUFMASS._Instance.IF_DefineSerializationData(cb);
						break;
					// SEVEN adds GARVOTOR_RKs after the Planrahmen module, compared with SIX.
					case MP_Version.SEVEN:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						cb.AddObject(UserDefinedViews);
						InterfaceModulePlanrahmen._Instance.IF_DefineSerializationData(cb);
						GARVOTOR_RKs._Instance.DefineSerializationData(cb);
						break;
					// SIX adds UserDefinedViews after the measure source, compared with FIVE.
					case MP_Version.SIX:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						cb.AddObject(UserDefinedViews);
						InterfaceModulePlanrahmen._Instance.IF_DefineSerializationData(cb);
						break;
					// FIVE adds the Planrahmen module data at the end, compared with FOUR.
					case MP_Version.FIVE:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						InterfaceModulePlanrahmen._Instance.IF_DefineSerializationData(cb);
						break;
					// FOUR and TWO share the same field order.
					case MP_Version.FOUR:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						break;
					// The THREE layout has no line source between the point source and the symbol
					// source.
					case MP_Version.THREE:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						break;
					case MP_Version.TWO:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						cb.AddObject(MeasureSource);
						break;
					// Any version not listed above, including older ones, uses this layout, which
					// has no measure source.
					default:
						cb.AddString(ref completeProjectPath);
						cb.AddObject(PointSource);
						cb.AddObject(LineSource);
						cb.AddObject(SymbolSource);
						cb.AddObject(GaebConnection);
						cb.AddObject(StyleConnection);
						cb.AddObject(ProjectNodeData);
						cb.AddObject(ModuleConnection);
						break;
				}
			}
			catch
			{
				// The message is shown for both directions, because the callback does not tell
				// this method whether it is loading or saving.
				var res = garvotorMessageBox.ShowMessage("Projekt kann nicht vollständig geladen/gespeichert werden. Es liegt wahrscheinlich eine andere Programmversion vor.", "Fehler");
			}
		}

		/// <summary>
		/// Only this method needs the WPF assemblies of the main 3D view, so the rest of the project
		/// is read and written where WPF is not installed (Mono). Without a UI there is no 3D view
		/// and its settings are skipped.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static void SerializeViewModelOfMainView3D(SerializationCallback cb)
		{
			projectManagermentUI._Instance.GetMainView3D().SerializeViewModel(cb);
		}
		#endregion
		//*********************Values
		#region Values
		//***LOCAL VALUES
		private string completeProjectPath = String.Empty;
		/// <summary>
		/// projectPath, projectFileName and projectFileNameWithoutExtension are derived from
		/// completeProjectPath by SetAllFileData; only completeProjectPath is serialized.
		/// </summary>
		private string projectPath = String.Empty;
		private string projectFileName = String.Empty;
		private string projectFileNameWithoutExtension = String.Empty;
		/// <summary>
		/// Serialized from version NINE on and kept in step with callator.clsBRZ by
		/// PerformAbgleichBRZ.
		/// </summary>
		private string projectBRZ_projectNrStadium = String.Empty;
		
		/// <summary>
		/// Serialized from version SIX on; PerformZoomAllWithUsersettings reads its zoom mode and
		/// view definitions.
		/// </summary>
		public torvaRel.CommonDataViewManager.ViewData UserDefinedViews = new torvaRel.CommonDataViewManager.ViewData();
		//***Datenelemente des Projekts
		private CommonDataPointSource pointSource = new CommonDataPointSource();
		private CommonDataLineSource lineSource = new CommonDataLineSource();
		private zendaZa.torvaRel.CommonData3DKoerperSource koerper3DSource = new zendaZa.torvaRel.CommonData3DKoerperSource();
		private CommonDataSymbolSource symbolSource = new CommonDataSymbolSource();
		/// <summary>
		/// Not serialized; Init registers its events once per project instance.
		/// </summary>
		CommonDataExternalMapConnection mapConnection = new CommonDataExternalMapConnection();
		private CommonDataMeasureSource measureSource = new CommonDataMeasureSource();
		private CommonDataVisibilitySettingSource _visibilitySettingSource = new CommonDataVisibilitySettingSource();
		private CommonDataDrawOrderSource _drawOrderSource = new CommonDataDrawOrderSource();
		/// <summary>
		/// Root of the project tree; the fixed nodes created in CreateStandardNodes hang below its
		/// ProjectRootNode.
		/// </summary>
		private MasterProjectNodeData projectNodeData = new MasterProjectNodeData();
		SerializationConnectionLV gaebConnection = new SerializationConnectionLV();
		SerializationConnectionSTYLES styleConnection = new SerializationConnectionSTYLES();
		WelvaNix.Projekt.AktivesProjekt moduleConnection = new WelvaNix.Projekt.AktivesProjekt();

		#endregion
		//*******************Public Functions
		#region Public Functions
		public bool IsPointInProjectExtents(InterfacePointBase point, out string mssg)
		{
			mssg = "";

			// The extents come from the current master project held by
			// projectManagermentInterface, not necessarily from this instance.
			if (!projectManagermentInterface._Instance.CurrentMasterProject.TryGetExtends(out var projectExt))
			{
				return true;
			}
			var distanceToCenter = projectExt.CenterPoint.Distance2DTo(point);
			// Example: centre at X 1000, Y 2000 and point at X 7000, Y 2000 → distance 6000 > 5000
			// → false. The message shows only the X values and the distance, each with 3 decimals.
			if (distanceToCenter > 5000)
			{
				mssg = "Es wird ein Punkt außerhalb des Projektgebietes eingegeben.\n" +
				       "Projektzentrum: " + garvotorFormat.format(projectExt.CenterPoint.X, 3) + Environment.NewLine +
				       "Eingegebener Punkt: " + garvotorFormat.format(point.X, 3) + Environment.NewLine +
				       "Distanz: " + garvotorFormat.format(distanceToCenter, 3);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Always hands out a new GeoExtents, even when the result is false, so callers can read
		/// projectExt without a null check.
		/// </summary>
		public bool TryGetExtends(out GeoExtents projectExt)
		{
			projectExt = new GeoExtents();
			var returnValue = GetCompleteGeoExtents(projectExt);
			return returnValue;
		}
		/// <summary>
		/// Adds to the caller's ext the drawn graphics, then the points, then the CAD layers. It
		/// returns whether the combined extents are valid. Since ext is only widened, extents
		/// passed in already filled stay part of the result.
		/// </summary>
		public bool GetCompleteGeoExtents(GeoExtents ext)
		{
			bool returnValue = false;
			CalculateGrafixExtents(ext);
			PointSource.GetCompleteGeoExtents(ext);
			projectCadLayerTool._Instance.GetCompleteGeoExtents(ext);
			if (ext.IsValid())
			{
				returnValue = true;
			}
			return returnValue;
		}
		public bool PerformSaveProject()
		{
			bool returnValue = false;
			// Without a project path nothing is saved. Once a path is set, the result of writing
			// the file is returned.
			if (completeProjectPath.Length > 0)
			{
				SerializationTool serTool = new SerializationTool();
				bool successSave = serTool.WriteToFile(this, completeProjectPath);
				returnValue = successSave;
			}

			return returnValue;
		}
		/// <summary>
		/// Returns false when no path is set or the file does not exist; otherwise it returns the
		/// read result, even if the module data loading that follows fails.
		/// </summary>
		public bool PerformLoadProject()
		{
			bool returnValue = false;
			if (completeProjectPath.Length > 0)
			{
				// Saved so that the path stored inside the file, which the read overwrites, is
				// replaced again by the path actually opened.
				var oldpath = completeProjectPath;
				if (File.Exists(completeProjectPath))
				{
					// The tree is emptied first so the nodes read from the file do not pile up on
					// top of the current ones.
					ProjectNodeData.Clear();

					SerializationTool serTool = new SerializationTool();
					bool successLoad = serTool.ReadFromFile(this, completeProjectPath);
					string errorMessage = "";
					bool hasModules = solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_LoadData(out errorMessage);
					// Assigned to the field, not to the property, so SetAllFileData does not run
					// and the derived path fields and ProjectPathChanged are not updated here.
					completeProjectPath = oldpath;
					PointImportTool._Instance.SetPointStylesToPoints();
					// Runs after the read so the fixed nodes from the file are reused and their
					// internal objects are pointed at the newly read sources.
					CreateStandardNodes();
					PerformAbgleichBRZ();
					returnValue = successLoad;
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Copies the project number from the project information into callator.clsBRZ. If the
		/// number is non-empty, it checks the catalog, settles the stadium and reloads the list of
		/// specifications, showing German messages on failure. With an empty number nothing else
		/// happens.
		/// </summary>
		public void PerformAbgleichBRZ()
		{
			callator.clsBRZ._Instance.projectNrMain = WelvaNix.Projekt._Instance._Projektinformationen._ProjectBRZNr;
			if (callator.clsBRZ._Instance.projectNrMain.Length > 0)
			{
				if (callator.clsBRZ._Instance.isBRZ_projExisting() == false)
				{
					garvotorMessageBox.ShowMessage("Die BRZ-Projektnummer "+ callator.clsBRZ._Instance.projectNrMain+" wurde im Katalog nicht gefunden. Es werden keine Leistungen abgeglichen.", "Achtung!");
					return;
				}
				// The stored stadium is passed by ref, so the check may change this project's
				// value before it is copied into clsBRZ.
				callator.clsBRZ._Instance.testAndRefrehsProjStadium(ref projectBRZ_projectNrStadium, callator.clsBRZ._Instance.projectNrMain);
				callator.clsBRZ._Instance.projectNrStadium = projectBRZ_projectNrStadium;
				// When no stadium is known yet, clsBRZ chooses one and the choice is copied back
				// so it is saved with the project.
				if (callator.clsBRZ._Instance.projectNrStadium == "")
				{
					var success = callator.clsBRZ._Instance.setStadium();
					projectBRZ_projectNrStadium = callator.clsBRZ._Instance.projectNrStadium;
				}
				// The false argument and the message choice depend on what clsBRZ returns: a
				// non-empty errmssg is shown as is, an empty one leads to the generic "no services
				// available" message.
				if (callator.clsBRZ._Instance.refreshListOfSpecifications(callator.clsBRZ._Instance.projectNrMain, false, out string errmssg) == false)
				{
					if (errmssg.Length > 0)
					{
						var res1 = garvotorMessageBox.ShowMessage(errmssg, "Fehler");
					}
					else
					{
						var res2 = garvotorMessageBox.ShowMessage("Es sind keine Leistungen verfügbar für diese Projektnummer. Es können daher keine Vorberechnungen getätigt werden, z.b. automatisches ergänzen der Leistungsverzeichnispositionen", "Fehler");
					}
				}
			}
		}
		/// <summary>
		/// Prepares a fresh project: points and LV data are loaded from their external files with
		/// false, a new StyleManagement instance is installed, the project number is matched, and
		/// every module refreshes after the load.
		/// </summary>
		public void PerformCreateNewProject()
		{
			PointSource.LoadFromExternalFile(false);
			GaebConnection.LoadFromExternalFile(false);
			ObreDex.StyleManagement.SetInstance(new ObreDex.StyleManagement());
			PerformAbgleichBRZ();
			foreach (var module in projectManagermentInterface._Instance.ModuleList)
			{
				module.PerformRefreshAfterLoading();
			}
		}

		#endregion
		//***********************Private Functions
		#region private functions
		public void Init()
		{
			torvaRel.CommonDataSymbolCatalogSelectionTool._Instance.PerformStandardRegistration();
			CreateStandardNodes();
			PointImportTool._Instance.PointSource = this.PointSource;

			MapConnection.registerEvents();
		}
		/// <summary>
		/// Uses get-or-create lookups, so repeated calls reuse existing nodes and only refresh
		/// their data objects, icons, priorities and flags. Apart from the plans node and the
		/// evaluation node's placeholder, every call again points each fixed node at this
		/// instance's current source object.
		/// </summary>
		public void CreateStandardNodes()
		{
			ProjectNodeData.ProjectRootNode.IconName = IconNames._world;
			// Runs before the fixed nodes are fetched, so it affects only the nodes the root holds
			// at that moment.
			ProjectNodeData.ProjectRootNode.CheckAllSubNodes();

			// Both calls return values that are not used here; they ensure the standard line group
			// and the standard 3D body group exist before the tree data is refreshed at the end.
			var hintergrundEbenenLineDefinitionGroup = LineSource.GetOrCreateLineGroupByName(NODE_NAME_HINTERGRUNDEBENEN);
			var koerper3DDefinitionGroup = Koerper3DSource.GetStandard3DKoerperGroup();

			var nodeMaster3DAuswertung = ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(GARVOTOR_pickPointModule.commonPickPointGroup.NodeGroupName);
			nodeMaster3DAuswertung.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.Internal;
			// Drawing priorities: points 100, view/detail nodes 140, symbols 11, measures 10, and
			// -1 for the evaluation, line and 3D body nodes.
			nodeMaster3DAuswertung.SetDrawingPriority(-1);
			nodeMaster3DAuswertung.IsRemovable = false;
			var iconName = IconNames._icon_ruler_pen.ToString();
			if (nodeMaster3DAuswertung.InternalObject == null)
			{
				nodeMaster3DAuswertung.InternalObject = new garvotor_interface_node_displayinfo_dummy("Auswertungspunkte", "", iconName);
			}

			((garvotor_interface_node_displayinfo_dummy)nodeMaster3DAuswertung.InternalObject).IconName = iconName;
			// The icon is set on the display object first and then read back through GetIconName,
			// so the node shows the icon just assigned.
			nodeMaster3DAuswertung.IconName = nodeMaster3DAuswertung.GetIconName();
			((garvotor_interface_node_displayinfo_dummy) nodeMaster3DAuswertung.InternalObject).NodeSortString = "Auswertungspunkte";



			var nodePointSource = ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(NODE_NAME_PUNKTSPEICHER);
			nodePointSource.InternalObject = PointSource;
			nodePointSource.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;
			nodePointSource.IconName = nodePointSource.GetIconName();
			nodePointSource.SetDrawingPriority(100);
			nodePointSource.IsRemovable = false;
			var nodeLineSource = ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(NODE_NAME_LINIENSPEICHER);
			nodeLineSource.InternalObject = LineSource;
			nodeLineSource.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;
			nodeLineSource.IconName = nodeLineSource.GetIconName();
			nodeLineSource.SetDrawingPriority(-1);
			nodeLineSource.IsRemovable = false;

			var node3DKoerper = ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(NODE_NAME_3D_KOERPER);
			node3DKoerper.InternalObject = Koerper3DSource;
			node3DKoerper.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;
			node3DKoerper.IconName = node3DKoerper.GetIconName();
			node3DKoerper.SetDrawingPriority(-1);
			node3DKoerper.IsRemovable = false;

			var nodeSymbolSource = ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(NODE_NAME_SYMBOLSPEICHER);
			nodeSymbolSource.InternalObject = SymbolSource;
			nodeSymbolSource.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;
			nodeSymbolSource.IconName = nodeSymbolSource.GetIconName();
			nodeSymbolSource.SetDrawingPriority(11);
			nodeSymbolSource.IsRemovable = false;
			var nodeMasureSource = ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(NODE_NAME_BEMASSUNGEN);
			nodeMasureSource.InternalObject = MeasureSource;
			nodeMasureSource.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;
			nodeMasureSource.IconName = nodeMasureSource.GetIconName();
			nodeMasureSource.SetDrawingPriority(10);
			nodeMasureSource.IsRemovable = false;
			// Moves the measure node next to the symbol node in the root's list.
			ProjectNodeData.ProjectRootNode.InsertNode(nodeMasureSource, nodeSymbolSource);

			
			// Only looked up, not created: the volume node is adjusted only if it already exists
			// in the tree.
			var nodevolume = ProjectNodeData.ProjectRootNode.GetNodeByTypeName(NODE_NAME_VOLUMENOBJEKTE);
			if (nodevolume != null)
			{
				iconName = IconNames._icon_verticalVolume.ToString();
				if (nodevolume.InternalObject == null)
				{
					// The sort string "25000" set below controls where this node sorts among its
					// siblings.
					nodevolume.InternalObject = new VolumeDisplayDummy(DrawOrderGroupTypes.Volumenkoerper.GetDescription(), "", iconName);
				}
				((solsaBex.garvotor_interface_node_displayinfo_dummy)nodevolume.InternalObject).IconName = iconName;
				nodevolume.IconName = nodevolume.GetIconName();
				((solsaBex.garvotor_interface_node_displayinfo_dummy)nodevolume.InternalObject).NodeSortString = "25000";
			}

			var nodegraphicviews = ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(NODE_NAME_ANSICHTEN_DETAILS);
			nodegraphicviews.InternalObject = CommonDataGraphicViewSource._Instance;
			nodegraphicviews.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;
			nodegraphicviews.IconName = nodegraphicviews.GetIconName();
			nodegraphicviews.SetDrawingPriority(140);
			nodegraphicviews.IsRemovable = false;


			var nodePlans3D = ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName(NODE_NAME_PLANS_3D);
			// A new Plans3DNode is built only when the node does not already hold one, so the
			// existing node object survives repeated calls.
			if (nodePlans3D.InternalObject is Plans3DNode == false)
			{
				nodePlans3D.NodeDataType = CommonDataNodeBase.NodeDataTypeDef.UserHandled;
				nodePlans3D.IsRemovable = false;
				var plans3DNode = new Plans3DNode(nodePlans3D, Plans3DStorage.Default);
				nodePlans3D.InternalObject = plans3DNode;
			}

			// A NullReferenceException from either refresh is caught and ignored, so the tree
			// setup completes even while parts of the graphics or tool state are not ready yet.
			try
			{
				torvaRel.CommonDataLineTool.RefreshNodeData();
				zendaZa.torvaRel.CommonData3DKoerperTool.RefreshNodeData();
			}
			catch (NullReferenceException nullex)
			{
				var x = nullex.Message;
			}
		}
		/// <summary>
		/// Adds the volume to the shared storage first, clears its original layer definition, and
		/// only then calculates its volume.
		/// </summary>
		public void addVolume(VolumeObject3D newVol)
		{
			zendaZa.VolumeObjectStorage.Default.AddVolumeObject(newVol, true);
			newVol.OriginalLayerDefinition = null;
			newVol.CalculateAndSetVolume(true);
		}
		#endregion
		//*************************Properties
		#region Properties
		public string CompleteProjectPath
		{
			get => completeProjectPath;
			// Assigning the path recomputes the derived file fields and raises ProjectPathChanged.
			set
			{
				completeProjectPath = value;
				SetAllFileData();
			}
		}
		public string ProjectPath => projectPath;
		public event Action ProjectPathChanged;
		public string ProjectFileName { get => projectFileName; set => projectFileName = value; }
		public string ProjectFileNameWithoutExtension
		{
			get => projectFileNameWithoutExtension;
			set => projectFileNameWithoutExtension = value;
		}
		public string ProjectBRZ_projectNrStadium { get => projectBRZ_projectNrStadium; set => projectBRZ_projectNrStadium = value; }

		void SetAllFileData()
		{
			// A path of length 0 or 1 leaves the derived fields and the event untouched. Example:
			// "C:\Proj\a.prj" → file name "a.prj", directory "C:\Proj", name without extension
			// "a".
			if (completeProjectPath.Length > 1)
			{
				projectFileName = Path.GetFileName(completeProjectPath);
				projectPath = Path.GetDirectoryName(completeProjectPath);
				ProjectFileNameWithoutExtension = Path.GetFileNameWithoutExtension(completeProjectPath);
                OnProjectPathChanged();
			}
		}

        void OnProjectPathChanged()
        {
	        // The delegate is copied into a local so the null check and the call use the same
	        // value, even if a handler is removed in between.
	        var handler = ProjectPathChanged;
	        if (handler == null)
	        {
		        return;
	        }

            handler();
        }

        /// <summary>
        /// Zooms to the whole graphic or to the stored zoom-all view, depending on the user
        /// setting.
        /// </summary>
        public void PerformZoomAllWithUsersettings()
		{
			if(projectManagermentInterface.MainApplicationStartupPhaseActive)
				return;

			if (UserDefinedViews.ModeZoomAll == CommonDataViewManager.ModeZoomAllDef.zoomCompleteGraphic)
			{
				baseModuleInterface._Instance.graphicConnection.ZoomAll();
			}
			else
			{
				// With no stored view definitions the mode is switched back to full-graphic zoom,
				// so later calls take the first branch directly.
				if (UserDefinedViews.ViewDefinitionList.Count == 0)
				{
					UserDefinedViews.ModeZoomAll = CommonDataViewManager.ModeZoomAllDef.zoomCompleteGraphic;
					baseModuleInterface._Instance.graphicConnection.ZoomAll();
					return;
				}
				// The cast requires the zoom-all definition to be a horizontal 2D view; its two
				// opposite corners form the extents to zoom to.
				var viewdef = (CommonDataViewManager.ViewDataDefinitionHorizontal2D)UserDefinedViews.ViewDefinitionZoomAll;

				GeoExtents ext = new GeoExtents();
				var success1 = ext.ExtendByPoint(viewdef.CornerLeftBottom);
				var success2 = ext.ExtendByPoint(viewdef.CornerRightTop);
				baseModuleInterface._Instance.graphicConnection.ZoomToExtents(ext);
			}
		}

		public CommonDataPointSource PointSource => pointSource;
		public CommonDataLineSource LineSource => lineSource;
		public zendaZa.torvaRel.CommonData3DKoerperSource Koerper3DSource => koerper3DSource;
		public CommonDataSymbolSource SymbolSource { get => symbolSource; set => symbolSource = value; }
		public CommonDataMeasureSource MeasureSource { get => measureSource; set => measureSource = value; }

		public CommonDataVisibilitySettingSource VisibilitySettingSource
		{
			get => _visibilitySettingSource;
			set => _visibilitySettingSource = value;
		}

		public CommonDataDrawOrderSource DrawOrderSource
		{
			get => _drawOrderSource;
			set => _drawOrderSource = value;
		}
		public MasterProjectNodeData ProjectNodeData => projectNodeData;
		public SerializationConnectionLV GaebConnection => gaebConnection;
		public SerializationConnectionSTYLES StyleConnection => styleConnection;
		public WelvaNix.Projekt.AktivesProjekt ModuleConnection { get => moduleConnection;
			set => moduleConnection = value; }

		public graphicDataSource graphicConnection => projectManagermentInterface._Instance.GraphicConnection;

		public zendaZa.torvaRel.CommonDataExternalMapConnection MapConnection { get => mapConnection; set => mapConnection = value; }

		//****************PERFORM FUNCTIONS:
		public void ForceRefreshCompleteGraficWithCalculation()
		{
			if(projectManagermentInterface.MainApplicationStartupPhaseActive)
				return;

			// The force flag is static on graphicDataSource, so it is seen by any code that reads
			// it between these two assignments.
			graphicDataSource.ForceCompleteRefresh = true;
			CallRefreshCompleteGrafic();
			graphicDataSource.ForceCompleteRefresh = false;
		}
		public void CallRedrawByObject(object drawobj)
		{
			if(projectManagermentInterface.MainApplicationStartupPhaseActive)
				return;

			// The first matching case wins, so an object implementing several of these interfaces
			// is handled by the earliest one listed. Objects matching none of the interfaces cause
			// a complete refresh.
			switch (drawobj)
			{
				case garvotor_interface_bufferedDrawable idraw:
					idraw.GetDrawDataBuffer().Redraw();
					CallRedraw();
					break;
				case IBufferedDrawableEmbedded idrawEmb:
					// An embedded drawable without a buffer cannot be redrawn on its own, so it
					// falls back to a complete refresh.
					if (idrawEmb.GetDrawDataBuffer() == null)
						CallRefreshCompleteGrafic();
					else
					{
						idrawEmb.GetDrawDataBuffer().Redraw();
						CallRedraw();
					}

					break;
				// The local regeneration is queued to run before the next redraw, which RedrawAll
				// then triggers.
				case IRegenerateLocalGraphic regen:
					RegisterLocalGraphicRefresh(regen);
					graphicConnection.RedrawAll();
					break;
				default:
					CallRefreshCompleteGrafic();
					break;
			}
		}

		/// <summary>
		/// Queued on the graphic connection by CallRefreshModuleGrafic; when run it rebuilds the
		/// module graphics of the given project.
		/// </summary>
		public class ViewFunctionRefreshModuleGrafic : ViewFunctionBase
		{
			MasterProject _project;
			public ViewFunctionRefreshModuleGrafic(MasterProject project) { _project = project; }
			public override bool ViewFunction()
			{
				_project.InternalCallRefreshModuleGrafic();
				return true;
			}
		}

		/// <summary>
		/// Project is a public field and must be set before the function is queued, as
		/// CallRefreshCompleteGrafic does; a new draw order is requested after the rebuild.
		/// </summary>
		public class ViewFunctionRefreshCompleteGrafic : ViewFunctionBase
		{
			public MasterProject Project;
			public ViewFunctionRefreshCompleteGrafic() { }
			public override bool ViewFunction()
			{
				Project.InternalRefreshCompleteGrafic();
				Project.graphicConnection.RequestDrawOrderUpdate();
				return true;
			}
		}

		/// <summary>
		/// DrawObject must be set before queuing; RegisterLocalGraphicRefresh does this.
		/// </summary>
		public class ViewFunctionRefreshLocalGrafic : ViewFunctionBase
		{
			public IRegenerateLocalGraphic DrawObject;
			public ViewFunctionRefreshLocalGrafic() { }
			public override bool ViewFunction()
			{
				DrawObject.RegenerateLocalGraphic();
				return true;
			}
		}

		/// <summary>
		/// Queued by CallRefreshBufferedNodes; it refreshes the buffered tree graphics and then
		/// requests a new draw order.
		/// </summary>
		public class ViewFunctionRefreshBufferedNodes : ViewFunctionBase
		{
			private MasterProject _project;
			public ViewFunctionRefreshBufferedNodes(MasterProject project) { _project = project; }
			public override bool ViewFunction()
			{
				_project.InternalCallRefreshBufferedNodes();
				_project.graphicConnection.RequestDrawOrderUpdate();
				return true;
			}
		}

		/// <summary>
		/// Unlike the Call methods, this does not check the startup phase and does not request a
		/// redraw itself.
		/// </summary>
		public void RegisterLocalGraphicRefresh(IRegenerateLocalGraphic regen)
		{
			ViewFunctionRefreshLocalGrafic vfcomp = new ViewFunctionRefreshLocalGrafic();
			vfcomp.DrawObject = regen;
			graphicConnection.PushViewFunctionBefore(vfcomp);
		}

		public void CallRedraw()
		{
			if(projectManagermentInterface.MainApplicationStartupPhaseActive)
				return;

			graphicConnection.RedrawAll();
			// A full garbage collection follows every redraw through this method.
			MemoryTool.PerformGarbageCollectionComplete();
		}
		/// <summary>
		/// Refuses 2D editing with a German message when only the 3D view is active, and allows it
		/// in every other view mode.
		/// </summary>
		public bool AllowEditOnly2D()
		{
			if (graphicDataSource.GetCurrentActiveView() == graphicDataSource.CurrentActiveViewDefinition.Only3D)
			{
				var res = garvotorMessageBox.ShowMessage("Eingaben/Bearbeitungsvorgänge sind in der 3D-Ansicht nicht möglich. Bitte verwenden Sie die 2D-Ansicht.", "Achtung!");
				return false;
			}
			return true;
		}
		public void CallRefreshModuleGrafic()
		{
			if(projectManagermentInterface.MainApplicationStartupPhaseActive)
				return;

			// In the 3D-only view the rebuild runs at once instead of being queued before the next
			// redraw.
			if (graphicDataSource.GetCurrentActiveView() == graphicDataSource.CurrentActiveViewDefinition.Only3D)
			{
				InternalCallRefreshModuleGrafic();
				graphicConnection.RedrawAll();
				return;
			}

			ViewFunctionRefreshModuleGrafic vfcomp = new ViewFunctionRefreshModuleGrafic(this);
			graphicConnection.PushViewFunctionBefore(vfcomp);
			graphicConnection.RedrawAll();
		}
		/// <summary>
		/// Each module's own display list is cleared, and only modules visible through their tree
		/// node are drawn again. A failing module is skipped silently, so the others are still
		/// refreshed.
		/// </summary>
		public void InternalCallRefreshModuleGrafic()
		{
			foreach (var modul in projectManagermentInterface._Instance.ModuleList)
			{
				try
				{
					modul.graphicConnection.GL.Clear();
					if (modul.IsVisibleByNode)
					{
						modul.PerformRefreshLocalGraphic();
					}
				}
				catch
				{
				}
			}

			// Runs once after all modules are rebuilt, so selection points are collected over the
			// new graphics.
			graphicConnection.EnableCollectPointsForSelection();
		}
		public void CallRefreshCompleteGrafic()
		{
			if(projectManagermentInterface.MainApplicationStartupPhaseActive)
				return;

			if (graphicDataSource.GetCurrentActiveView() == graphicDataSource.CurrentActiveViewDefinition.Only3D)
			{
				InternalRefreshCompleteGrafic();
				graphicConnection.RedrawAll();
				return;
			}

			ViewFunctionRefreshCompleteGrafic vfcomp = new ViewFunctionRefreshCompleteGrafic();
			vfcomp.Project = this;
			graphicConnection.PushViewFunctionBefore(vfcomp);
			graphicConnection.RedrawAll();
		}

		/// <summary>
		/// True only when all four values equal the default extents exactly, which
		/// CalculateGrafixExtents takes to mean there is no real drawn content.
		/// </summary>
		internal static bool IsControlExtent(graphicDataSourceModule.Extents2D extents2D)
		{
			graphicDataSource.GetDefaultExtents(out var minX, out var minY, out var maxX, out var maxY);
			if (extents2D.ExtentsMinX == minX && extents2D.ExtentsMinY == minY
			                                && extents2D.ExtentsMaxX == maxX && extents2D.ExtentsMaxY == maxY)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Adds the drawn 2D graphic bounds to ext only when they are valid and not the default
		/// extents, so an empty drawing does not widen the project extents.
		/// </summary>
		void CalculateGrafixExtents(GeoExtents ext)
		{
			graphicConnection.CalculateCompleteExtents2D();
			if (graphicConnection.CompleteGraphicExtents2D.IsValid())
			{
				if (IsControlExtent(graphicConnection.CompleteGraphicExtents2D) == false)
				{
					var success1 = ext.ExtendByPoint(new GeoPoint(graphicConnection.CompleteGraphicExtents2D.ExtentsMinX, graphicConnection.CompleteGraphicExtents2D.ExtentsMinY));
					var success2 = ext.ExtendByPoint(new GeoPoint(graphicConnection.CompleteGraphicExtents2D.ExtentsMaxX, graphicConnection.CompleteGraphicExtents2D.ExtentsMaxY));
				}
			}
		}

		void InternalRefreshCompleteGrafic()
		{
			// Graphic updates are locked for the whole rebuild and unlocked at the end.
			graphicConnection.LockGraphicUpdate();
			var contextConnection = baseModuleInterface._Instance.graphicConnection;
			
			contextConnection.GL.Clear();
			localDisplayList tempDisplayList = contextConnection.CreateTemporaryDisplayList();
			// The shared base graphic is cleared and the buffered tree graphics are drawn into it
			// before the modules, symbols and volumes add their parts.
			ProjectNodeData.ProjectRootNode.RefreshBufferedGraphic(contextConnection, true, false);
			foreach (var modul in projectManagermentInterface._Instance.ModuleList)
			{
				try
				{
					modul.graphicConnection.GL.Clear();
					if (modul.IsVisibleByNode)
					{
						// Visible modules redraw their buffered objects and then their local
						// graphics; hidden ones are left with a cleared display list.
						modul.GC.SetBufferedObjectsDrawingPriorityChanged();
						modul.GC.RedrawAllBufferedObjectsByProjectManagement();
						modul.PerformRefreshLocalGraphic();
					}
				}
				catch
				{
				}
			}

			// Symbols and the volume definition are drawn after all modules, into the base
			// module's display list.
			var success = SymbolSource.drawObject(contextConnection.GL);

			CommonDataVolumeDefinition._Instance.draw(contextConnection.GL);
			
			// Extents are recalculated only after everything is drawn, so they cover the new
			// graphics.
			graphicConnection.CalculateCompleteExtents2D();
			
			graphicConnection.EnableCollectPointsForSelection();
			MemoryTool.PerformGarbageCollectionComplete();
			graphicConnection.UnlockGraphicUpdate();
		}
		public void CallRefreshBufferedNodes()
		{
			if(projectManagermentInterface.MainApplicationStartupPhaseActive)
				return;

			// Always queued, without the immediate path that the other Call methods take for the
			// 3D-only view.
			ViewFunctionRefreshBufferedNodes vfcomp = new ViewFunctionRefreshBufferedNodes(this);
			graphicConnection.PushViewFunctionBefore(vfcomp);
			graphicConnection.RedrawAll();
		}
		void InternalCallRefreshBufferedNodes()
		{
			var contextConnection = baseModuleInterface._Instance.graphicConnection;
			localDisplayList tempDisplayList = contextConnection.CreateTemporaryDisplayList();
			ProjectNodeData.ProjectRootNode.RefreshBufferedGraphic(contextConnection, true, false);

			graphicConnection.EnableCollectPointsForSelection();
			MemoryTool.PerformGarbageCollectionComplete();
		}
		/// <summary>
		/// Reloads the external nodes of the tree data and then the tree display, in that order, so
		/// the UI shows the reloaded nodes.
		/// </summary>
		public void CallRefreshCompleteNodes()
		{
			if(projectManagermentInterface.MainApplicationStartupPhaseActive)
				return;

			projectNodeData.ReloadExternalNodes();
			projectManagermentUI._Instance.CallReloadProjectNodes();
		}

		/// <summary>
		/// Builds one CPIXML root named after the project file and lets each selected module write
		/// into it. The wait cursor is shown while the modules run, and the tool is post-processed
		/// at the end. Errors collected during the export are reset before it and handled after it.
		/// </summary>
		public void PerformModulesExportCPIXML(CpixmlExportTool tool, IEnumerable<(ModuleBase, bool, ModuleResponsibility)> moduleOptions, ICPIXMLExportOptions options)
		{
			projectManagermentInterface._Instance.resetErrors();

			var root = tool.NewRoot(ProjectFileNameWithoutExtension);
			root.Name = ProjectFileNameWithoutExtension;
			string teBezeichnung = "Teilentwurf";
			// Both root properties carry the option's prefix; the first is the project file name
			// without extension, the second the fixed value "Teilentwurf".
			root.AddProperty(new CpixmlExportTool.PropertyStringCpixml("AV_Aufstellungsnummer_BIM", ProjectFileNameWithoutExtension, options.PropertyPrefix), false);
			root.AddProperty(new CpixmlExportTool.PropertyStringCpixml("AV_Teilentwurfbezeichnung", teBezeichnung, options.PropertyPrefix), false);
			Application.UseWaitCursor = true;
			// DoEvents lets the wait cursor appear before the possibly long module loop starts.
			Application.DoEvents();
			
			foreach (var item in moduleOptions)
			{
				// Each tuple passes its module, the flag and the responsibility in that order,
				// together with the shared root.
				item.Item1.WriteToCPIXML(tool, item.Item2, options, item.Item3, root);
			}

			Application.UseWaitCursor = false;
			options.PostProcess(tool);
			projectManagermentInterface._Instance.handleGARVOTORErrors();
		}

		#endregion
	}
}
