/*
 * Connects the project's graphic data (points, lines, CAD and bitmap layers, measures, symbols,
 * volume bodies and macros) to the host as one module, and keeps a static reference to the most
 * recently constructed instance for its static members. After a project loads,
 * PerformRefreshAfterLoading must run first: it creates the "CAD-Daten" options node, moves volume
 * objects and persistent containers from the "3D-Daten" node into VolumeObjectStorage, and loads
 * visible bitmap layers through LoadBitmapsTask. The export entry points then read that storage
 * and the project sources to fill CPIXML, 3D-PDF, XChange and DXF output. Interactive helpers
 * preview point ranges and measure distances or angles through a graphic interactive context.
 */
using GeometrieManager;
using ObreDex;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using valtenia;
using valtenia.VectorGeometry;
using CalleVia;
using ixderen.Koerper3DFunctions;
using ixderen.LineDataFunctions;
using zendaZa;
using zendaZa.ixderen.Koerper3DFunctions;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using zendaZa.torvaRel;
using zendaZa.zalroliaPublish;
using torvaRel;
using prirozo;
using callator;
using solsaBex;
using telnoVex;
using talbeNia;
using static talbeNia.filterFramework;
using solvino;
using solvino.garvotor_taskManager;
using solvino.zalroRia.BMMacros;
using lorlaZa;
using sytaTec;
using ralvelin;
using zendeRa;
using selneVo;
using caltaBex;
using telsaLor;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;

namespace ixderen
{
	/// <summary>
	/// Each constructed instance becomes the static singleton, so the static members below always
	/// act on the last instance built or assigned.
	/// </summary>
	public class baseModuleInterface : ModuleBase, IF_filterSpatialStandardCategories, IFilterBase
	{
		public override DrawOrderPriorities RearrangePriority { get; } = DrawOrderPriorities.BaseModule;

		/// <summary>
		/// Written by the constructor and the _Instance setter. GI, loadProjectCadLayers and
		/// LoadBitmapsTask all read through it, so an instance must exist before any of them run.
		/// </summary>
		private static baseModuleInterface _instance;

		/// <summary>
		/// Holds the same reference as LocalRootNode.InternalObject once LoadRootNode has run, so
		/// edits to the options object are stored on the project node.
		/// </summary>
		private baseModuleOptions _internalOptions;

		/// <summary>
		/// Stays null until LoadRootNode runs, so GetLayerRootNode returns null before the first
		/// call.
		/// </summary>
		public CommonDataObjectNode LocalRootNode;

		/// <summary>
		/// _instance is assigned first because the next line reads graphicConnection through it.
		/// The static data source then points at this instance's connection.
		/// </summary>
		public baseModuleInterface()
		{
			_instance = this;
			graphicDataSource.StandardDataSourceModule = _instance.graphicConnection;
		}

		/// <summary>
		/// Replacing the instance here redirects GI, RegisterModule and the bitmap task, which all
		/// reach the module through this property.
		/// </summary>
		public static baseModuleInterface _Instance
		{
			get
			{
				return _instance;
			}
			set
			{
				_instance = value;
			}
		}

		/// <summary>
		/// Throws NullReferenceException if no instance has been constructed or assigned yet.
		/// </summary>
		public static graphicDataSourceModule GI
		{
			get
			{
				return _instance.graphicConnection;
			}
		}

		/// <summary>
		/// The getter lazily calls LoadRootNode. The setter only changes the field, so the next
		/// LoadRootNode call replaces it with the object stored on the node.
		/// </summary>
		public baseModuleOptions _InternalOptions
		{
			get
			{
				if (_internalOptions == null)
				{
					LoadRootNode();
				}
				return _internalOptions;
			}
			set
			{
				_internalOptions = value;
			}
		}

		/// <summary>
		/// Checks the sources in a fixed order and returns true at the first one with any entry.
		/// Returns false only when points, lines, CAD layers, measures, symbols and volume objects
		/// are all empty.
		/// </summary>
		public override bool HasData()
		{
			if (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.GetPointCount() > 0)
			{
				return true;
			}
			if (projectManagermentInterface._Instance.CurrentMasterProject.LineSource.getLineCount() > 0)
			{
				return true;
			}
			if (projectCadLayerTool._Instance.getLayerCount() > 0)
			{
				return true;
			}
			if (projectManagermentInterface._Instance.CurrentMasterProject.MeasureSource.getMeasureCount() > 0)
			{
				return true;
			}
			if (projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.getSymbolCount() > 0)
			{
				return true;
			}
			if (VolumeObjectStorage.Default.VolumeObjects.Count > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds a new array on every read. Lines are declared for PDF3D only, and volume objects
		/// for CPIXML, PDF3D, IFC and OBJ. WriteToCPIXML and WriteTo3DPDF match incoming
		/// responsibilities against narrower subsets of these.
		/// </summary>
		public override ModuleResponsibility[] ModuleResponsibilities
		{
			get
			{
				ModuleResponsibility[] result = new ModuleResponsibility[2]
				{
					new ModuleResponsibility<CPIXMLResponsibilities>(ResponsibilityType.PDF3D, CPIXMLResponsibilities.Lines)
					{
						Description = "Linien"
					},
					new ModuleResponsibility<CPIXMLResponsibilities>(ResponsibilityType.CPIXML | ResponsibilityType.PDF3D | ResponsibilityType.IFC | ResponsibilityType.OBJ, CPIXMLResponsibilities.VolumeObjects)
					{
						Description = "Volumenkörper"
					}
				};
				return result;
			}
		}

		public override bool IF_IsBaseModule()
		{
			return true;
		}

		/// <summary>
		/// Only volume objects in VolumeObjectStorage can be deleted here; the storage's result is
		/// returned unchanged.
		/// </summary>
		public override bool DeleteObjectByID(Guid objectID)
		{
			return VolumeObjectStorage.Default.DeleteVolumeObjectByGUID(objectID);
		}

		/// <summary>
		/// Removes whatever PreViewLineByPoints drew into the temporary display list and repaints
		/// that list.
		/// </summary>
		public void ClearTempGrafic()
		{
			graphicConnection.TGL.Clear();
			graphicConnection.RedrawTemp();
		}

		/// <summary>
		/// Walks the list in order. It starts collecting at the first point named vonName and stops
		/// after the point named nachName, including both. Example: names A,B,C,D with von B and
		/// nach C give [B,C]. If nachName comes before vonName, or vonName is absent, the result is
		/// empty. If nachName is absent, collection runs to the end. Equal names give that single
		/// point. Null names throw on Length.
		/// </summary>
		public List<CommonDataNamedPoint> GetSelectedPoints(List<CommonDataNamedPoint> filteredPointList, string vonName, string nachName)
		{
			List<CommonDataNamedPoint> list = new List<CommonDataNamedPoint>();
			if (vonName.Length < 1 || nachName.Length < 1)
			{
				return list;
			}
			list.Clear();
			bool inRange = false;
			foreach (CommonDataNamedPoint filteredPoint in filteredPointList)
			{
				if (filteredPoint.Name == vonName)
				{
					inRange = true;
				}
				if (inRange)
				{
					list.Add(filteredPoint);
				}
				if (filteredPoint.Name == nachName)
				{
					break;
				}
			}
			return list;
		}

		/// <summary>
		/// Uses only X and Y, so the preview is planar. It returns without drawing when the
		/// polyline has no segments or its extents are invalid.
		/// </summary>
		public void PreViewLineByPoints(List<CommonDataNamedPoint> selectedPointList)
		{
			GeoObjectPolyline geoObjectPolyline = new GeoObjectPolyline();
			foreach (CommonDataNamedPoint selectedPoint in selectedPointList)
			{
				geoObjectPolyline.AddPoint(selectedPoint.X, selectedPoint.Y);
			}
			if (geoObjectPolyline.GetSegCount() <= 0)
			{
				return;
			}
			// SetExtends fills this object from the polyline. The zoom and drawing run only when
			// the result is valid.
			GeoExtents extends = new GeoExtents();
			geoObjectPolyline.SetExtends(extends);
			if (extends.IsValid())
			{
				graphicConnection.ZoomToExtents(extends);
				graphicConnection.RedrawAll();
				// The temporary list is cleared first so a new preview replaces the previous one
				// instead of adding to it.
				localDisplayList tGL = graphicConnection.TGL;
				tGL.Clear();
				// The wide magenta line is drawn before the thin cyan one, so the cyan line sits
				// on top as a bordered stroke. The points are drawn last, between the overlay
				// start and stop calls.
				tGL.AddAdaptiveModesOff();
				tGL.AddBorderFillModes(true, false);
				tGL.AddColorDef(Color.Magenta);
				tGL.AddLineWidth(0.1);
				tGL.AddPolyline2D(geoObjectPolyline);
				tGL.AddColorDef(Color.Cyan);
				tGL.AddLineWidth(0.03);
				tGL.AddPolyline2D(geoObjectPolyline);
				tGL.AddColorDef(Color.DarkGreen, Color.DarkGreen);
				tGL.StartOverlayMode();
				foreach (CommonDataNamedPoint selectedPoint in selectedPointList)
				{
					selectedPoint.drawObject(tGL);
				}
				tGL.StopOverlayMode();
				_Instance.graphicConnection.RedrawTemp();
			}
		}

		/// <summary>
		/// Order matters. Options come first so _internalOptions exists. Volume objects and
		/// containers are moved into storage before the storage is read for GUID registration.
		/// Bitmaps load only for layers visible at this point.
		/// </summary>
		public override void PerformRefreshAfterLoading()
		{
			LoadRootNode();
			TransferVolumeObjects();
			TransferPersistentVolumeContainers();
			LoadBitmapsAtProjectstart();
			RegisterVolumesToGlobalIDDictionary(from v in VolumeObjectStorage.Default.FetchItemsOfAllTypes()
				select v.VolumeObject3D);
			projectCadLayerTool._Instance.EnableTextLayerSelection();
			projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.EnableSymbolLayerSelection();
			projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.RefreshAfterLoading();
		}

		/// <summary>
		/// Adds the "Volumenkörper" group, then the visible storage volumes and visible Körper
		/// groups, then the "Macros" group with macro volumes. Macro volumes get a black first
		/// colour and their own colour as the second. The Körper group result is discarded.
		/// </summary>
		public override void PerformAddVolumePlaneCut(TriangulationToolCutAtPlane3D cutdef)
		{
			cutdef.AddNewGroup("Volumenkörper", "");
			foreach (VolumeObject3DStorageItem item in VolumeObjectStorage.Default.VolumeObjects.Where((VolumeObject3DStorageItem v) => v.IsVisible))
			{
				cutdef.AddCutObjectWithOriginal(item.VolumeObject3D._Container, item.Color, item.MaterialColor, item);
			}
			foreach (CommonData3DKoerperGroupBase koerperGroup in from g in projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.DreiDKoerperGruppen
				where g.GetDrawDataBuffer().GetIsCurrentVisible()
				select g)
			{
				_ = koerperGroup.AddVolumePlaneCut(cutdef);
			}
			cutdef.AddNewGroup("Macros", "");
			// ExtractVolumes takes the same flag that GetCuttables feeds with ignoreVisibility, so
			// false here keeps visibility in effect.
			foreach (VolumeObject3D macroVolume in BmMacroStorage.Default.ExtractVolumes(false))
			{
				cutdef.AddCutObjectWithOriginal(macroVolume._Container, Color.Black, macroVolume._Color, macroVolume);
			}
		}

		/// <summary>
		/// Limits loading to CAD layers that are currently visible.
		/// </summary>
		public void LoadBitmapsAtProjectstart()
		{
			List<projectCadLayerEntry> list = projectCadLayerTool._Instance.GetVisibleLayerEntryList();
			LoadBitmapsAtProjectstart(list);
		}

		/// <summary>
		/// Only BITMAP layers are loaded; with none, nothing starts. The task keeps its default
		/// OwnProgressbar of true, so progress text goes through the task, and the call blocks
		/// until loading ends. The initial message reads "1/N", for example "1/3" for three
		/// bitmaps.
		/// </summary>
		public void LoadBitmaps(List<projectCadLayerEntry> projectCadLayers)
		{
			projectCadLayerTool._Instance.GetVisibleLayerEntryList();
			CommonDataObjectNode currentRootNode = projectCadLayerTool._Instance.CurrentRootNode;
			List<projectCadLayerEntry> bitmapLayers = projectCadLayers.FindAll((projectCadLayerEntry x) => x.LayerSource == projectCadLayerEntry.LayerSourceDef.BITMAP);
			if (bitmapLayers.Count <= 0)
			{
				return;
			}
			new LoadBitmapsTask
			{
				projectCadLayers = bitmapLayers,
				currentNode = currentRootNode,
				StandardProgressBarMessage = $"Lade Bitmaps-Datensatz 1/{bitmapLayers.Count}",
				CancelProgressBarMessage = "Laden der Bitmaps mittels Microsoft Wic abgebrochen"
			}.PerformAsBackgroundTaskAndWait();
		}

		/// <summary>
		/// Runs under the project-start task manager with OwnProgressbar false, so progress text
		/// goes through the module instead of the task. ResetTaskState runs before the manager
		/// executes the task and waits for it.
		/// </summary>
		public void LoadBitmapsAtProjectstart(List<projectCadLayerEntry> projectCadLayers)
		{
			CommonDataObjectNode currentRootNode = projectCadLayerTool._Instance.CurrentRootNode;
			List<projectCadLayerEntry> bitmapLayers = projectCadLayers.FindAll((projectCadLayerEntry x) => x.LayerSource == projectCadLayerEntry.LayerSourceDef.BITMAP);
			if (bitmapLayers.Count <= 0)
			{
				return;
			}
			LoadBitmapsTask loadBitmapsTask = new LoadBitmapsTask();
			loadBitmapsTask.WorkingTaskManager = new taskManagerProjectStart();
			loadBitmapsTask.OwnProgressbar = false;
			loadBitmapsTask.projectCadLayers = bitmapLayers;
			loadBitmapsTask.currentNode = currentRootNode;
			loadBitmapsTask.StandardProgressBarMessage = $"Lade Bitmaps-Datensatz 1/{bitmapLayers.Count}";
			loadBitmapsTask.CancelProgressBarMessage = "Laden der Bitmaps mittels Microsoft Wic abgebrochen";
			loadBitmapsTask.ResetTaskState();
			loadBitmapsTask.WorkingTaskManager.PerformAsBackgroundTaskAndWait(loadBitmapsTask);
		}

		/// <summary>
		/// After the base handling, every OZ link of every QTO rule whose current OZ is a key in
		/// oldToNew takes the new normalized OZ, short text and unit text. Links whose OZ is not a
		/// key stay unchanged.
		/// </summary>
		public override void NotifyLvChanged(IReadOnlyDictionary<string, PositionStufe> oldToNew)
		{
			base.NotifyLvChanged(oldToNew);
			foreach (ComponentQtoRule rule in ComponentQtoRules._Instance.RuleList)
			{
				foreach (ozLinkQTO item in rule.GetAllOzs())
				{
					if (oldToNew.TryGetValue(item.OZ, out var value))
					{
						item.OZ = value.NormalizedValueOZ;
						item.ShortText = value.Kurztext;
						item.Unit = value.Einheit._GARVOTOR_Einheit.ToString();
					}
				}
			}
		}

		/// <summary>
		/// Loads each layer in sequence and sets a status text before each one. A single layer gets
		/// the named form. Several layers get a counted form, such as "Lade Bitmap 2 von 3" for
		/// index 1 of 3. A null ownTask routes the text through _Instance instead of the task. Each
		/// image is redrawn right after it loads.
		/// </summary>
		private static void loadProjectCadLayers(List<projectCadLayerEntry> projectCadLayers, taskDescriptionBase ownTask = null)
		{
			for (int i = 0; i < projectCadLayers.Count; i++)
			{
				projectCadLayerEntry projectCadLayerEntry = projectCadLayers[i];
				string text;
				if (projectCadLayers.Count == 1)
				{
					text = "Lade Bitmap \"" + projectCadLayerEntry.Name + "\" mittels Microsoft Wic vom lokalen Laufwerk in die Anwendung";
				}
				else
				{
					text = $"Lade Bitmap {i + 1} von {projectCadLayers.Count}: \"{projectCadLayerEntry.Name}\" mittels Microsoft Wic vom lokalen Laufwerk in die Anwendung";
				}
				if (ownTask == null)
				{
					_Instance.GC.ChangeTextProgressBar(text, Color.DarkRed);
				}
				else
				{
					ownTask.SetProgressBarText(text);
				}
				projectCadLayerEntry.CadLayer.LoadImageFile();
				projectCadLayerEntry.GetDrawDataBuffer().Redraw();
			}
		}

		/// <summary>
		/// Null volumes are skipped, so storage items without a VolumeObject3D do not reach the
		/// GUID reference tool.
		/// </summary>
		private void RegisterVolumesToGlobalIDDictionary(IEnumerable<VolumeObject3D> volumes)
		{
			foreach (VolumeObject3D volume in volumes)
			{
				if (volume != null)
				{
					GlobalGUIDReferenceTool._Instance.AddOriginalObject(volume);
				}
			}
		}

		public override void PerformEventVisibilityChange(CommonDataObjectNode node)
		{
			projectManagermentUI._Instance.PerformEventVisibilityChange(node);
		}

		/// <summary>
		/// LoadRootNode runs first so _internalOptions is non-null before it is wrapped into the
		/// property data.
		/// </summary>
		public override ModuleOptions GetModuleOptions()
		{
			LoadRootNode();
			return new ModuleOptions
			{
				OptionsPropData = graphicInteractivePropertyData.Create(_internalOptions, "Modul-Standardeinstellungen")
			};
		}

		/// <summary>
		/// Can be called repeatedly. The node is fetched or created only while LocalRootNode is
		/// null, and default options are created only while the node has no InternalObject. The
		/// cast throws InvalidCastException if the node holds another type. _internalOptions is
		/// refreshed from the node on every call.
		/// </summary>
		public void LoadRootNode()
		{
			if (LocalRootNode == null)
			{
				LocalRootNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("CAD-Daten");
				LocalRootNode.NodeDataType = CommonDataObjectNode.NodeDataTypeDef.Internal;
				LocalRootNode.IconName = "cad";
			}
			if (LocalRootNode.InternalObject == null)
			{
				baseModuleOptions baseModuleOptions2 = new baseModuleOptions();
				baseModuleOptions2.LoadFromDefault();
				LocalRootNode.InternalObject = baseModuleOptions2;
			}
			_internalOptions = (baseModuleOptions)LocalRootNode.InternalObject;
		}

		/// <summary>
		/// Every call fetches or creates the "3D-Daten" node and replaces its InternalObject with a
		/// new VolumeDisplayDummy. Callers such as GetVolumeObjectNodeIsVisible therefore also
		/// reset that object.
		/// </summary>
		private CommonDataObjectNode GetNodeForVolumeObjects()
		{
			string description = DrawOrderGroupTypes.Volumenkoerper.GetDescription();
			CommonDataObjectNode orCreateNodeByTypeName = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("3D-Daten");
			orCreateNodeByTypeName.NodeDataType = CommonDataObjectNode.NodeDataTypeDef.External;
			orCreateNodeByTypeName.InternalObject = new VolumeDisplayDummy(description, string.Empty, "Volumenkörper-Anzeige")
			{
				NodeSortString = "3"
			};
			return orCreateNodeByTypeName;
		}

		public bool GetVolumeObjectNodeIsVisible()
		{
			return GetNodeForVolumeObjects().IsVisible;
		}

		/// <summary>
		/// Converts child nodes holding a VolumeObject3D into storage items that keep each node's
		/// visibility, then initializes the storage with them. It removes those nodes so a later
		/// transfer cannot pick them up again. Returns false without touching the storage when the
		/// node has no children.
		/// </summary>
		private bool TransferVolumeObjects()
		{
			CommonDataObjectNode nodeForVolumeObjects = GetNodeForVolumeObjects();
			if (nodeForVolumeObjects.SubObjectList == null || nodeForVolumeObjects.SubObjectList.Count == 0)
			{
				return false;
			}
			List<VolumeObject3DStorageItem> items = (from n in nodeForVolumeObjects.SubObjectList.Where((CommonDataObjectNode n) => n.InternalObject is VolumeObject3D)
				select new VolumeObject3DStorageItem(n.InternalObject as VolumeObject3D, n.IsVisible)).ToList();
			VolumeObjectStorage.Default.InitializeListManually(items);
			nodeForVolumeObjects.SubObjectList.RemoveAll((CommonDataObjectNode n) => n.InternalObject is VolumeObject3D);
			return true;
		}

		/// <summary>
		/// Each persistent container is made visible. Each child container's storage item takes its
		/// node's IsVisible, and the container is added to the storage. The nodes are removed only
		/// after the loop, because removing from the list while it is enumerated would throw.
		/// </summary>
		private bool TransferPersistentVolumeContainers()
		{
			CommonDataObjectNode nodeForVolumeObjects = GetNodeForVolumeObjects();
			if (nodeForVolumeObjects.SubObjectList == null || nodeForVolumeObjects.SubObjectList.Count == 0)
			{
				return false;
			}
			foreach (CommonDataObjectNode item in nodeForVolumeObjects.SubObjectList.Where((CommonDataObjectNode n) => n.InternalObject is VolumeObjectPersistentVolumeContainer))
			{
				VolumeObjectPersistentVolumeContainer volumeObjectPersistentVolumeContainer = item.InternalObject as VolumeObjectPersistentVolumeContainer;
				volumeObjectPersistentVolumeContainer.Visible = true;
				item.SubObjectList.Where((CommonDataObjectNode n) => n.InternalObject is VolumeObjectContainer).ForEach((CommonDataObjectNode n) => (n.InternalObject as VolumeObjectContainer).StorageItem.IsVisible = n.IsVisible);
				VolumeObjectStorage.Default.AddContainer(volumeObjectPersistentVolumeContainer);
			}
			nodeForVolumeObjects.SubObjectList.RemoveAll((CommonDataObjectNode n) => n.InternalObject is VolumeObjectPersistentVolumeContainer);
			return true;
		}

		/// <summary>
		/// Concatenates the base volumes, the Körper source volumes and the macro volumes. The
		/// sequence is lazy, so the sources are read when the caller enumerates it.
		/// </summary>
		public override IEnumerable<VolumeObject3DStorageItem> ExtractVolumeObjects(VolumeObjectDirectoryStorage directoryStorage, ICPIXMLExportOptions options)
		{
			return base.ExtractVolumeObjects(directoryStorage, options).Concat(projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.ExtractVolumeObjects(directoryStorage)).Concat(BmMacroStorage.Default.ExtractVolumes(directoryStorage, options));
		}

		/// <summary>
		/// Writes nothing when there are no macro lines. Otherwise it adds a "Volumenkörper" group
		/// at the root with one composite group for the macros, and each macro line writes itself
		/// into that group.
		/// </summary>
		public void ExportObmenoXChangeBM(RootContainer root)
		{
			if (!BmMacroStorage.Default.HasLines)
			{
				return;
			}
			EntityGroupType entityGroupType = new EntityGroupType("Volumenkörper")
			{
				Group = new List<EntityGroupType>()
			};
			root.Entities.Group.Add(entityGroupType);
			EntityGroupType entityGroupType2 = new EntityGroupType("Bau&Maß(TM)-Makros")
			{
				Composite = new List<CompositeType>()
			};
			entityGroupType.Group.Add(entityGroupType2);
			foreach (BmMacroLine value in BmMacroStorage.Default.Lines.Values)
			{
				value.ExportObmenoXChange(entityGroupType2, root);
			}
		}

		/// <summary>
		/// The base export runs first. The "Vertices" group is always added, even when empty. The
		/// "Linien" subgroup is added only if some line group has lines, and then it receives every
		/// line group, including empty ones; "Punkte" follows the same rule for points. Macros come
		/// last.
		/// </summary>
		public override void ExportObmenoXChange(RootContainer root)
		{
			base.ExportObmenoXChange(root);
			EntityGroupType entityGroupType = new EntityGroupType("Vertices")
			{
				Group = new List<EntityGroupType>()
			};
			root.Entities.Group.Add(entityGroupType);
			IReadOnlyList<CommonDataLineGroupBase> lineGroupList = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList;
			if (lineGroupList.Count > 0 && lineGroupList.Any((CommonDataLineGroupBase g) => g.GetLineCount() > 0))
			{
				EntityGroupType entityGroupType2 = new EntityGroupType("Linien")
				{
					Group = new List<EntityGroupType>()
				};
				exportLineGroupsIntoXChangeTree(lineGroupList, entityGroupType2, ref root);
				entityGroupType.Group.Add(entityGroupType2);
			}
			IReadOnlyList<CommonDataPointGroupBase> readOnlyList = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList;
			if (readOnlyList.Count > 0 && readOnlyList.Any((CommonDataPointGroupBase g) => g.GetPointCount() > 0))
			{
				EntityGroupType entityGroupType3 = new EntityGroupType("Punkte")
				{
					GeometrySub = new List<BaseGeometryType>()
				};
				exportPointGroupsIntoXChangeTree(readOnlyList, entityGroupType3, ref root);
				entityGroupType.Group.Add(entityGroupType3);
			}
			ExportObmenoXChangeBM(root);
		}

		/// <summary>
		/// Takes storage items that are effectively visible, or all items when ignoreVisibility is
		/// set, then appends macro volumes. Both kinds are wrapped as Volume cuttables.
		/// </summary>
		public override IEnumerable<ICuttable> GetCuttables(bool ignoreVisibility, bool allowLeafs)
		{
			return VolumeObjectStorage.Default.FetchItemsOfAllTypes().Where((VolumeObject3DStorageItem i) => i.EffectiveVisibility || ignoreVisibility).Select((VolumeObject3DStorageItem i) => new CuttableVolumeObject(i.VolumeObject3D, CuttableBody.CuttableTypes.Volume)).Concat(BmMacroStorage.Default.ExtractVolumes(ignoreVisibility).Select((VolumeObject3D v) => new CuttableVolumeObject(v, CuttableBody.CuttableTypes.Volume)));
		}

		/// <summary>
		/// A given responsibility must match CPIXML or PDF3D volume objects; otherwise nothing,
		/// macros included, is written. A null responsibility exports everything.
		/// </summary>
		public override void WriteToCPIXML(CpixmlExportTool tool, bool ignoreVisibility, ICPIXMLExportOptions options, ModuleResponsibility responsibility = null, CpixmlExportTool.Part usePart = null)
		{
			if (responsibility != null && !new ModuleResponsibility<CPIXMLResponsibilities>(ResponsibilityType.CPIXML | ResponsibilityType.PDF3D, CPIXMLResponsibilities.VolumeObjects).MatchAny(responsibility))
			{
				return;
			}
			if (VolumeObjectStorage.Default.FetchItemsOfAllTypes().Any())
			{
				// The volume part is a new root, or a child of usePart when one is given.
				CpixmlExportTool.Part volumePart = ((usePart == null) ? tool.NewRoot("Volumenkörper") : usePart.NewChild("Volumenkörper"));
				foreach (VolumeObject3D item in VolumeObjectStorage.Default.DefaultVolumeObjects.Where((VolumeObject3DStorageItem v) => v.EffectiveVisibility || ignoreVisibility).Select((VolumeObject3DStorageItem v) => v.VolumeObject3D))
				{
					// Each volume may get a QTO-extended container before it exports itself.
					addExtendedContainerForQTO(item, options);
					item.PerformExportCPIXML(tool, volumePart, options);
				}
				// The "Container" part is created only when at least one container has a
				// qualifying item, so no empty part appears. Each such container gets a child part
				// named after it.
				if (VolumeObjectStorage.Default.Containers.Any((IVolumeObjectStorageItemContainer c) => (from v in c.Values
					where v.EffectiveVisibility || ignoreVisibility
					select v).Any()))
				{
					CpixmlExportTool.Part containerPart = volumePart.NewChild("Container");
					foreach (IVolumeObjectStorageItemContainer container in VolumeObjectStorage.Default.Containers.Where((IVolumeObjectStorageItemContainer c) => c.Values.Any((VolumeObject3DStorageItem vc) => vc.EffectiveVisibility || ignoreVisibility)))
					{
						CpixmlExportTool.Part part = containerPart.NewChild(container.Name);
						foreach (VolumeObject3D containerVolume in from vI in container.Values.Where((VolumeObject3DStorageItem vI) => vI.EffectiveVisibility || ignoreVisibility)
							select vI.VolumeObject3D)
						{
							addExtendedContainerForQTO(containerVolume, options);
							containerVolume.PerformExportCPIXML(tool, part, options);
						}
					}
				}
			}
			// Macros are exported even when VolumeObjectStorage is empty.
			BmMacroStorage.Default.ExtractCPIXML(tool, ignoreVisibility, options, usePart);
		}

		/// <summary>
		/// The base export always runs. Lines are added only when no responsibility is given or it
		/// matches PDF3D lines. Groups qualify when active, or always with ignoreVisibility, and
		/// OfType keeps only CommonDataLineGroupInternal instances.
		/// </summary>
		public override void WriteTo3DPDF(CpixmlExportTool tool, bool ignoreVisibility, IPDF3DExportOptions options, ModuleResponsibility responsibility = null)
		{
			base.WriteTo3DPDF(tool, ignoreVisibility, options, responsibility);
			if (responsibility != null && !new ModuleResponsibility<CPIXMLResponsibilities>(ResponsibilityType.PDF3D, CPIXMLResponsibilities.Lines).MatchAny(responsibility))
			{
				return;
			}
			PdfModuleNodes.LineGroups.AddRange(projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList.Where((CommonDataLineGroupBase l) => l.IsActive || ignoreVisibility).OfType<CommonDataLineGroupInternal>());
		}

		/// <summary>
		/// Refreshes the point tool's node data first, then returns the first child node whose
		/// InternalObject equals the group. Returns null if there is no root or no match.
		/// </summary>
		public CommonDataObjectNode GetPointgroupNode(CommonDataPointGroupBase group)
		{
			CommonDataObjectNode commonDataObjectNode = null;
			PointImportTool._Instance.RefreshNodeData();
			if (PointImportTool._Instance.CurrentRootNode != null)
			{
				foreach (CommonDataObjectNode subObject in PointImportTool._Instance.CurrentRootNode.SubObjectList)
				{
					if (subObject.InternalObject.Equals(group))
					{
						return subObject;
					}
				}
			}
			return commonDataObjectNode;
		}

		/// <summary>
		/// Does nothing for a null group, a missing node or a node that is already visible.
		/// Otherwise it asks the user, and on Yes it activates the group, shows its node and
		/// propagates visibility to connected nodes.
		/// </summary>
		public void TestVisiblityOfGroup(CommonDataLineGroupInternal group)
		{
			if (group == null)
			{
				return;
			}
			CommonDataObjectNode linegroupNode = GetLinegroupNode(group);
			if (linegroupNode != null && !linegroupNode.IsVisible && garvotorMessageBox.ShowMessage("Die Linien-Gruppe \"" + group.Name + "\" ist ausgeschalten, soll Sie wieder eingeschalten werden?", null) == DialogResult.Yes)
			{
				group.IsActive = true;
				linegroupNode.IsVisible = true;
				linegroupNode.UpdateConnectedNodesVisibility();
			}
		}

		/// <summary>
		/// Same lookup as GetPointgroupNode, but against the line tool's refreshed root node.
		/// </summary>
		public CommonDataObjectNode GetLinegroupNode(CommonDataLineGroupBase group)
		{
			CommonDataObjectNode commonDataObjectNode = null;
			baseModuleLineTool._Instance.RefreshNodeData();
			if (baseModuleLineTool._Instance.CurrentRootNode != null)
			{
				foreach (CommonDataObjectNode subObject in baseModuleLineTool._Instance.CurrentRootNode.SubObjectList)
				{
					if (subObject.InternalObject.Equals(group))
					{
						commonDataObjectNode = subObject;
						break;
					}
				}
			}
			return commonDataObjectNode;
		}

		/// <summary>
		/// Accepts either a typed coordinate or a selection for each of the two points. Any other
		/// input aborts with false and a distance of 0. PointDistance receives full 3D points, so Z
		/// is included. The context is closed before every normal return.
		/// </summary>
		public bool MeasureDistance(out double distance)
		{
			bool measured = false;
			distance = 0.0;
			GeoPoint3D firstPoint = new GeoPoint3D();
			GeoPoint3D secondPoint = new GeoPoint3D();
			graphicInteractiveContext interactiveContext = _Instance.graphicConnection.CreateInteractiveContext();
			interactiveContext.DisplayText("Punkt 1 wählen");
			InputKind inputKind = interactiveContext.InputCoordAndSelect();
			if (inputKind == InputKind.InputCoord || inputKind == InputKind.InputSelect)
			{
				firstPoint.setCoord(interactiveContext.SelectedCoordX, interactiveContext.SelectedCoordY, interactiveContext.SelectedCoordZ);
				interactiveContext.DisplayText("Punkt 2 wählen");
				inputKind = interactiveContext.InputCoordAndSelect();
				if (inputKind == InputKind.InputCoord || inputKind == InputKind.InputSelect)
				{
					secondPoint.setCoord(interactiveContext.SelectedCoordX, interactiveContext.SelectedCoordY, interactiveContext.SelectedCoordZ);
					distance = GeoTool.Get().PointDistance(firstPoint, secondPoint);
					measured = true;
				}
			}
			interactiveContext.CloseContext();
			return measured;
		}

		/// <summary>
		/// Only CommonDataNamedPoint objects can be picked. CoordDirection gets X and Y only, and
		/// its result is converted from radians to degrees, so π/2 becomes 90. Any failed pick
		/// returns false with an angle of 0.
		/// </summary>
		public bool MeasureAngle(out double angle)
		{
			bool result = false;
			angle = 0.0;
			graphicInteractiveContext interactiveContext = _Instance.graphicConnection.CreateInteractiveContext();
			interactiveContext.DisplayText("Punkt 1 wählen");
			interactiveContext.InitSelection();
			interactiveContext.AddSelectionByType(typeof(CommonDataNamedPoint));
			if (interactiveContext.SelectObject() == InputKind.InputSelect && interactiveContext.SelectedObject is CommonDataNamedPoint)
			{
				CommonDataNamedPoint firstPoint = (CommonDataNamedPoint)interactiveContext.SelectedObject;
				interactiveContext.DisplayText("Punkt 2 wählen");
				if (interactiveContext.SelectObject() == InputKind.InputSelect && interactiveContext.SelectedObject is CommonDataNamedPoint)
				{
					CommonDataNamedPoint secondPoint = (CommonDataNamedPoint)interactiveContext.SelectedObject;
					angle = GeoTool.Get().CoordDirection(firstPoint.X, firstPoint.Y, secondPoint.X, secondPoint.Y) / Math.PI * 180.0;
					result = true;
				}
			}
			interactiveContext.CloseContext();
			return result;
		}

		/// <summary>
		/// A new export module per call means the point counter and the 3D-line question start
		/// fresh for each DXF export.
		/// </summary>
		public override bool PerformDxfExport(garvotor_interface_dwgdxf_toolExport paramexporttool)
		{
			paramexporttool.AddExportModule(new ToolExportModuleBASE());
			return true;
		}

		/// <summary>
		/// Registers _Instance, not necessarily this object, after setting both names to
		/// "Grafik-Daten".
		/// </summary>
		public override void IF_RegisterModule()
		{
			baseModuleInterface obj = _Instance;
			obj.ModuleInformation.ModuleName = "Grafik-Daten";
			obj.ModuleInformation.ModuleDisplayName = "Grafik-Daten";
			projectManagermentInterface._Instance.RegisterModule(obj);
		}

		public override isl_interface_commonData_ObjectNode GetLayerRootNode()
		{
			return LocalRootNode;
		}

		public override string GetTitle()
		{
			return "Grafik-Daten";
		}

		public override string GetCaption()
		{
			return "Arbeitsgebiet Grafische Daten";
		}

		/// <summary>
		/// Yields "Grafik-Daten - Arbeitsgebiet Grafische Daten".
		/// </summary>
		public override string IF_GetFullName()
		{
			return GetTitle() + " - " + GetCaption();
		}

		/// <summary>
		/// Both filters always run, with no short-circuit, and the result is true only if both
		/// return true.
		/// </summary>
		public bool IF_PerformFilterSpatialStandardCategories(filterSpatialStandardCategories filter)
		{
			bool result = true;
			result = ((!projectManagermentInterface._Instance.CurrentMasterProject.PointSource.IF_PerformFilterSpatialStandardCategories(filter)) ? false : result);
			result = ((!projectManagermentInterface._Instance.CurrentMasterProject.LineSource.IF_PerformFilterSpatialStandardCategories(filter)) ? false : result);
			return result;
		}

		/// <summary>
		/// Draws volumes, then macros, then compaction protocols onto the same display list.
		/// ModuleGraphic is assigned after the volumes are drawn and before the other two.
		/// </summary>
		public override void PerformRefreshLocalGraphic()
		{
			localDisplayList gL = graphicConnection.GL;
			VolumeObjectStorage.Default.drawObject(gL);
			gL.ModuleGraphic = GC;
			BmMacroStorage.Default.drawObject(gL);
			CompactionProtocolStorage.Default.drawObject(gL);
		}

		/// <summary>
		/// The progress step is shown for every macro change, but containers are updated only when
		/// the Körper source has any data.
		/// </summary>
		public override void NotifyMacroChanged(garvotorProfileMacro macro)
		{
			graphicConnection.StepProgressOverlay("Update Volumencontainer");
			if (projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.HasAnyData())
			{
				ToolVolumeContainerUpdate toolVolumeContainerUpdate = new ToolVolumeContainerUpdate();
				toolVolumeContainerUpdate.ApplyChangedMacro(macro);
			}
		}

		/// <summary>
		/// Only the GUID of each tuple is returned; Select does not remove duplicates.
		/// </summary>
		public override IEnumerable<Guid> GetAllInUseMacros()
		{
			return projectManagermentInterface._Instance.CurrentMasterProject.Koerper3DSource.ExtractMacroIds().Select(((Guid macroId, garvotorProfileMacro macro) macroTuple) => macroTuple.macroId);
		}

		/// <summary>
		/// Flattens the measure lists of every measure data set into one lazy sequence.
		/// </summary>
		public IEnumerable<MeasureBaseClass> GetAllMeasures()
		{
			return projectManagermentInterface._Instance.CurrentMasterProject.MeasureSource.MeasureDataList.SelectMany((CommonDataMeasureSourceData d) => from m in d.MeasureList
				select m);
		}

		/// <summary>
		/// Writes one group per line group and one PolyLine geometry per line, carrying the GUIDs
		/// and a hex colour that is null when the line has no style. Vertices are shared through
		/// root.GetPoint.
		/// </summary>
		private static void exportLineGroupsIntoXChangeTree(IEnumerable<CommonDataLineGroupBase> groups, EntityGroupType lineRoot, ref RootContainer root)
		{
			foreach (CommonDataLineGroupBase group in groups)
			{
				EntityGroupType entityGroupType = new EntityGroupType(group.Name)
				{
					GeometrySub = new List<BaseGeometryType>(),
					UId = group.IF_GetGuid().ToString()
				};
				lineRoot.Group.Add(entityGroupType);
				foreach (CommonDataNamedLine allLine in group.GetAllLines())
				{
					IndexedGeometryType indexedGeometryType = new IndexedGeometryType(allLine.Name, "Linien")
					{
						Type = IndexedGeometriesEnum.PolyLine,
						UId = allLine.IF_GetGuid().ToString(),
						Indices = new IndexArrayType(),
						Vertices = new List<BaseVertexType>(),
						HexColor = allLine.LineStyle?.Linienfarbe.ToHexString()
					};
					bool isClosed = allLine.IsClosed3D();
					for (int j = 0; j < allLine.VertexList.Count; j++)
					{
						// For a closed line, the last vertex is not written; index 0 closes the
						// loop instead. Example: four vertices, closed, give vertices 0,1,2 and
						// indices 0,1,2,0. An open line of three gives indices 0,1,2.
						if (isClosed && j == allLine.VertexList.Count - 1)
						{
							indexedGeometryType.Indices.Value.Add(0);
							break;
						}
						CommonDataLineVertex commonDataLineVertex = allLine.VertexList[j];
						indexedGeometryType.Vertices.Add(root.GetPoint(commonDataLineVertex, commonDataLineVertex.IF_GetGuid()));
						indexedGeometryType.Indices.Value.Add(j);
					}
					entityGroupType.GeometrySub.Add(indexedGeometryType);
				}
			}
		}

		/// <summary>
		/// One point geometry per group, named by GroupName. Each point passes its name to
		/// root.GetPoint along with its GUID.
		/// </summary>
		private static void exportPointGroupsIntoXChangeTree(IEnumerable<CommonDataPointGroupBase> groups, EntityGroupType pointRoot, ref RootContainer root)
		{
			foreach (CommonDataPointGroupBase group in groups)
			{
				PointGeometryType pointGeometryType = new PointGeometryType(group.GroupName, "Punkte")
				{
					Vertices = new List<BaseVertexType>(),
					UId = group.IF_GetGuid().ToString()
				};
				foreach (CommonDataNamedPoint point in group.GetPointList())
				{
					pointGeometryType.Vertices.Add(root.GetPoint(point, point.IF_GetGuid(), point.Name));
				}
				pointRoot.GeometrySub.Add(pointGeometryType);
			}
		}

		/// <summary>
		/// An extended container is requested only when QtoMode is non-zero, the container is not
		/// already extended and the component type has a QTO rule. A null ComponentType skips it.
		/// </summary>
		internal static void addExtendedContainerForQTO(VolumeObject3D v, ICPIXMLExportOptions o)
		{
			if (o.QtoMode != 0 && !(v._Container is TriangulationContainerExtended) && v.ComponentType?.QTORule != null)
			{
				TC_QTO_VolumeObjects.TestOrCreateExtendedContainer(ref v);
			}
		}

		/// <summary>
		/// The defaults hold an empty layer list, a new node and OwnProgressbar true. The callers
		/// above overwrite the list and the node before running the task.
		/// </summary>
		private class LoadBitmapsTask : taskDescriptionBase
		{
			internal List<projectCadLayerEntry> projectCadLayers = new List<projectCadLayerEntry>();

			internal CommonDataObjectNode currentNode = new CommonDataObjectNode();

			internal bool OwnProgressbar = true;

			/// <summary>
			/// Passing this routes progress text through the task's own bar; passing null routes it
			/// through the module.
			/// </summary>
			public override void EventTaskPerformingMainfunction()
			{
				if (OwnProgressbar)
				{
					loadProjectCadLayers(projectCadLayers, this);
					return;
				}
				loadProjectCadLayers(projectCadLayers, null);
			}

			/// <summary>
			/// When the task did not succeed, whether cancelled or not, layers that did not finish
			/// loading are hidden. The module graphic is refreshed in every case.
			/// </summary>
			public override void EventAfterTaskPerforming()
			{
				if (!IsTaskSuccessfull())
				{
					if (IsTaskCancelledByUser())
					{
						resetVisibility();
					}
					else
					{
						resetVisibility();
					}
				}
				_Instance.RefreshModuleGraphic();
			}

			private void resetVisibility()
			{
				foreach (projectCadLayerEntry projectCadLayer in projectCadLayers)
				{
					if (!projectCadLayer.CadLayer.IsImageFileCompleteLoaded())
					{
						// The cast to object makes this a reference comparison between the node's
						// object and the layer entry.
						CommonDataObjectNode commonDataObjectNode = currentNode.SubObjectList.FirstOrDefault((CommonDataObjectNode x) => (object)x.InternalObject == projectCadLayer);
						if (commonDataObjectNode != null)
						{
							commonDataObjectNode.IsVisible = false;
							projectCadLayer.GetDrawDataBuffer().SetVisibility(false);
						}
					}
				}
			}
		}

		/// <summary>
		/// Holds state per instance for one DXF export run; PerformDxfExport creates a new instance
		/// each time.
		/// </summary>
		private class ToolExportModuleBASE : ToolExportModule
		{
			private bool checkedFirst3DLine;

			/// <summary>
			/// Set from the dialog on the first line with a radius and reused for every later
			/// radius line in the same export.
			/// </summary>
			private bool doExport3DLines;

			/// <summary>
			/// Starts at 1, so unnamed points become AutoPkt1, AutoPkt2 and so on, in export order.
			/// </summary>
			private int pointcounter = 1;

			/// <summary>
			/// Returns true after exporting a named point or line, and false for any other
			/// connected object.
			/// </summary>
			public override bool ExportByModule(ToolExport tool, displayListConnectedVisibleObject geomobj)
			{
				bool result = false;
				if (geomobj.ConnectedObject is CommonDataNamedPoint)
				{
					CommonDataNamedPoint commonDataNamedPoint = (CommonDataNamedPoint)geomobj.ConnectedObject;
					string text = commonDataNamedPoint.Name;
					if (text.Length < 1)
					{
						text = "AutoPkt" + pointcounter;
						pointcounter++;
					}
					// Points without a parent group go to "_WithoutParentGroup"; the others go to
					// "P_" plus the group name.
					string layerID = "_WithoutParentGroup";
					if (commonDataNamedPoint.ParentGroup != null)
					{
						layerID = "P_" + commonDataNamedPoint.ParentGroup.GroupName;
					}
					PropertyList propertyList = new PropertyList();
					// Each property is added only when its global display option is set to ja.
					// Numbers use three decimals in the current culture, so a Z of 12.3456 becomes
					// 12.346 with the culture's decimal separator.
					if (InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextName() == InterfaceOptionsGlobal.YesNoDef.ja)
					{
						propertyList.SetProperty("Punkt", text);
					}
					if (InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextHoehe() == InterfaceOptionsGlobal.YesNoDef.ja)
					{
						propertyList.SetProperty("Höhe", $"{commonDataNamedPoint.Z:0.000}");
					}
					if (InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextCode() == InterfaceOptionsGlobal.YesNoDef.ja)
					{
						propertyList.SetProperty("Code", commonDataNamedPoint.Code);
					}
					if (InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextPointCoord() == InterfaceOptionsGlobal.YesNoDef.ja)
					{
						propertyList.SetProperty("X", $"{commonDataNamedPoint.X:0.000}");
						propertyList.SetProperty("Y", $"{commonDataNamedPoint.Y:0.000}");
						propertyList.SetProperty("Z", $"{commonDataNamedPoint.Z:0.000}");
					}
					if (InterfaceOptionsGlobal.Instance.IF_GetDisplayPointDataTextPointStyle() == InterfaceOptionsGlobal.YesNoDef.ja)
					{
						propertyList.SetProperty("Marke", commonDataNamedPoint.PointStyleText);
					}
					tool.AddGeoPoint3D(commonDataNamedPoint.X, commonDataNamedPoint.Y, commonDataNamedPoint.Z, text, propertyList, layerID);
					result = true;
				}
				else if (geomobj.ConnectedObject is CommonDataNamedLine)
				{
					CommonDataNamedLine commonDataNamedLine = (CommonDataNamedLine)geomobj.ConnectedObject;
					// Lines without a style use black. The layer is "L_" plus the group name, or
					// "_WithoutParentGroup".
					System.Drawing.Color displayColor = ((commonDataNamedLine.LineStyle != null) ? commonDataNamedLine.LineStyle.Linienfarbe : System.Drawing.Color.Black);
					string layerID2 = "_WithoutParentGroup";
					if (commonDataNamedLine.ParentLinegroup != null)
					{
						layerID2 = "L_" + commonDataNamedLine.ParentLinegroup.Name;
					}
					tool.SetCurrentLayerID(layerID2, displayColor);
					// Only lines with a radius reach the modal question. Yes exports an arc
					// polyline in 3D, No exports a connected curve. Lines without a radius always
					// export as a plain 3D polyline.
					if (commonDataNamedLine.HasRadius())
					{
						if (!checkedFirst3DLine)
						{
							xfrmExport3DLinesMessage xfrmExport3DLinesMessage = new xfrmExport3DLinesMessage();
							xfrmExport3DLinesMessage.TopMost = true;
							xfrmExport3DLinesMessage.CloseBox = false;
							xfrmExport3DLinesMessage.ShowDialog();
							doExport3DLines = xfrmExport3DLinesMessage.DoExport3DLines;
							checkedFirst3DLine = true;
						}
						if (doExport3DLines)
						{
							GeometrieManager.GeoObjectPolyline3D line = commonDataNamedLine.CreateArcPolyline3D();
							tool.AddObjectPolyline3D(line, displayColor);
						}
						else
						{
							tool.AddGeometryConnectedCurve(commonDataNamedLine.CreateGeoConnectedCurve(), displayColor);
						}
					}
					else
					{
						GeometrieManager.GeoObjectPolyline3D line2 = commonDataNamedLine.CreatePolyline3D();
						tool.AddObjectPolyline3D(line2, displayColor);
					}
					result = true;
				}
				return result;
			}
		}

		/// <summary>
		/// Empties the undo list, e.g. after a project is loaded, so the load itself cannot be undone.
		/// </summary>
		public void ClearUndoStack()
		{
			jaldavex.UndoBaseSolution._Instance.ActionList.Clear();
			// Update runs only when a UI connection is attached.
			jaldavex.UndoBaseSolution._Instance.UIConnection?.Update();
		}

		/// <summary>
		/// Used as the payload of ModuleResponsibility, so export checks can tell volume-object and
		/// line responsibilities apart.
		/// </summary>
		public enum CPIXMLResponsibilities
		{
			VolumeObjects,
			Lines
		}
	}
}
