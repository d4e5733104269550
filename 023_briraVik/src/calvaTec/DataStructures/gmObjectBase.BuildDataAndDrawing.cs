/*
 * Keeps the object's plain data properties and the steps that rebuild its derived geometry, labels
 * and volumes from its outline. BuildObjectData first sets owner links on the outline and its
 * vertices, then calls the overridable SubBuildObjectData, computes the area, builds volume data
 * and redraws the draw buffer, which is created on first use. BuildVolumeData hands the volume
 * creation line to the layer macro, and PerformVolumeCheck then lifts the resulting volumes by
 * layer thickness, position thickness and a Z offset. The two triangulation builders fill
 * calculationTriangulation and displayTriangulation from the internal line, with linked subtract
 * objects cut out. Many virtual members return empty defaults for subclasses to override.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ObreDex;
using GeometrieManager;
using ixderen;
using torvaRel;
using sytaTec;
using telsaLor;
using caldero;
using fenreNo;
using fennoNor;
using solsaBex;
using jaldavex;
using lorlaZa;
using galnono;
using zalroRia;
using norviRo;
using talbeNia;
using static talbeNia.filterFramework;
using callator;
using galvoTo;
using dalbetia;
using fennoNor.selbeLor;
using System.Windows.Forms;


namespace calvaTec.DataStructures
{
	public partial class gmObjectBase : BaseClassReferenceGUID, SerializationInterface, garvotor_interface_drawable, garvotor_interface_bufferedDrawable, isl_interface_property, garvotor_interface_grip, dalbetia_interface, garvotor_interface_remove, garvotor_interface_commonnode_external, garvotor_interface_named_curve, garvotor_interface_getSegmentCurve, garvotor_interface_triangulation, garvotor_rk_connection, garvotor_interface_transformable, garvotor_interface_CalculationLink, garvotor_interface_commonnode_event, IFGeometricCurveComplexAccess, IFInteractiveFunction, IUserDefinedFormula, isl_interface_cpixml_export, garvotor_interface_gmObjectBase, garvotor_interface_node_displayname, garvotor_interface_bufferedDrawable_specialSelectionMode, garvotor_interface_objectInformation, isl_interface_objectSelection, garvotor_interface_interactiveSelection, garvotor_interface_node_iconname, garvotor_interface_DA11_childCoupleObject, IPlanFrameAssignedObject, isl_interface_UndoObject, IBillingCriteriaContainer, IGeoInsideSelection, IGlobalChangeable, IFilterSpatialInsidePolygon, IGeoExtentable, ILinkedObjects, IRecalculateData, UndoBaseSolution.IUndoConnection, IInteractiveObjectStateAccess, INodeVisibility
	{
		/// <summary>
		/// Public entry that delegates to the protected virtual method, so an override can renew
		/// more IDs than the base, which renews only the object's own ID.
		/// </summary>
		public void SetAllNewGuids() {
			SetAllNewGuidsInternal();
		}

		protected virtual void SetAllNewGuidsInternal() {
			GetID().CreateNewID();
		}

		public override string ToString()
		{
			// The same display text, built with argument true, also forms the first line of the
			// info text in RefreshInfoText.
			return GetDisplayName(true);
		}

		public CommonDataNamedLine GetCommonDataNamedLine()
		{
			// The base GetInternalLine returns null, so this yields null unless a subclass
			// supplies a line.
			gmInternalLine internalline = GetInternalLine();
			if (internalline == null)
			{
				return null;
			}
			return internalline.CommonLineObject;
		}

		public virtual CommonDataNamedLine IF_GetSegmentLine() {
			return GetCommonDataNamedLine();
		}

		public CommonDataObjectNode OwnObjectNode
		{
			get { return ownObjectNode; }
			set { ownObjectNode = value; }
		}        

		public string AdditionalGroupName
		{
			get { return additionalGroupName; }
			set
			{
				// The placeholder choice "-keine-" is stored as an empty string, meaning no
				// additional group.
				if (value.CompareTo("-keine-") == 0)
				{
					value = string.Empty;
				}

				additionalGroupName = value;
			}
		}

		public RKConnectionData GetRKData()
		{
			return RKData;
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string SecondName
		{
			get { return secondName; }
			set { secondName = value; }
		}

		public string ObjectType
		{
			get { return objectType; }
			set { objectType = value; }
		}

		public string CalculatedFullName
		{
			get { return calculatedFullName; }
			set { calculatedFullName = value; }
		}

		public virtual string getQTO_Name()
		{
			return calculatedFullName;
		}

		public bool FlagAddToDA11
		{
			get { return flagAddToDA11; }
			set { flagAddToDA11 = value; }
		}

		public double PartCount
		{
			get { return partCount; }
			set { partCount = value; }
		}

		public double CalculatedArea
		{
			get { return calculatedArea; }
			set { calculatedArea = value; }
		}

		public double OwnArea
		{
			get { return ownArea; }
			set { ownArea = value; }
		}

		public string FormattedValueString
		{
			get { return formattedValueString; }
			set { formattedValueString = value; }
		}

		public double ExtrusionHeight
		{
			get { return extrusionHeight; }
			set { extrusionHeight = value; }
		}

		public string CutHorizonKZ
		{
			get { return cutHorizonKZ; }
			set { cutHorizonKZ = value; }
		}

		public double VolumeOffsetZ
		{
			get { return volumeOffsetZ; }
			set { volumeOffsetZ = value; }
		}

		public string PlotFrameName
		{
			get { return plotFrameName; }
			set { plotFrameName = value; }
		}

		public GARVOTORStyleSurface StyleSurface
		{
			// The value lives in a link object, and the getter casts whatever is linked, so a
			// linked object of another type throws InvalidCastException.
			get { return (GARVOTORStyleSurface)styleSurface.GetLink(); }
			set { styleSurface.SetLink(value); }
		}

		public AreaCalculationModeDef AreaCalculationMode
		{
			get { return areaCalculationMode; }
			set { areaCalculationMode = value; }
		}

		public gmLayerConnectionLocal LayerMacroObject
		{
			get { return layerMacroObject; }
			set { layerMacroObject = value; }
		}

		public List<gmObjectLink> SubtractObjectLinkList
		{
			// There is no setter, so the list instance stays fixed and callers change it in place.
			get { return subtractObjectLinkList; }
		}

		/// <summary>
		/// Scans the links one by one and compares each linked object with object.Equals, which
		/// also accepts null on either side.
		/// </summary>
		public bool SubObjectListContains(gmObjectBase gmobj)
		{
			bool returnval = false;

			foreach (gmObjectLink link in subtractObjectLinkList)
			{
				if (object.Equals(link.GetObject(), gmobj))
				{
					returnval = true;
					break;
				}
			}

			return returnval;
		}

		/// <summary>
		/// Removes only the first matching link and returns whether one was found.
		/// </summary>
		public bool SubObjectListRemove(gmObjectBase gmobj)
		{
			bool returnval = false;

			foreach (gmObjectLink link in subtractObjectLinkList)
			{
				if (object.Equals(link.GetObject(), gmobj))
				{
					subtractObjectLinkList.Remove(link);
					returnval = true;
					// Leaving the loop right after Remove matters, because the foreach enumerator
					// would throw InvalidOperationException on its next step over the changed
					// list.
					break;
				}
			}

			return returnval;
		}

		public TriangulationContainer CalculationTriangulation
		{
			get { return calculationTriangulation; }
			set { calculationTriangulation = value; }
		}

		public TriangulationContainer DisplayTriangulation
		{
			get { return displayTriangulation; }
			set { displayTriangulation = value; }
		}

		public List<gmInternalText> InternalTextList
		{
			get { return internalTextList; }
			set { internalTextList = value; }
		}

		public PosFlagOptionsGM InternalPosFlagOptions
		{
			get { return internalPosFlagOptions; }
			set { internalPosFlagOptions = value; }
		}

		public gmStationedArea InternalStationedArea
		{
			get { return internalStationedArea; }
			set { internalStationedArea = value; }
		}

		public bool IsStationedAreaVisible
		{
			get { return isStationedAreaVisible; }
			set { isStationedAreaVisible = value; }
		}

		/// <summary>
		/// Passes through to the stationed area; without one it reads as false and assignments are
		/// ignored.
		/// </summary>
		public bool ShowStationedAreaTotalLaneWidth
		{
			get 
			{ 
				if (internalStationedArea == null)
				{
					return false;
				}

				return internalStationedArea.ShowTotalLaneWidth; 
			}
			set 
			{
				if (internalStationedArea == null)
				{ 
					return;
				}

				internalStationedArea.ShowTotalLaneWidth = value; 
			}
		}

		public bool IsRKCalculationResult
		{
			get { return isRKCalculationResult; }
			set { isRKCalculationResult = value; }
		}

		public bool DisplayArchRise
		{
			get { return displayArchRise; }
			set { displayArchRise = value; }
		}

		public string ArchRisePrefix
		{
			get { return archRisePrefix; }
			set { archRisePrefix = value; }
		}

		public garvotor_interface_DA11_parentCoupleLink DA11CoupleLink
		{
			get { return da11CoupleLink; }
			set { da11CoupleLink = value; }
		}

		public SegmentLabelState SegmentLabeling
		{
			get { return segmentLabeling; }
			set { segmentLabeling = value; }
		}

		public string TrianglePrefix
		{
			get { return trianglePrefix; }
			set { trianglePrefix = value; }
		}

        public Color DrawingExportColor
        {
			get { return _drawingExportColor; }
			set { _drawingExportColor = value; }
		}

        /// <summary>
        /// Creates the buffer on the first call and returns the same instance afterwards.
        /// </summary>
        public DrawDataBuffer GetDrawDataBuffer()
		{
			if (InternalDrawingBuffer == null)
			{
				InternalDrawingBuffer = new DrawDataBuffer();
				// Both the 2D and 3D sides draw through the module's shared graphic connection.
				InternalDrawingBuffer.OwnGL2D.ModuleGraphic = gmModuleInterface._Instance.graphicConnection;
				InternalDrawingBuffer.OwnGL3D.ModuleGraphic = gmModuleInterface._Instance.graphicConnection;
				InternalDrawingBuffer.OwnerModule = gmModuleInterface._Instance;

				// Visibility is copied from the node only when the buffer is created, and only if
				// a node is set at that moment.
				if (ownObjectNode != null)
				{
					InternalDrawingBuffer.SetVisibility(ownObjectNode.IsVisible);
				}
			}
			return InternalDrawingBuffer;
		}
		
		/// <summary>
		/// The base draws nothing and reports success; drawObjectLocal forwards here and ignores
		/// isSubOverlayMode.
		/// </summary>
		public virtual bool drawObject(localDisplayList GL) {
			return true;
		}

		public virtual bool drawObjectLocal(localDisplayList GL, bool isSubOverlayMode) {
			return drawObject(GL);
		}

		public virtual GeoExtents GetExtents() {
			return new GeoExtents();
		}

		public virtual bool GetPosflagPoint(GeoPoint basepoint, GeoPoint posflagpoint) {
			return false;
		}
		
		/// <summary>
		/// IsNotificationActive is cleared while the grip is handled; because the catch swallows
		/// every exception, the flag is set back in all cases.
		/// </summary>
		public virtual void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
		{
		    IsNotificationActive = false;            

		    try
			{
                // Grip points are switched on for the line before the line processes the grip.
                GetInternalLine().CommonLineObject.SetGripPointsOn();
                GetInternalLine().CommonLineObject.GripFunction(grip);

                // The object is rebuilt only when the grip tool is changing the object, not for
                // other grip functions.
                if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
                {
                    RebuildAndRedraw(true);
                }
            }
            catch
            {
            }         
            IsNotificationActive = true;
        }

		public virtual garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info) {
			return null;
		}

		public virtual void CallOnNotification(NotificationBaseClass data)
		{
			
		}
	
		/// <summary>
		/// Every object of this class reports itself as removable, and removal hands the object's
		/// node to the module and reports true.
		/// </summary>
		public bool IsRemoveableObject()
		{
			return true;
		}

		public bool RemoveObject(garvotor_interface_remove_data data)
		{
			gmModuleInterface._Instance.RemoveObjectNode(this, true);
			return true;
		}						

		/// <summary>
		/// Returning null makes BuildVolumeData skip the layer calculation.
		/// </summary>
		public virtual CommonDataNamedLine GetVolumeCreationLine()
		{
			if (GetInternalLine() != null)
			{
				return GetInternalLine().CommonLineObject;
			}
			return null;
		}

		//
		// this function calculates the total translation value for the created volumes
		//
		public double CalculateVolumeTranslationOffset()
		{
			double returnval = 0;

			// caluculate layer thickness effect
			if (LayerMacroObject.LayerList.Count > 0)
			{
				foreach (gmLayerConnectionLocal.LayerDefinition layerDef in LayerMacroObject.LayerList)
				{
					foreach (garvotor_interface_oberbauten3D_schicht schicht in layerDef.InternalLayerDef.IF_GetSchichten())
					{
						returnval += schicht.IF_GetDicke();
					}
				}
			}

			// calculate position thickness effect
			foreach (CommonDataPosition position in CommonDataPositionTool.GetPositionListComplete(gmModuleInterface._Instance.GetNodeByObject(this)))
			{
				returnval += position.Thickness;
			}

			return returnval;
		}

		/// <summary>
		/// Sets this object as ParentObject on the line, on each vertex and on each sub-vertex.
		/// </summary>
		public void SetLineVerticesParents()
		{
			gmInternalLine line = GetInternalLine();
			if (line != null)
			{
				line.CommonLineObject.ParentObject = this;
				
				foreach (gmVertex vertex in line.CommonLineObject.VertexList)
				{
					vertex.ParentObject = this;

					foreach (gmVertex.gmVertexSubVertex subVertex in vertex.SubVertexList)
					{
						subVertex.ParentObject = this;
					}
				}
			}

		}

		/// <summary>
		/// The owner links are set before the subclass rebuild runs, and the redraw comes last so
		/// the buffer shows the rebuilt data. CalculateOwnArea runs here and again at the end of
		/// BuildVolumeData.
		/// </summary>
		public void BuildObjectData()
		{
			SetLineVerticesParents();
			SubBuildObjectData(true);
			
			CalculateOwnArea();
			BuildVolumeData();

			GetDrawDataBuffer().Redraw();
		}

		/// <summary>
		/// The volume creation line is stored in TemporaryBuildingObjectLine and handed to the
		/// layer macro before PerformCalculation(this). The volume check runs even when there is no
		/// line, on whatever container already exists.
		/// </summary>
		public void BuildVolumeData()
		{
			if (GetVolumeCreationLine() != null)
			{
				// this calculation runs the layercalculation
				TemporaryBuildingObjectLine = GetVolumeCreationLine();
				layerMacroObject.CalculationLine = TemporaryBuildingObjectLine;
				layerMacroObject.PerformCalculation(this);
			}

			PerformVolumeCheck();
			CalculateOwnArea();
		}

		/// <summary>
		/// An absent or empty volume container ends the method early, which also skips
		/// PerformAfterVolumeCheck.
		/// </summary>
		public void PerformVolumeCheck()
		{
			gmVolumeContainer volumeContainer = GetVolumeContainer();
			if (volumeContainer == null)
			{
				return;
			}

			if (volumeContainer.volumeObjectList.Count < 1)
			{
				return;
			}

			// calculate the own translation
			// area

			double tZ = 0;

			// Only upward stacking lifts the volumes by the summed layer and position thickness;
			// VolumeOffsetZ is added in every case.
			if (VolumeStackDirection == VolumeStackDirectionDef.Updward)
			{
				tZ = CalculateVolumeTranslationOffset(); 
			}

			// offset
			tZ += VolumeOffsetZ;

			// Shifts smaller than 1e-5 are skipped; for example, an upward offset of 0.32 with
			// VolumeOffsetZ -0.32 gives 0, so no transform runs. After a transform the extents are
			// recalculated.
			if (Math.Abs(tZ) > 0.00001)
			{
				// translate...
				transformationDefinitionMoveRotateScale2D transDef = new transformationDefinitionMoveRotateScale2D();
				transDef.SetTranslation(0, 0, tZ);
				volumeContainer.Transform(transDef);
				volumeContainer.CalculateVolumeExtents();
			}

			PerformAfterVolumeCheck();
		}

		/// <summary>
		/// With a DA11 couple link whose original is set, returns the original's 3D transform of
		/// the triangulation; otherwise returns the passed instance unchanged.
		/// </summary>
		public TriangulationContainer PrepareTriangulationContainer(TriangulationContainer triangulation)
		{
			TriangulationContainer returnval = triangulation;

			isl_interface_DA11_parentCoupleObject cpo = null;
			if (da11CoupleLink != null) { cpo = da11CoupleLink.IF_GetOriginal(); }

			if (cpo != null)
			{
				returnval = (TriangulationContainer)cpo.IF_Transform3D(triangulation);
			}

			return returnval;
		}

		/// <summary>
		/// With a coupled original, builds a new container of transformed volumes and leaves the
		/// input untouched; otherwise returns the input itself, so callers may get either a new or
		/// the same container.
		/// </summary>
		public gmVolumeContainer PrepareVolumeContainer(gmVolumeContainer volumeContainer)
		{
			gmVolumeContainer returnval = new gmVolumeContainer();

			isl_interface_DA11_parentCoupleObject cpo = null;
			if (da11CoupleLink != null) { cpo = da11CoupleLink.IF_GetOriginal(); }

			if (cpo != null)
			{
				foreach (gmVolumeObject gmVolume in volumeContainer.volumeObjectList)
				{
					VolumeObject3D gmVolumeObject3D = (VolumeObject3D)cpo.IF_Transform3D(gmVolume.InternalVolume);
					returnval.volumeObjectList.Add(new gmVolumeObject(gmVolumeObject3D));
				}
			}
			else
			{
				returnval = volumeContainer;
			}

			return returnval;
		}

		public virtual void PerformAfterVolumeCheck()
		{

		}

		public virtual void BuildObjectDataAfterLoading()
		{

		}

		public virtual void SubBuildObjectData(bool refreshLabeling = false)
		{
			return;
		}

		public virtual void SubBuildObjectDataAfterLoading()
		{
			return;
		}

		public virtual gmInternalLine GetInternalLine()
		{
			return null;
		}

		//
		// returns true if volumecontainer present... overwrite by childobject
		//
		public virtual bool HasVolumeObjects()
		{
			return false;
		}

		/// <summary>
		/// True as soon as any layer definition exists, whether or not it has produced volumes.
		/// </summary>
		public bool HasVolumeObjectsByLayer()
		{
			if (LayerMacroObject.LayerList.Count > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool HasVolumeObjectsByPosition()
		{
			// Asks the module's work object for this object's complete position list.
			if (gmModuleInterface._Instance.GetWorkObject(this).GetPositionListComplete().Count > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// One refresh covers all layers once any definition is flagged repairAfterLoad; the flags
		/// are not cleared here.
		/// </summary>
		public void RepairLayerAfterLoading()
		{
			if (LayerMacroObject != null)
			{
				foreach (gmLayerConnectionLocal.LayerDefinition lDef in LayerMacroObject.LayerList)
				{
					if (lDef.repairAfterLoad == true)
					{
						RefreshLayerAfterLinking();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Volumes are rebuilt before the info text, whose position part is read from the node.
		/// </summary>
		public void RefreshLayerAfterLinking()
		{
			BuildVolumeData();
			RefreshInfoText();
		}

		//
		// refresh info text
		//
		public void RefreshInfoText()
		{
			CommonDataObjectNode node = gmModuleInterface._Instance.GetNodeByObject(this);

			string txt = GetDisplayName(true);
			if (txt.Length > 0) { txt += Environment.NewLine; }
			txt = txt + PositionTextTool.GetPositionText(node);

			CommonDataInfoTextTool._Instance.ChangeText(txt, node);
		}

		/// <summary>
		/// Redraws and reloads the node only; the text itself is not rebuilt here.
		/// </summary>
		public void RedrawInfoText()
		{
			GetDrawDataBuffer().Redraw();
			gmModuleInterface._Instance.ReloadObjectNode(this);
		}

		//
		// this function refreshes the poisition list in this object
		//
		public void RefreshPositionData()
		{
			CommonDataObjectNode node = gmModuleInterface._Instance.GetNodeByObject(this);

			// calculate the new nodelist
			// read other equal positions
			List<PositionStufe> nodePositionList = CommonDataPositionTool.GetPositionList(node);
			CommonDataPositionList newPositionList = CommonDataPositionTool.RefreshNodeData(node, nodePositionList, true);
		}

		//
		// refresh layer and or position data
		//
		public void RefreshLayerData()
		{
			if (LayerMacroObject != null)
			{
				foreach (gmLayerConnectionLocal.LayerDefinition lDef in LayerMacroObject.LayerList)
				{
					lDef.ResetLink();
				}
			}
		}

		public void RemovePositionData()
		{			
			gmModuleInterface._Instance.GetWorkObject(this).RemovePositionListComplete();
		}

		/// <summary>
		/// Clears the layer list and empties the volume container if there is one, without a
		/// redraw.
		/// </summary>
		public void RemoveLayerData()
		{
			LayerMacroObject.LayerList.Clear();

			gmVolumeContainer volumeContainer = GetVolumeContainer();
			if (volumeContainer != null)
			{
				volumeContainer.Clear();
			}
		}

		public void RemoveMacroData()
		{
			bool success = DeleteVolumeconstructionData();
		}

		/// <summary>
		/// The mode switches to Stationary only for a non-null area; stations are then calculated,
		/// the object is rebuilt and the module nodes and UI are reloaded.
		/// </summary>
		public void AddStationedArea(gmStationedArea stationedArea)
		{
			if (stationedArea != null)
			{
				areaCalculationMode = AreaCalculationModeDef.Stationary;
			}

			internalStationedArea = stationedArea;
			isStationedAreaVisible = true;

			bool success = internalStationedArea.CalculateStations();
			
			RebuildAndRedraw(false);

			// for UI refresh
			gmModuleInterface._Instance.RefreshBufferedNodes();
			gmModuleInterface._Instance.RefreshModuleNodes();
			gmModuleUI._Instance.ReloadNodes();
		}

		/// <summary>
		/// Only the Stationary mode falls back to Elling; any other mode is kept.
		/// </summary>
		public void RemoveStationedArea()
		{
			if (areaCalculationMode == AreaCalculationModeDef.Stationary)
			{
				areaCalculationMode = AreaCalculationModeDef.Elling;
			}



			internalStationedArea = null;

			RebuildAndRedraw(false);

			// for UI refresh
			gmModuleInterface._Instance.RefreshBufferedNodes();
			gmModuleInterface._Instance.RefreshModuleNodes();
			gmModuleUI._Instance.ReloadNodes();
		}

		public virtual gmVolumeContainer GetVolumeContainer()
		{
			return null;
		}

		public virtual CommonDataNamedLine GetOutline()
		{
			return GetCommonDataNamedLine();
		}
		
		/// <summary>
		/// Deep-copies the source's contents into the existing target instance through
		/// SerializationTool.
		/// </summary>
		public static void CopyObjectDataFromTo(gmObjectBase source, gmObjectBase target)
		{
			SerializationTool.DeepCopyInsideFromTo(source, target);		
		}
		
		/// <summary>
		/// With no internal line this returns before clearing, so the previous triangulation stays
		/// in place.
		/// </summary>
		protected void BuildCalculationTriangulationData(bool refreshLabeling = false)
		{
			TriangulationTool triTool = null;
			GeoPoint centerPoint = new GeoPoint();

			// standard-fall
			// build triangulation only for polylinear outlines right now...
			gmInternalLine internalline = GetInternalLine();
			if (internalline == null) { return; }

			// clear data	
			calculationTriangulation.Clear();

			try
			{
				triTool = new TriangulationTool();
				
				// special case: horizon cut
				if (areaCalculationMode == AreaCalculationModeDef.HorizonCut)
				{
					if (cutHorizonKZ.Length > 0)
					{
						isl_interface_dgmHorizon targetHorizon = InterfaceModuleDGM._Instance.IF_GetHorizonByKennziffer(cutHorizonKZ);
						
						if (targetHorizon == null)
						{
							DialogResult dr = garvotorMessageBox.ShowMessage("Das Horizont mit der Kennziffer " + cutHorizonKZ + " existiert nicht.", "Fehler!", new DialogResult[] { DialogResult.OK }, IconTypes.Error);
						}
						else
						{
							horizonCutTask cutTask = new horizonCutTask();
							cutTask.cutdgm = targetHorizon;
							cutTask.StandardProgressBarMessage = "Berechne überschnittenes Gelände zu Horizont " + cutHorizonKZ + "...";
							// The object's own outline is the first hull, followed by the outline
							// of each subtract object.
							cutTask.hullist.Add(internalline.CommonLineObject.CreatePolyline2D());

							// add subtract objects
							foreach (gmObjectLink link in SubtractObjectLinkList)
							{
								try
								{
									cutTask.hullist.Add(link.GetObject().GetInternalLine().CommonLineObject.CreatePolyline2D());
								}
								catch { }
							}

							// perform
							cutTask.PerformAsBackgroundTaskAndWait();

							// A cancelled cut shows an info box and leaves the triangulation
							// empty; otherwise the result is added and sorted by XY.
							if (cutTask.IsTaskCancelled())
							{
								DialogResult dr = garvotorMessageBox.ShowMessage("Die Berechnung wurde unterbrochen!", "Info", new DialogResult[] { DialogResult.OK }, IconTypes.Information);                                
							}
							else
							{							
								calculationTriangulation.AddData(cutTask.resultdgm.IF_GetTriangulationContainer() as TriangulationContainer);
								calculationTriangulation.SortTrianglesXY();
							}
						}
					}
				}
				else
				{
					// add own polygons
					
					// do not check for intersection...
					bool success = CommonDataLineTool.AddTriangulationData3D(triTool, internalline.CommonLineObject, false, false);

					// remove subtracts
					foreach (gmObjectLink link in SubtractObjectLinkList)
					{
						gmObjectBase objbase = link.GetObject();
						
						// Areas subtract their outline, while lines subtract their side line only
						// when they have a positive width and a side line exists.
						if (objbase is gmObjectArea)
						{
							success = CommonDataLineTool.AddTriangulationData3D(triTool, objbase.GetInternalLine().CommonLineObject, false, true);
						}
						else if (objbase is gmObjectLine)
						{
							gmObjectLine gmline = objbase as gmObjectLine;
							if (gmline != null)
							{
								if (gmline.LineWidth > 0 && gmline.TemporarySideLine != null)
								{
									success = CommonDataLineTool.AddTriangulationData3D(triTool, gmline.TemporarySideLine, false, true); 
								}
							}
						}
					}
					
					triTool.SetTriangulationContainer(calculationTriangulation);

					try
					{
						triTool.TriangulateWithSeedRandomization();
						calculationTriangulation.SortTrianglesXY();
					}
					catch
					{						
						// A failed triangulation leaves an empty container instead of partial
						// data.
						calculationTriangulation.Clear();
					}
				}


				// Labels are rebuilt only on request; because the outer catch swallows exceptions,
				// a failure in BuildLabelData can leave the text list partly filled.
				if (refreshLabeling)
				{

					internalTextList.Clear();
					BuildLabelData();
				}
				
				
			}
			catch
			{														
			}
		}

		public virtual void BuildLabelData()
		{
			gmInternalLine internalline = GetInternalLine();
			if (internalline == null) { return; }

			GeoConnectedCurve segmentLine = internalline.CommonLineObject.CreateGeoConnectedCurve();
			GeoObjectPolyline segmentLinePoly = segmentLine.CreatePolyline();

			// A counter-clockwise outline is reversed, together with its curve, so both run the
			// same way.
			if (segmentLinePoly.IsCounterClockwise() == true)
			{				
				segmentLinePoly.Reverse();				
				segmentLine.Reverse();
			}

			// Station texts are created only in Stationary mode, with an area present and visible.
			if (areaCalculationMode == AreaCalculationModeDef.Stationary)
			{
				if (internalStationedArea != null)
				{
					if (IsStationedAreaVisible == true)
					{
						internalStationedArea.CreateStationText();
					}
				}
			}

			if (displayArchRise == true)
			{
				// Arch-rise labels are made only in Elling or Triangulation mode.
				if (areaCalculationMode == AreaCalculationModeDef.Elling || areaCalculationMode == AreaCalculationModeDef.Triangulation)
				{
					// calculate
					Dictionary<int, ID11Arc> archArcDict = CalculateOwnArchRise();
					
					// label die arcs
					int scount = 1;
					// scount starts at 1 and advances only after an arc is labelled; with curves
					// line, arc, arc and keys 1 and 2, the line is passed over, the first arc gets
					// key 1 and the second gets key 2.
					foreach (GeoCurve curve in segmentLine.CurveList)
					{
						if (archArcDict.ContainsKey(scount))
						{
							GeoArc geoArc = curve as GeoArc;
							if (geoArc != null)
							{
								GeoPoint calcPoint = new GeoPoint();
								double calcAngle = 0;

								// get point in middle of segment
								bool pointOk = geoArc.GetPointAndAngleByValue(geoArc.GetLength() / 2, ref calcPoint, ref calcAngle);
								
								// text matrix point
								int matrixPoint = 2;
                                
								// ausrichtung auf 90 Grad checken
								double cAngle = calcAngle * 180 / Math.PI;
								// Rounding the degrees to six places makes a tangent of pi/2
								// compare as exactly 90 at the 90 and 270 boundaries.
								cAngle = Math.Round(cAngle, 6);

								if (segmentLinePoly.IsCounterClockwise() == true)
								{
									if (cAngle < 90 || cAngle > 270) { matrixPoint = 8; }
								}
								else
								{
									if (cAngle >= 90 && cAngle <= 270) { matrixPoint = 8; }
								}

								   
								ID11Arc archArc = archArcDict[scount];
								
								gmInternalDecimalValueText decText = new gmInternalDecimalValueText();																

								// linefootpoints
								bool success = GeoTool.Get().CalculatePointVector(calcPoint, -50, calcAngle, ref decText.LinePA);
								success = GeoTool.Get().CalculatePointVector(calcPoint, 50, calcAngle, ref decText.LinePE);

								decText.TextSize = 0.5;

								decText.MatrixPoint = matrixPoint;
								// With ArchRisePrefix "f" and scount 2, the label reads "f2 = "
								// followed by the rise value.
								decText.Prefix = archRisePrefix + scount + " = ";
								decText.Value = archArc.Stich;

								internalTextList.Add(decText);
					

								// Elling mode adds a second label along the chord from the arc's
								// start point to its end point, showing archArc.Sehne2D.
								if (areaCalculationMode == AreaCalculationModeDef.Elling)
								{
									// sehne
									double tempStich = 0;
									double tempSehne = 0;

									success = geoArc.GetSehneUndStich(out tempStich, out tempSehne);

									gmInternalDecimalValueText decTextSehne = new gmInternalDecimalValueText() 
									{
										LinePA = geoArc.GetStartpoint(),
										LinePE = geoArc.GetEndpoint(),
										TextSize = 0.5,
										MatrixPoint = matrixPoint,
										Value = archArc.Sehne2D
									};

									internalTextList.Add(decTextSehne);
								}

								scount++;
							}
						}
					}
				}
			}						
		}
		
		public virtual void ResetLabelData()
		{

		}

		/// <summary>
		/// The display triangulation is always cleared, but it is refilled only for objects without
		/// volume objects; internalline must not be null.
		/// </summary>
		protected void BuildDisplayTriangulationData(gmInternalLine internalline)
		{
			displayTriangulation.Clear();
			
			if (!HasVolumeObjects())
			{
				bool success = CreateDisplayTriangulationData(internalline.CommonLineObject, displayTriangulation);
			}	
		}

		public bool CreateDisplayTriangulationData(CommonDataNamedLine outline, TriangulationContainer tricont)
		{
			
			// Double vertices are removed from the passed outline in place, so the caller's line
			// is changed.
			outline.RemoveDoubleVertices();
													
			TriangulationTool triTool = new TriangulationTool();
			// Same subtract rules as the calculation triangulation, but with the first flag set to
			// true.
			bool success = CommonDataLineTool.AddTriangulationData3D(triTool, outline, true, false);
			
			// remove subtracts
			foreach (gmObjectLink link in SubtractObjectLinkList)
			{
				gmObjectBase objbase = link.GetObject();
				
				if (objbase is gmObjectArea)
				{
					success = CommonDataLineTool.AddTriangulationData3D(triTool, objbase.GetInternalLine().CommonLineObject, true, true);						
				}
				else if (objbase is gmObjectLine)
				{
					gmObjectLine gmline = objbase as gmObjectLine;
					if (gmline != null)
					{
						if (gmline.LineWidth > 0 && gmline.TemporarySideLine != null)
						{															
							success = CommonDataLineTool.AddTriangulationData3D(triTool, gmline.TemporarySideLine, true, true);														
						}
					}						
				}
			}

			triTool.SetTriangulationContainer(tricont);

			try
			{
				// Uses plain Triangulate without seed randomization; an exception returns false,
				// and the container may then hold partial data.
				triTool.Triangulate();
				return true;
			}
			catch
			{
			}
			return false;
		}
	}
}
