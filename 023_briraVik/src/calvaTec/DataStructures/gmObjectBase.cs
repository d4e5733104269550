/*
 * Holds the shared state and behaviour of a geometric project object: its names, area and volume
 * values, layer system, display and calculation triangulations, calculation link and axis
 * stations. Geometry changes such as transforms, node property events and building-object
 * reconnects end in BuildObjectData or RebuildAndRedraw followed by a redraw, so derived data
 * follows the edited line. CPIXML export first runs a DA11 quantity export for the object's work
 * object. It then writes one volume per stored volume object, carrying either a quantity taken
 * from its position or the attributes of its layer. When there are neither volumes nor layers, it
 * writes a single volume built from the triangulation instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torvaRel;
using callator;
using solsaBex;
using lorlaZa;
using norviRo;
using briraVik.calvaTec.FunctionsAxis;
using solvino;
using galvoTo;
using fennoNor;
using fennoNor.selbeLor;
using fennoNor.Extensions.Generic;
using static torvaRel.CommonDataPositionTool;
using telsaLor;
using GeometrieManager;
using zalroRia;
using System.Drawing;
using caldero;
using galnono;
using dalbetia;
using ObreDex;
using talbeNia;
using static talbeNia.filterFramework;
using static jaldavex.UndoBaseSolution;
using selneVo;
using prirozo;

namespace calvaTec.DataStructures
{
	public partial class gmObjectBase : BaseClassReferenceGUID, SerializationInterface, garvotor_interface_drawable, garvotor_interface_bufferedDrawable, isl_interface_property, garvotor_interface_grip, dalbetia_interface, garvotor_interface_remove, garvotor_interface_commonnode_external, garvotor_interface_named_curve, garvotor_interface_getSegmentCurve, garvotor_interface_triangulation, garvotor_rk_connection, garvotor_interface_transformable, garvotor_interface_CalculationLink, garvotor_interface_commonnode_event, IFGeometricCurveComplexAccess, IFGeometricCurve, IFGeometricBase, IFInteractiveFunction, IUserDefinedFormula, isl_interface_cpixml_export, garvotor_interface_gmObjectBase, garvotor_interface_node_displayname, garvotor_interface_bufferedDrawable_specialSelectionMode, garvotor_interface_objectInformation, isl_interface_objectSelection, garvotor_interface_interactiveSelection, garvotor_interface_node_iconname, garvotor_interface_DA11_childCoupleObject, IPlanFrameAssignedObject, isl_interface_UndoObject, IBillingCriteriaContainer, IGeoInsideSelection, IGlobalChangeable, IFilterSpatialInsidePolygon, IFilterBase, IGeoExtentable, ILinkedObjects, IRecalculateData, IUndoConnection, IInteractiveObjectStateAccess, INodeVisibility
	{
		/// <summary>
		/// Container handed out through the explicit IUserDefinedFormula member below; the same
		/// instance is returned on every call.
		/// </summary>
		private UserDefinedFormulaContainer InternalUserDefinedFormula = new UserDefinedFormulaContainer();

		/// <summary>
		/// Cache filled lazily by BuildingObjectsGetCalculationLine from GetVolumeCreationLine.
		/// </summary>
		private CommonDataNamedLine TemporaryBuildingObjectLine;

		/// <summary>
		/// Empty means the object belongs to the fallback group used in
		/// PerformUpdateGroupSubNodeDisplayName.
		/// </summary>
		private string additionalGroupName = string.Empty;

		/// <summary>
		/// Backing store for KostentraegerID and OrtID, which read and write its fields directly.
		/// </summary>
		private clsCalculationLink clsCalculationLinkInstance = new clsCalculationLink();

		private RKConnectionData RKData = new RKConnectionData();

		/// <summary>
		/// Stays null until CreateContainerEasyAZ runs, so getContainerEasyAZ can return null.
		/// </summary>
		private gmContainerEasyAZ containerEasyAZ;

		public bool PerformBuildLabelData;

		private string name = string.Empty;

		private string secondName = string.Empty;

		private string objectType = string.Empty;

		protected const int DIGITS = 3;

		private CommonDataObjectNode ownObjectNode;

		protected string calculatedFullName = string.Empty;

		private double calculatedArea;

		private double ownArea;

		private double extrusionHeight;

		private double volumeOffsetZ;

		private bool flagAddToDA11 = true;

		/// <summary>
		/// Starts at one rather than zero.
		/// </summary>
		private double partCount = 1.0;

		public VolumeStackDirectionDef VolumeStackDirection;

		protected string formattedValueString = string.Empty;

		private string cutHorizonKZ = string.Empty;

		private string plotFrameName = string.Empty;

		private GARVOTORStyleLink styleSurface = new GARVOTORStyleLink();

		private AreaCalculationModeDef areaCalculationMode;

		private gmLayerConnectionLocal layerMacroObject = new gmLayerConnectionLocal();

		public bool PosFlagLineVisible = true;

		public Color userColor = Color.Blue;

		public Color DisplayVolumeColor = Color.Yellow;

		private Color _drawingExportColor = Color.Cyan;

		private List<gmObjectLink> subtractObjectLinkList = new List<gmObjectLink>();

		/// <summary>
		/// Used as the triangle source of the fallback CPIXML volume when AreaCalculationMode is
		/// Triangulation or HorizonCut.
		/// </summary>
		protected zalroRia.TriangulationContainer calculationTriangulation = new zalroRia.TriangulationContainer();

		/// <summary>
		/// Feeds GetInternalTriangulationData and, for the other area modes, the fallback CPIXML
		/// volume; a non-empty triangulation also decides whether that fallback is exported at all.
		/// </summary>
		protected zalroRia.TriangulationContainer displayTriangulation = new zalroRia.TriangulationContainer();

		/// <summary>
		/// Its MiddleAxisLine, when present, is moved together with the object in Transform and
		/// TransformProject.
		/// </summary>
		protected gmStationedArea internalStationedArea;

		protected List<gmInternalText> internalTextList = new List<gmInternalText>();

		protected torvaRel.PosFlagOptionsGM internalPosFlagOptions = new torvaRel.PosFlagOptionsGM();

		private bool isRKCalculationResult = false;

		private bool isStationedAreaVisible = true;

		protected bool displayArchRise;

		protected garvotor_interface_DA11_parentCoupleLink da11CoupleLink;

		public bool IsNotificationActive = true;

		protected SegmentLabelState segmentLabeling;

		public DisplayPosflagDef displayPosFlag;

		public DisplayPosflagDef displayReferenceLinie;

		protected string archRisePrefix = "ArchRise ";

		protected string trianglePrefix = "Triangle ";

		public ColorSourceDef colorSource;

		public bool IsChanged;

		public gmObjectBase SubtractedMainObject;

		protected DrawDataBuffer InternalDrawingBuffer;

		public AxisStationConnectionTool.AxisStationData AxisStations { get; set; }

		public string FreeComment { get; set; }

		/// <summary>
		/// Returns false both when no station data is set and when the data reports itself invalid.
		/// </summary>
		public bool HasAxisStations() => AxisStations?.IsValid() ?? false;

		/// <summary>
		/// Dereferences AxisStations without a null check, so callers should test HasAxisStations
		/// first.
		/// </summary>
		public string AxisStartStationText => AxisStations.AxisStartStationText;

		public string AxisEndStationText => AxisStations.AxisEndStationText;

		public string GetNodeDisplayName() => GetNodeName();

		public string GetNodeIconName() => GetIconName();

		/// <summary>
		/// The name is the next object number from the module, converted to text.
		/// </summary>
		public void SetNewValidName()
		{
			Name = gmModuleInterface._Instance.GetNextObjectNumber().ToString();
		}

		/// <summary>
		/// No-op when the object has no named line.
		/// </summary>
		public virtual void RefreshPointLinks()
		{
			GetCommonDataNamedLine()?.RefreshPointLinks();
		}

		/// <summary>
		/// Base default: no extrusion curve.
		/// </summary>
		public virtual GeoObjectPolyline3D CreateExtrusionCurve()
		{
			return null;
		}

		/// <summary>
		/// Base default: not a volume construction.
		/// </summary>
		public virtual bool IsVolumeConstruction()
		{
			return false;
		}

		/// <summary>
		/// Base default reports success without deleting anything.
		/// </summary>
		public virtual bool DeleteVolumeconstructionData()
		{
			return true;
		}

		/// <summary>
		/// Base default: each get returns a new empty construction and values written through set
		/// are discarded.
		/// </summary>
		public virtual gmObjectLine.gmInternalVolumeConstruction InternalVolumeConstruction
		{
			get
			{
				return new gmObjectLine.gmInternalVolumeConstruction();
			}
			set
			{
			}
		}

		UserDefinedFormulaContainer IUserDefinedFormula.GetUserDefinedFormulaData()
		{
			return InternalUserDefinedFormula;
		}

		/// <summary>
		/// Null when there is no internal line.
		/// </summary>
		public IFGeometricCurveComplex IFGetComplexCurveData()
		{
			return GetInternalLine()?.CommonLineObject;
		}

		public void IFUpdateData(InteractiveObjectData objdata)
		{
			RebuildAndRedraw();
		}

		/// <summary>
		/// Returns an empty string without valid stations; station texts lose every "+" sign, so a
		/// text like "1+250.000" becomes "1250.000".
		/// </summary>
		public string GetStationInfo()
		{
			if (!HasAxisStations()) return "";

			// Start and end closer than 0.001 count as a single station, e.g. 12.0000 and 12.0004
			// give "<axis> at <start>", while 12.0 and 12.5 give "<axis> from <start> to <end>".
			if (System.Math.Abs(AxisStations.EndStation - AxisStations.StartStation) < 0.001)
				return AxisStations.AxisName + " at " + AxisStations.AxisStartStationText.Replace("+", "");
			else
				return AxisStations.AxisName + " from " + AxisStations.AxisStartStationText.Replace("+", "") + " to " + AxisStations.AxisEndStationText.Replace("+", "");
		}

		/// <summary>
		/// Reacts only to property-change events; all other event types are ignored.
		/// </summary>
		public void CallCommonNodeEvent(CommonDataNodeEvent nodeevent)
		{
			if (nodeevent.EventType == CommonDataNodeEvent.EventTypeDef.PropertyChange)
			{
				// A line whose width is practically zero takes the width of the first position
				// linked to the event node, e.g. width 0 with a first position width of 0.3
				// becomes 0.3; with no positions the width stays unchanged.
				if (this is gmObjectLine)
				{
					gmObjectLine gmObjectLine = (gmObjectLine)this;
					if (gmObjectLine.LineWidth < 0.0001)
					{
						List<CommonDataPositionInfo> positionListInfo = GetPositionListInfo(nodeevent.EventNode);
						if (positionListInfo.Count > 0) gmObjectLine.LineWidth = positionListInfo[0].Position.Width;
					}
				}
				RebuildAndRedraw();
			}
		}

		public void BuildingObjectsConnectRebuildData(bool performcomplete)
		{
			PerformBuildingObjectsConnectRebuildData();
		}

		/// <summary>
		/// Order matters: object data is rebuilt before the buffer redraws it, and the module and
		/// UI node trees are refreshed only afterwards so they show the rebuilt state.
		/// </summary>
		public void PerformBuildingObjectsConnectRebuildData()
		{
			BuildObjectData();
			GetDrawDataBuffer().Redraw();
			gmModuleInterface._Instance.RefreshBufferedNodes();
			gmModuleInterface._Instance.RefreshModuleNodes();
			gmModuleUI._Instance.ReloadNodes();
		}

		/// <summary>
		/// The first call stores the line from GetVolumeCreationLine, later calls return the stored
		/// one; if that call yields null, the next call tries again.
		/// </summary>
		public CommonDataNamedLine BuildingObjectsGetCalculationLine()
		{
			if (TemporaryBuildingObjectLine == null)
			{
				TemporaryBuildingObjectLine = GetVolumeCreationLine();
			}
			return TemporaryBuildingObjectLine;
		}

		/// <summary>
		/// Moves the object's work-object node into the named group through the global group data;
		/// RemoveObjectFromGroup does the same with an empty group name.
		/// </summary>
		public void AddObjectToGroup(string groupname)
		{
			gmWorkObject workObject = gmModuleInterface._Instance.GetWorkObject(this);
			gmModuleInterface._Instance.GetGlobalObjectGroupData().ChangeObjectGroup(workObject.gmNode, groupname);
		}

		public void RemoveObjectFromGroup()
		{
			gmWorkObject workObject = gmModuleInterface._Instance.GetWorkObject(this);
			gmModuleInterface._Instance.GetGlobalObjectGroupData().ChangeObjectGroup(workObject.gmNode, string.Empty);
		}

		/// <summary>
		/// Without an additional group name, the group named "Allgemein" is looked up; otherwise
		/// the named group is. Nothing happens if no such group exists.
		/// </summary>
		public void PerformUpdateGroupSubNodeDisplayName()
		{
			gmObjectGroupData.gmObjectGroupNamed gmObjectGroupNamed = null;
			gmObjectGroupNamed = ((!(additionalGroupName != "")) ? gmModuleInterface._Instance.GetGlobalObjectGroupData().GetGroupByName("Allgemein") : gmModuleInterface._Instance.GetGlobalObjectGroupData().GetGroupByName(additionalGroupName));
			gmObjectGroupNamed?.PerformUpdateSubDisplayName(this);
		}

		/// <summary>
		/// Equal only if both objects have the same runtime type, both have a named line, the
		/// vertex counts match and every vertex pair lies within 0.0001 of each other; e.g. points
		/// 0.00005 apart still match. other must not be null because GetType is called on it.
		/// </summary>
		public virtual bool IsGeometricalEqual(gmObjectBase other)
		{
			bool isEqual = false;
			double tolerance = 0.0001;
			if (GetType().Equals(other.GetType()))
			{
				CommonDataNamedLine ownLine = GetCommonDataNamedLine();
				CommonDataNamedLine otherLine = other.GetCommonDataNamedLine();
				if (ownLine != null && otherLine != null && ownLine.VertexList.Count == otherLine.VertexList.Count)
				{
					isEqual = true;
					for (int i = 0; i < ownLine.VertexList.Count; i++)
					{
						InterfacePointBase ownVertex = ownLine.VertexList[i];
						InterfacePointBase otherVertex = otherLine.VertexList[i];
						if (GeoTool.Get().PointDistance(ownVertex, otherVertex) > tolerance)
						{
							isEqual = false;
							break;
						}
					}
				}
			}
			return isEqual;
		}

		public gmContainerEasyAZ getContainerEasyAZ()
		{
			return containerEasyAZ;
		}

		/// <summary>
		/// Creates the container only once; repeated calls keep the existing instance.
		/// </summary>
		public void CreateContainerEasyAZ()
		{
			if (containerEasyAZ == null)
			{
				containerEasyAZ = new gmContainerEasyAZ();
			}
		}

		public clsCalculationLink getCalculationLink()
		{
			return clsCalculationLinkInstance;
		}

		public Guid KostentraegerID
		{
			get
			{
				return clsCalculationLinkInstance.KtID;
			}
			set
			{
				clsCalculationLinkInstance.KtID = value;
			}
		}

		public Guid OrtID
		{
			get
			{
				return clsCalculationLinkInstance.GarvotorOrtID;
			}
			set
			{
				clsCalculationLinkInstance.GarvotorOrtID = value;
			}
		}

		public bool IsSelectableObject => true;

		/// <summary>
		/// Duplicate vertices are removed before transforming the line. The object is rebuilt and
		/// redrawn only if the line or the stationed-area axis was actually transformed.
		/// </summary>
		public virtual void Transform(transformationDefinitionBase transform)
		{
			bool transformed = false;
			CommonDataNamedLine commonDataNamedLine = GetCommonDataNamedLine();
			if (commonDataNamedLine != null)
			{
				commonDataNamedLine.RemoveDoubleVertices();
				commonDataNamedLine.Transform(transform);
				transformed = true;
			}
			if (internalStationedArea?.MiddleAxisLine != null)
			{
				internalStationedArea.MiddleAxisLine.Transform(transform);
				transformed = true;
			}
			if (transformed)
			{
				BuildObjectData();
				GetDrawDataBuffer().Redraw();
			}
		}

		/// <summary>
		/// Same flow as Transform, but uses the project variant of the transformation on both the
		/// line and the stationed-area axis.
		/// </summary>
		public virtual void TransformProject(transformationDefinitionBase transform)
		{
			bool transformed = false;
			CommonDataNamedLine commonDataNamedLine = GetCommonDataNamedLine();
			if (commonDataNamedLine != null)
			{
				commonDataNamedLine.RemoveDoubleVertices();
				commonDataNamedLine.TransformProject(transform);
				transformed = true;
			}
			if (internalStationedArea?.MiddleAxisLine != null)
			{
				internalStationedArea.MiddleAxisLine.TransformProject(transform);
				transformed = true;
			}
			if (transformed)
			{
				BuildObjectData();
				GetDrawDataBuffer().Redraw();
			}
		}

		/// <summary>
		/// The container just added is the last one, so the area and volume properties, formatted
		/// with three decimals, attach to this object's display triangulation.
		/// </summary>
		public virtual void GetInternalTriangulationData(zalroRia.garvotor_interface_triangulation_data data)
		{
			data.AddTriangulationContainer(displayTriangulation, Name, DisplayVolumeColor);
			zalroRia.garvotor_interface_triangulation_data.ContainerEntry lastContainer = data.GetLastContainer();
			lastContainer.Properties.Get().SetProperty("Oberflaeche", garvotorFormat.format(displayTriangulation.CalculateArea3D(), 3), "");
			lastContainer.Properties.Get().SetProperty("Volume", garvotorFormat.format(displayTriangulation.CalculateVolume(), 3), "");
		}

		/// <summary>
		/// Builds a pipe along the axis from pStart to pEnd. Any exception from Perform is
		/// swallowed, so the returned volume can hold no triangles.
		/// </summary>
		protected static gmVolumeObject CreatePointCylinder(GeometrieManager.GeoPoint3D pStart, GeometrieManager.GeoPoint3D pEnd)
		{
			zalroRia.TriangulatedExtrusion triangulatedExtrusion = new zalroRia.TriangulatedExtrusion();
			gmVolumeObject gmVolumeObject = new gmVolumeObject(new zalroRia.VolumeObject3D());
			triangulatedExtrusion.CS.CreateByOriginAndDirection(pStart, pEnd);
			triangulatedExtrusion.CreatePipe(0.25, 0.0, 0.5, closeCaps: true, 10);
			try
			{
				triangulatedExtrusion.Perform(gmVolumeObject.InternalVolume._Container);
			}
			catch
			{
			}
			return gmVolumeObject;
		}

		/// <summary>
		/// allLayers collects the layers of every layer definition. The dictionary is filled only
		/// when createCalculationProperties is set, there is exactly one layer definition and the
		/// layer count equals the quantity count; then layer i is paired with quantity i, skipping
		/// layers without positions and layers already present.
		/// </summary>
		public Dictionary<garvotor_interface_oberbauten3D_schicht, List<mengenObj>> GetLayerMengenList(List<mengenObj> gmObj, bool createCalculationProperties, out List<garvotor_interface_oberbauten3D_schicht> allLayers)
		{
			Dictionary<garvotor_interface_oberbauten3D_schicht, List<mengenObj>> dictionary = new Dictionary<garvotor_interface_oberbauten3D_schicht, List<mengenObj>>();
			allLayers = new List<garvotor_interface_oberbauten3D_schicht>();
			foreach (gmLayerConnectionLocal.LayerDefinition layer in LayerMacroObject.LayerList)
			{
				if (layer.InternalLayerDef != null)
				{
					List<garvotor_interface_oberbauten3D_schicht> layers = layer.InternalLayerDef.IF_GetSchichten();
					allLayers.AddRange(layers);
					if (createCalculationProperties && layerMacroObject.LayerList.Count == 1 && layers.Count == gmObj.Count)
					{
						for (int i = 0; i < layers.Count; i++)
						{
							garvotor_interface_oberbauten3D_schicht garvotor_interface_oberbauten3D_schicht = layers[i];
							if (garvotor_interface_oberbauten3D_schicht.IF_GetPositionListComplete().ToList().Count > 0 && !dictionary.ContainsKey(garvotor_interface_oberbauten3D_schicht))
							{
								dictionary[garvotor_interface_oberbauten3D_schicht] = new List<mengenObj> { gmObj[i] };
							}
						}
					}
				}
			}
			return dictionary;
		}

		public virtual void PerformExportCPIXML(CpixmlExportTool tool, CpixmlExportTool.Part mainpart, ICPIXMLExportOptions options)
		{
			// Point symbols are rejected before any export work is done.
			if (this is gmObjectPointsymbol)
			{
				throw new InvalidOperationException();
			}
			
			bool hasExportData = false;
			// Set only by the triangulation fallback below; it decides whether an extra
			// triangulation volume is written at the end.
			bool exportTriangulation = false;
			List<gmVolumeObject> allVolumes = new List<gmVolumeObject>();
			gmVolumeContainer volumeContainer = GetVolumeContainer();
			if (volumeContainer != null)
			{
				// Stored volume objects count as export data and are exported one by one in the
				// loop further down.
				if (volumeContainer.volumeObjectList.Count > 0)
				{
					hasExportData = true;
					allVolumes.AddRange(volumeContainer.volumeObjectList);
				}
				if (IsVolumeConstruction() && this is gmObjectLine)
				{
					garvotorMessageBox.ShowMessage("Testweise mit Volumen für CPI LineString", "Debug");
				}
			}
			// A layer system alone is also enough to export; any exception while reading it is
			// ignored and leaves hasExportData unchanged.
			try
			{
				if (LayerMacroObject.LayerList.Count > 0)
				{
					hasExportData = true;
				}
			}
			catch
			{
			}
			try
			{
				// The triangulation is only a fallback. It is used when the object has neither
				// volumes nor a layer system, and exportTriangulation then adds one extra volume built from the
				// triangulation at the end of the export.
				if (!hasExportData && displayTriangulation.GetTriangleCount() > 0)
				{
					hasExportData = true;
					exportTriangulation = true;
				}
			}
			catch
			{
			}
			// Objects without volumes, layers or triangles produce no CPIXML part at all.
			if (!hasExportData)
			{
				return;
			}
			// The DA11 export is reset with clearData, restricted to results and run for this
			// single work object before any lookup into gmExportDA11.PositionDictionary below; the
			// returned quantities are paired with layers for QTO output.
			gmWorkObject workObject = gmModuleInterface._Instance.GetWorkObject(this);
			List<torvaRel.CommonDataPosition> positionListComplete = workObject.GetPositionListComplete();
			exportD11._Instance.iniExportLocal(clearData: true);
			exportD11._Instance._OnlyResults = true;
			List<mengenObj> quantities = gmExportDA11.saveSingleWorkObject(workObject, "");
			exportD11._Instance.createGM_DA11Lines();
			// One child part per object; name, type and extra properties are attached to the part
			// before its volumes.
			CpixmlExportTool.Part part = mainpart.NewChild(GetCPIName());
			part.AddPropertyString("Name", part.Name, options.PropertyPrefix);
			part.AddPropertyString("Type", GetCPIType(), options.PropertyPrefix);
			AddExtraProperties(part);
			List<garvotor_interface_oberbauten3D_schicht> allLayers = new List<garvotor_interface_oberbauten3D_schicht>();
			Dictionary<garvotor_interface_oberbauten3D_schicht, List<mengenObj>> dictionary = new Dictionary<garvotor_interface_oberbauten3D_schicht, List<mengenObj>>();
			// Same pairing rule as GetLayerMengenList, switched on by the QTO mode instead of a
			// flag: with one layer definition and as many layers as quantities, layer i gets
			// quantity i.
			bool qto = options.QtoMode != QtoExportModes.None;
			foreach (gmLayerConnectionLocal.LayerDefinition layer in layerMacroObject.LayerList)
			{
				if (layer.InternalLayerDef != null)
				{
					List<garvotor_interface_oberbauten3D_schicht> layers = layer.InternalLayerDef.IF_GetSchichten();
					allLayers.AddRange(layers);
					if (qto && layerMacroObject.LayerList.Count == 1 && layers.Count == quantities.Count)
					{
						for (int i = 0; i < layers.Count; i++)
						{
							garvotor_interface_oberbauten3D_schicht garvotor_interface_oberbauten3D_schicht = layers[i];
							if (garvotor_interface_oberbauten3D_schicht.IF_GetPositionListComplete().ToList().Count > 0 && !dictionary.ContainsKey(garvotor_interface_oberbauten3D_schicht))
							{
								dictionary[garvotor_interface_oberbauten3D_schicht] = new List<mengenObj> { quantities[i] };
							}
						}
					}
				}
			}
			// With positions, volume j is paired with position j and is exported only if that
			// position is found in the DA11 position dictionary. Without positions, volume j is
			// paired with layer j instead.
			for (int j = 0; j < allVolumes.Count; j++)
			{
				gmVolumeObject gmVolumeObject = allVolumes[j];
				if (positionListComplete.Count > 0)
				{
					CommonDataPosition commonDataPosition = positionListComplete[j];
					if (gmExportDA11.PositionDictionary.ContainsKey(commonDataPosition))
					{
						CpixmlExportTool.Volume volume = part.NewVolume();
						volume.GlobalID = gmVolumeObject.InternalVolume.GetID().GetGUID();
						volume.AddPropertyString("Type", "3DWorks_Element", options.PropertyPrefix);
						volume.AddTriangles(gmVolumeObject.InternalVolume._Container);
						// Line objects also get a length representation: their curve is copied
						// with arcs replaced and turned into a 3D line.
						if (this is gmObjectLine gmObjectLine)
						{
							volume.LengthRepresentation = gmObjectLine.InternalLine.CommonLineObject.CreateCopyWithoutArcs(2.0, fullCopy: false).ToGeoLine3D();
						}
						lvPosition lvPosition = gmExportDA11.PositionDictionary[commonDataPosition];
						GetD11Parameters(positionListComplete, j, gmVolumeObject, out var errorInValue, out var volumeup);
						volume.Name = GetCPIName();
						volume.Material = tool.AddOrGetTempMaterialByColor(gmVolumeObject.InternalVolume._Color);
						string formula;
						if (this is gmObjectPointsymbol)
						{
							double quantity = ((volumeup != 0.0) ? volumeup : 1.0);
							formula = ((!(positionListComplete[j].UserFactor != string.Empty)) ? garvotorFormat.format(quantity, 0) : ($"({quantity:N1})*({positionListComplete[j].UserFactor})"));
							formula += "";
						}
						else
						{
							formula = lvPosition.getDA11Formula91(volumeup, errorInValue, createComment: false);
						}
						// The formula text is evaluated and rounded to three decimals, e.g. a
						// result of 12.34567 gives 12.346; a formula that fails to evaluate leaves
						// the amount at 0.
						double amount = 0.0;
						if (Parser.TryEvaluate(formula, out var value))
						{
							amount = System.Math.Round(value, 3);
						}
						SetVolumeAttributesForCPI(volume, commonDataPosition, amount, options);
					}
				}
				else
				{
					// Layer volumes get the layer's attributes, then every convertible property of
					// the volume and of its component type; properties that fail conversion are
					// dropped.
					if (LayerMacroObject != null && LayerMacroObject.LayerList.Count > 0)
					{
						CpixmlExportTool.Volume layerVolume = part.NewVolume();
						layerVolume.GlobalID = gmVolumeObject.InternalVolume.GetID().GetGUID();
						layerVolume.AddPropertyString("Type", "3DWorks_Element", options.PropertyPrefix);
						layerVolume.AddTriangles(gmVolumeObject.InternalVolume._Container);
						if (this is gmObjectLine gmObjectLine2)
						{
							layerVolume.LengthRepresentation = gmObjectLine2.InternalLine.CommonLineObject.CreateCopyWithoutArcs(2.0, fullCopy: false).ToGeoLine3D();
						}
						garvotor_interface_oberbauten3D_schicht iNF_SCHICHT = allLayers[j];
						SetVolumeAttributesForCPI(layerVolume, iNF_SCHICHT, options, dictionary);
						foreach (PropertyBase listOfProperty in gmVolumeObject.InternalVolume.Properties.Get().ListOfProperties)
						{
							if (CpixmlExportTool.PropertyBaseCpixml.TryConvertFromToolProperty(listOfProperty, out var propertyCpi, options.PropertyPrefix))
							{
								layerVolume.AddProperty(propertyCpi);
							}
						}
						if (gmVolumeObject.InternalVolume.ComponentType != null)
						{
							layerVolume.PropertySet.UnionWith(gmVolumeObject.InternalVolume.ComponentType.GetAllProperties().Select(delegate(PropertyBase c)
							{
								CpixmlExportTool.PropertyBaseCpixml converted;
								return CpixmlExportTool.PropertyBaseCpixml.TryConvertFromToolProperty(c, out converted, options.PropertyPrefix) ? converted : null;
							}).NotNull());
						}
					}
					else
					{
						// Without positions or layers the volume is not exported and only an info
						// entry naming the object is logged.
						solvino.GARVOTOR_errorList._Instance.addInfo("Volume Objekt wurde erstellt als Export Vorbereitung, Volume ohne Layersystem für Cpi LS: " + Name);
					}
				}
			}
			if (!exportTriangulation)
			{
				return;
			}
			// Fallback volume named like the part and coloured with DisplayVolumeColor; a Type
			// property is added only when GetCPIType returns non-blank text.
			CpixmlExportTool.Volume triangulationVolume = part.NewVolume(GetCPIName());
			triangulationVolume.Material = tool.AddOrGetTempMaterialByColor(DisplayVolumeColor);
			triangulationVolume.AddPropertyString("Name", triangulationVolume.Name, options.PropertyPrefix);
			string cPIType = GetCPIType();
			if (!string.IsNullOrWhiteSpace(cPIType))
			{
				triangulationVolume.AddPropertyString("Type", cPIType, options.PropertyPrefix);
			}
			// The calculation triangulation is used for the area modes that compute from it; all
			// other modes export the display triangulation.
			if (AreaCalculationMode == AreaCalculationModeDef.Triangulation || AreaCalculationMode == AreaCalculationModeDef.HorizonCut)
			{
				triangulationVolume.AddTriangles(calculationTriangulation);
			}
			else
			{
				triangulationVolume.AddTriangles(displayTriangulation);
			}
			// The quantity comes from the first position's sum value: its text has commas turned
			// into dots and is parsed culture-independently, e.g. "12,5" becomes 12.5. If the
			// position is not in the dictionary, no quantity attributes are set.
			if (positionListComplete.Count > 0)
			{
				CommonDataPosition firstPosition = positionListComplete[0];
				if (gmExportDA11.PositionDictionary.ContainsKey(firstPosition))
				{
					string sumValueText = gmExportDA11.PositionDictionary[firstPosition].posSumValue.ToString().Replace(",", ".");
					SetVolumeAttributesForCPI(triangulationVolume, firstPosition, double.Parse(sumValueText, System.Globalization.CultureInfo.InvariantCulture), options);
				}
			}
			else
			{
				// Without any positions, the volume gets attributes that carry no position or
				// quantity.
				SetVolumeAttributesForCPI(triangulationVolume, options);
			}
		}

		/// <summary>
		/// Adds every property from GetExtraProperties to the given entity, in list order.
		/// </summary>
		protected void AddExtraProperties(CpixmlExportTool.Entity entity)
		{
			GetExtraProperties().ForEach(delegate(CpixmlExportTool.PropertyBaseCpixml c)
			{
				entity.AddProperty(c);
			});
		}
	}
}
