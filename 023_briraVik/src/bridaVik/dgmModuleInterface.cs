using System;
using System.Collections.Generic;
using System.Linq;
using bridaVik.DataStructures;
using bridaVik.FunctionHorizonCut;
using bridaVik.FunctionInterfaces;
using briraVik;
using caltaBex;
using GeometrieManager;
using solsaBex;
using torvaRel;

namespace bridaVik
{
	/// <summary>
	/// Module class of easyDGM: keeps the horizons as nodes below the module root node of the
	/// current project (grouped by their group name) and hands the user functions on to
	/// dgmModuleUI. Other parts reach it as solsaBex.InterfaceModuleDGM._Instance.
	/// </summary>
	public class dgmModuleInterface : ModuleBase, garvotor_interface_moduleDGM
	{
		/// <summary>
		/// Actions on a horizon that measurement objects depend on.
		/// </summary>
		public enum MeasurementRelevantActions
		{
			SURFACE_INSERT,
			SURFACE_CHANGE,
			SURFACE_REMOVE
		}

		/// <summary>
		/// Puts horizon nodes into group nodes (dgmGroupData) named by the horizon's group name.
		/// </summary>
		public class dgmHorizonGroupOrganizer
		{
			private static dgmHorizonGroupOrganizer _instance = new dgmHorizonGroupOrganizer();

			public static dgmHorizonGroupOrganizer _Instance
			{
				get { return _instance; }
			}

			/// <summary>
			/// Group of the results of cuts and volume determinations.
			/// </summary>
			public string _ErgebnisGruppeString = "Ergebnisse";

			public CommonDataObjectNode GetOrCreateGroupNode(CommonDataObjectNode rootnode, string groupname)
			{
				CommonDataObjectNode groupnode = rootnode.SubObjectList.Find(n => n.InternalObject is dgmGroupData && ((dgmGroupData)n.InternalObject).Name == groupname);
				if (groupnode == null)
				{
					groupnode = new CommonDataObjectNode();
					groupnode.InternalObject = new dgmGroupData(groupname);
					groupnode.DisplayType = "dgmGroup";
					groupnode.DisplayName = groupname;
					rootnode.AddSubNode(groupnode);
				}
				return groupnode;
			}

			/// <summary>
			/// Moves the horizons of a group node up to the root node and removes the group node.
			/// </summary>
			public void clearGroupNode(CommonDataObjectNode groupnode)
			{
				CommonDataObjectNode rootnode = groupnode.ParentNode;
				foreach (CommonDataObjectNode sub in groupnode.SubObjectList.ToList())
				{
					if (sub.InternalObject is dgmHorizon dgm)
					{
						dgm.InternalPropertyData.GruppenName = string.Empty;
					}
					groupnode.SubObjectList.Remove(sub);
					rootnode.AddSubNode(sub);
				}
				rootnode.RemoveSubNode(groupnode);
			}
		}

		private static dgmModuleInterface _instance = new dgmModuleInterface();
		private CommonDataObjectNode LocalRootNode;

		public bool FlagDrawCutDefinitions = true;

		/// <summary>
		/// Set when the horizon nodes changed in a way that the tree must be loaded again.
		/// </summary>
		public bool ReloadHorizonNodesComplete;

		public dgmModuleInterface()
		{
			_instance = this;
			InterfaceModuleDGM._Instance = this;
		}

		/// <summary>
		/// The pit function of the running pit union (IF_CreateFunctionPitInterface_Start).
		/// </summary>
		private dgmFunctionPit currentPitUnion;

		public static dgmModuleInterface _Instance
		{
			get { return _instance; }
			set { _instance = value; }
		}

		public CommonDataObjectNode CurrentRootNode
		{
			get { return GetRootNode(); }
		}

		public CommonDataObjectNode GetRootNode()
		{
			LoadRootNode();
			return LocalRootNode;
		}

		/// <summary>
		/// Fetches or creates the module root node of the current project once; the cut
		/// definitions (dgmProjectData) hang below it as their own node.
		/// </summary>
		public void LoadRootNode()
		{
			if (LocalRootNode == null)
			{
				LocalRootNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("easyDGM");
				LocalRootNode.DisplayType = "easyDGM";
				LocalRootNode.DisplayName = "easyDGM";
			}
			if (dgmProjectData._Instance == null)
			{
				CommonDataObjectNode datanode = LocalRootNode.SubObjectList.Find(n => n.InternalObject is dgmProjectData);
				dgmProjectData._Instance = datanode != null ? (dgmProjectData)datanode.InternalObject : (dgmProjectData)LocalRootNode.AddSubNodeByObject(new dgmProjectData()).InternalObject;
			}
		}

		public override bool HasData()
		{
			return GetHorizonList().Count > 0;
		}

		public override void IF_RegisterModule()
		{
			ModuleInformation.ModuleName = "DGM";
			ModuleInformation.ModuleDisplayName = "DGM";
			projectManagermentInterface._Instance.RegisterModule(this);
		}

		public override isl_interface_commonData_ObjectNode GetLayerRootNode()
		{
			return LocalRootNode;
		}

		public override void PerformRefreshAfterLoading()
		{
			LocalRootNode = null;
			dgmProjectData._Instance = null;
			LoadRootNode();
		}

		public override void PerformRefreshLocalGraphic()
		{
			foreach (dgmHorizon dgm in GetHorizonList())
			{
				dgm.GetDrawDataBuffer().Redraw();
			}
		}

		/// <summary>
		/// The horizons drawn again and the project's graphic refreshed. The override above runs
		/// inside that refresh and so asks for none (it would repeat for ever).
		/// </summary>
		public void PerformLocalGraphicRefresh()
		{
			PerformRefreshLocalGraphic();
			RefreshModuleGraphic();
		}

		public void PerformCompleteRefresh()
		{
			RefreshCompleteNodes();
			RefreshModuleNodes();
			if (dgmModuleUI._Instance != null)
			{
				dgmModuleUI._Instance.ReloadHorizonData();
			}
			RefreshBufferedNodes();
			RefreshModuleGraphic();
		}

		#region horizon nodes

		private IEnumerable<CommonDataObjectNode> GetHorizonNodes()
		{
			foreach (CommonDataObjectNode node in GetRootNode().SubObjectList)
			{
				if (node.InternalObject is dgmHorizon)
				{
					yield return node;
				}
				else if (node.InternalObject is dgmGroupData)
				{
					foreach (CommonDataObjectNode sub in node.SubObjectList)
					{
						if (sub.InternalObject is dgmHorizon)
						{
							yield return sub;
						}
					}
				}
			}
		}

		public List<dgmHorizon> GetHorizonList()
		{
			return GetHorizonNodes().Select(n => (dgmHorizon)n.InternalObject).ToList();
		}

		/// <summary>
		/// Active horizons are those drawn at the moment.
		/// </summary>
		public List<dgmHorizon> GetActiveHorizonList()
		{
			return GetHorizonList().Where(h => h.GetDrawDataBuffer().GetIsCurrentVisible()).ToList();
		}

		public CommonDataObjectNode GetHorizonNode(dgmHorizon dgm)
		{
			return GetHorizonNodes().FirstOrDefault(n => n.InternalObject == dgm);
		}

		public dgmHorizon GetHorizonByKennziffer(string kz)
		{
			return GetHorizonList().Find(h => h.InternalPropertyData.Kennziffer == kz);
		}

		public dgmHorizon GetHorizonByNameAndKennziffer(string name, string kz)
		{
			return GetHorizonList().Find(h => h.InternalPropertyData.Name == name && h.InternalPropertyData.Kennziffer == kz);
		}

		/// <summary>
		/// Highest numeric Kennziffer of the horizons (0 when there is none).
		/// </summary>
		public int GetHighestKZ()
		{
			return GetHorizonList().Select(h => int.TryParse(h.InternalPropertyData.Kennziffer, out int kz) ? kz : 0).DefaultIfEmpty().Max();
		}

		public int GetNextKZ()
		{
			return GetHighestKZ() + 1;
		}

		public bool IsPointnumberUsed(string number)
		{
			return GetHorizonList().Any(h => h.InternalTriangulation.InternalPointData.internalPointList.Any(v => v.Name == number));
		}

		/// <summary>
		/// Adds the horizon below its group node (below the root without a group name); with
		/// calculate the hulls and areas are calculated first.
		/// </summary>
		public CommonDataObjectNode AddHorizonNode(dgmHorizon dgm, bool calculate = true, bool refresh = true)
		{
			if (calculate)
			{
				dgm.refreshCalculatedData(true);
			}
			CommonDataObjectNode parent = GetRootNode();
			if (!string.IsNullOrEmpty(dgm.InternalPropertyData.GruppenName))
			{
				parent = dgmHorizonGroupOrganizer._Instance.GetOrCreateGroupNode(parent, dgm.InternalPropertyData.GruppenName);
			}
			CommonDataObjectNode node = new CommonDataObjectNode();
			node.InternalObject = dgm;
			node.DisplayType = "dgmHorizon";
			node.DisplayName = dgm.GetDisplayName();
			parent.AddSubNode(node);
			ReloadHorizonNodesComplete = true;
			if (refresh)
			{
				PerformCompleteRefresh();
			}
			return node;
		}

		public CommonDataObjectNode AddHorizonNodeWithoutCalculation(dgmHorizon dgm)
		{
			return AddHorizonNode(dgm, false, true);
		}

		public CommonDataObjectNode AddHorizonNodeWithoutCalculationOrGroup(dgmHorizon dgm)
		{
			dgm.InternalPropertyData.GruppenName = string.Empty;
			return AddHorizonNode(dgm, false, true);
		}

		public void RemoveHorizon(dgmHorizon dgm)
		{
			CommonDataObjectNode node = GetHorizonNode(dgm);
			if (node != null)
			{
				node.ParentNode.PerformRemoveSubObjectWithUpdateGraphic(node);
				ReloadHorizonNodesComplete = true;
			}
		}

		public void RemoveHorizonsByGroupname(string groupname)
		{
			foreach (dgmHorizon dgm in GetHorizonList().Where(h => h.InternalPropertyData.GruppenName == groupname))
			{
				RemoveHorizon(dgm);
			}
		}

		public void RemoveHorizonbyGroup(string groupname)
		{
			RemoveHorizonsByGroupname(groupname);
			CommonDataObjectNode groupnode = GetRootNode().SubObjectList.Find(n => n.InternalObject is dgmGroupData && ((dgmGroupData)n.InternalObject).Name == groupname);
			if (groupnode != null)
			{
				GetRootNode().RemoveSubNode(groupnode);
			}
			PerformCompleteRefresh();
		}

		public void setHorizonPropertys(dgmHorizon dgm, string name)
		{
			dgm.InternalPropertyData.Name = name;
			dgm.InternalPropertyData.Kennziffer = GetNextKZ().ToString();
		}

		/// <summary>
		/// Puts every horizon below the node of its (current) group name.
		/// </summary>
		public void ChangeDGMGroup()
		{
			foreach (dgmHorizon dgm in GetHorizonList())
			{
				ChangeDGMGroup(dgm);
			}
		}

		public void ChangeDGMGroup(dgmHorizon dgm)
		{
			CommonDataObjectNode node = GetHorizonNode(dgm);
			if (node == null)
			{
				return;
			}
			CommonDataObjectNode target = string.IsNullOrEmpty(dgm.InternalPropertyData.GruppenName) ? GetRootNode() : dgmHorizonGroupOrganizer._Instance.GetOrCreateGroupNode(GetRootNode(), dgm.InternalPropertyData.GruppenName);
			if (node.ParentNode != target)
			{
				node.ParentNode.SubObjectList.Remove(node);
				target.AddSubNode(node);
			}
			ReloadHorizonNodesComplete = true;
		}

		/// <summary>
		/// Gives the active horizons the group name and sorts them in.
		/// </summary>
		public void ChangeDGMGroup(string groupname)
		{
			foreach (dgmHorizon dgm in GetActiveHorizonList())
			{
				dgm.InternalPropertyData.GruppenName = groupname;
				ChangeDGMGroup(dgm);
			}
		}

		/// <summary>
		/// A horizon node dragged onto a group node (or onto a horizon of a group) joins that group;
		/// dragged onto the root it leaves its group.
		/// </summary>
		public void SortDragNodeInGroupNode(CommonDataObjectNode dragnode, CommonDataObjectNode targetnode)
		{
			dgmHorizon dgm = dragnode.InternalObject as dgmHorizon;
			if (dgm == null || targetnode == null)
			{
				return;
			}
			if (targetnode.InternalObject is dgmHorizon)
			{
				targetnode = targetnode.ParentNode;
			}
			dgm.InternalPropertyData.GruppenName = targetnode.InternalObject is dgmGroupData ? ((dgmGroupData)targetnode.InternalObject).Name : string.Empty;
			ChangeDGMGroup(dgm);
		}

		#endregion

		#region creation

		/// <summary>
		/// New horizon from a point group: the user edits name and point group, then the horizon is
		/// triangulated and added.
		/// </summary>
		public void CreateNewDgmByPoints(CommonDataNamedPointGroupInternal pointgroup)
		{
			dgmHorizon dgm = new dgmHorizon();
			dgm.InternalPropertyData.Kennziffer = GetNextKZ().ToString();
			if (!dgmModuleUI._Instance.EditHorizonData(dgm, pointgroup))
			{
				return;
			}
			dgm.PerformTriangulation();
			AddHorizonNode(dgm);
			dgmModuleUI._Instance.CurrentHorizon = dgm;
		}

		public bool CreateNewDgmByCopy(dgmHorizon source, out dgmHorizon copy)
		{
			copy = source.CreateCopy(true);
			copy.InternalPropertyData.Kennziffer = GetNextKZ().ToString();
			if (!dgmModuleUI._Instance.EditHorizonData(copy, null, false))
			{
				copy = null;
				return false;
			}
			AddHorizonNode(copy);
			return true;
		}

		/// <summary>
		/// New horizon with the triangles and hulls of the source horizon but none of its unused
		/// points.
		/// </summary>
		public void CreateNewDgmByHull(dgmHorizon source)
		{
			dgmHorizon dgm = source.createHorizonCopyWithCorrection();
			dgm.InternalPropertyData.Kennziffer = GetNextKZ().ToString();
			if (dgmModuleUI._Instance.EditHorizonData(dgm, null, false))
			{
				AddHorizonNode(dgm);
			}
		}

		#endregion

		/// <summary>
		/// Redraws the horizon after a change that measurement objects depend on.
		/// </summary>
		public void handleMeassureObject(dgmHorizon dgm, MeasurementRelevantActions action, object source)
		{
			dgm.GetDrawDataBuffer().Redraw();
			if (action == MeasurementRelevantActions.SURFACE_INSERT || action == MeasurementRelevantActions.SURFACE_CHANGE)
			{
				dgm.refreshCalculatedData(false);
			}
			RefreshModuleGraphic();
		}

		public void refreshVolumeList()
		{
			RefreshModuleNodes();
			RefreshBufferedNodes();
		}
	
		#region garvotor_interface_moduleDGM

		public isl_interface_dgmHorizon IF_CreateHorizon()
		{
			return new dgmHorizon();
		}

		/// <summary>
		/// Plane horizon over the extents through their centre point: it rises by
		/// neigungswinkel (degrees) in the direction richtungswinkel (degrees from the X axis).
		/// </summary>
		public isl_interface_dgmHorizon IF_CreateHorizon(IFGeoExtents3D extents, string name, string kennziffer, double neigungswinkel, double richtungswinkel, bool addToProject)
		{
			GeoExtents3D ext = (GeoExtents3D)extents;
			ext.CalcCenterPoint();
			GeoPoint3D center = ext.CenterPoint;
			double slope = Math.Tan(neigungswinkel * Math.PI / 180.0);
			double dirX = Math.Cos(richtungswinkel * Math.PI / 180.0);
			double dirY = Math.Sin(richtungswinkel * Math.PI / 180.0);
			dgmHorizon dgm = new dgmHorizon();
			dgm.InternalPropertyData.Name = name;
			dgm.InternalPropertyData.Kennziffer = kennziffer;
			GeoExtents searchExt = new GeoExtents();
			int i = 1;
			foreach (double xc in new[] { ext.MinX, ext.MaxX })
			{
				foreach (double yc in new[] { ext.MinY, ext.MaxY })
				{
					double zc = center.Z + slope * ((xc - center.X) * dirX + (yc - center.Y) * dirY);
					searchExt.ExtendByPoint(new GeoPoint3D(xc, yc, zc));
					dgm.IF_AddPoint(xc, yc, zc, (i++).ToString(), string.Empty);
				}
			}
			searchExt.ExtendByOffset(1);
			dgm.IF_CreateSearchData(searchExt);
			dgm.IF_PerformTriangulation(true);
			dgm.IF_PerformCalculateHullData();
			if (addToProject)
			{
				AddHorizonNode(dgm);
			}
			return dgm;
		}

		/// <summary>
		/// Triangulates the polylines as break lines; with a border the first polyline is the outer
		/// border and every triangle outside it is removed.
		/// </summary>
		private dgmHorizon CreateDgmByPolylines(string horizonName, List<GeoObjectPolyline3D> polylist, garvotor_interface_geoObjectPolyline border, bool addToProject)
		{
			dgmHorizon dgm = new dgmHorizon();
			dgm.InternalPropertyData.Name = horizonName;
			dgm.InternalPropertyData.Kennziffer = GetNextKZ().ToString();
			GeoExtents ext = new GeoExtents();
			foreach (GeoPoint3D pt in polylist.SelectMany(pl => pl.PL))
			{
				ext.ExtendByPoint(pt);
			}
			ext.ExtendByOffset(1);
			dgm.IF_CreateSearchData(ext);
			foreach (GeoObjectPolyline3D pl in polylist)
			{
				for (int i = 1; i < pl.PL.Count; i++)
				{
					dgm.IF_AddEdgeWithPointControl(pl.PL[i - 1], pl.PL[i]);
				}
			}
			dgm.IF_PerformTriangulation(true);
			if (border != null)
			{
				dgm.IF_PerformRemoveOutsidePolyline(border);
			}
			dgm.IF_PerformCalculateHullData();
			if (addToProject)
			{
				AddHorizonNode(dgm);
			}
			return dgm;
		}

		public isl_interface_dgmHorizon IF_CreateNewDgmByPolylines3D(string horizonName, List<GeoObjectPolyline3D> polylist, bool addToProject, bool createBoder)
		{
			return CreateDgmByPolylines(horizonName, polylist, createBoder && polylist.Count > 0 ? polylist[0].Create2DPolyline() : null, addToProject);
		}

		/// <summary>
		/// The left and right lines of every container and the bottom and edge lines of its manhole
		/// pits are the break lines; the hull is the border.
		/// </summary>
		public isl_interface_dgmHorizon IF_CreateNewDgmByPitContainer(string horizonName, List<pitBreakLineContainer> pitLineContainer, garvotor_interface_geoObjectPolyline hull, bool addToProject)
		{
			List<GeoObjectPolyline3D> polylist = new List<GeoObjectPolyline3D>();
			foreach (pitBreakLineContainer container in pitLineContainer)
			{
				polylist.Add(container.leftLine);
				polylist.Add(container.rightLine);
				foreach (manHolePitEdges pit in container.manHolePitList ?? new List<manHolePitEdges>())
				{
					if (pit.bottomLine != null)
					{
						polylist.Add(pit.bottomLine);
					}
					polylist.AddRange(pit.edgeList);
				}
			}
			return CreateDgmByPolylines(horizonName, polylist, hull, addToProject);
		}

		public isl_interface_dgmHorizon IF_CreateNewDgmByHorizonAndBorder(isl_interface_dgmHorizon dgm, string newName, GeoObjectPolyline3D newBoder)
		{
			isl_interface_dgmHorizon result = dgm.IF_PerformCutOnPolylines(new List<garvotor_interface_geoObjectPolyline> { newBoder.Create2DPolyline() });
			result.IF_SetPropertyName(newName);
			return result;
		}

		public List<valtenia.VectorGeometry.Triangle> IF_GetTrianglesByHull(List<zalroRia.constrainedTriangulationVertex> hull, List<zalroRia.constrainedTriangulationEdge> holeList, List<zalroRia.constrainedPolygon> breaklines, bool switchOrientation, out bool hasErrors)
		{
			throw new NotImplementedException();
		}

		public isl_interface_dgmHorizon createSlopeHorizon(isl_interface_dgmHorizon maindgm, isl_interface_dgmHorizon pitdgm, double angleUpside, double angleDownside, string basename, int baseKZ, bool createvolume)
		{
			throw new NotImplementedException();
		}

		public bool IF_AddMergedHorizonToProject(isl_interface_dgmHorizon resultHorizonNotReady)
		{
			return dgmFunctionMergeTool.AddMergedHorizonToProject((dgmHorizon)resultHorizonNotReady);
		}

		public isl_interface_dgmHorizon IF_mergeTwoHorizonsSilent(isl_interface_dgmHorizon firstHorizon, isl_interface_dgmHorizon secodHorizon)
		{
			return dgmFunctionCutGeneratorTool.mergeTwoHorizons((dgmHorizon)firstHorizon, (dgmHorizon)secodHorizon);
		}

		/// <summary>
		/// Volume between the two horizons in the colour of the first; null when it cannot be
		/// built.
		/// </summary>
		public garvotor_interface_volumeObject3D IF_createVolume(isl_interface_dgmHorizon firstHorizon, isl_interface_dgmHorizon secodHorizonbool, string name, bool adToProject)
		{
			evmeTro.VolumeCreationTool vct = new evmeTro.VolumeCreationTool();
			if (!vct.PerformWithTriangulations(((dgmHorizon)firstHorizon).InternalTriangulation, ((dgmHorizon)secodHorizonbool).InternalTriangulation, name, firstHorizon.IF_GetPropertyTriangleColor(), out string mssg))
			{
				return null;
			}
			if (adToProject)
			{
				zendaZa.VolumeObjectStorage.Default.AddVolumeObject(vct.ResultVolume);
				refreshVolumeList();
			}
			return vct.ResultVolume;
		}

		public isl_interface_dgmHorizon IF_GetCurrentHorizon()
		{
			return dgmModuleUI._Instance?.CurrentHorizon;
		}

		public isl_interface_dgmHorizon IF_GetHorizonByKennziffer(string kz)
		{
			return GetHorizonByKennziffer(kz);
		}

		public void IF_PerformLocalGraphicRefresh()
		{
			PerformLocalGraphicRefresh();
		}

		public bool IF_PerformConnectionCAD(params object[] values)
		{
			return PerformConnectionCAD(values);
		}

		public void IF_AddHorizonNode(isl_interface_dgmHorizon dgm)
		{
			AddHorizonNode((dgmHorizon)dgm);
		}

		public void IF_AddHorizonNode(isl_interface_dgmHorizon dgm, string name, string kennziffer)
		{
			dgm.IF_SetPropertyName(name);
			dgm.IF_SetPropertyKennziffer(kennziffer);
			AddHorizonNode((dgmHorizon)dgm);
		}

		public isl_interface_dgmFunctionFreeCut IF_CreateToolFreeCut()
		{
			return new dgmFunctionFreeCut();
		}

		public List<isl_interface_dgmHorizon> IF_GetHorizonList()
		{
			return GetHorizonList().Cast<isl_interface_dgmHorizon>().ToList();
		}

		public void IF_RemoveHorizon(isl_interface_dgmHorizon dgm)
		{
			RemoveHorizon((dgmHorizon)dgm);
		}

		public void IF_PerformCompleteRefresh()
		{
			PerformCompleteRefresh();
		}

		public int IF_GetNextKZ()
		{
			return GetNextKZ();
		}

		public isl_interface_dgmFunctionTriangulationCreationData IF_CreateTriangulationCreationData()
		{
			return new triangulationCreationData();
		}

		public isl_interface_dgmFunctionTriangulationCreationTool IF_CreateTriangulationCreationTool()
		{
			return new triangulationCreationTool();
		}

		public isl_interface_dgmFunctionPit IF_CreateFunctionPit()
		{
			return new dgmFunctionPit();
		}

		public garvotor_interface_dgmFunctionPit_Polyline3D IF_CreateFunctionPitPolyline3D()
		{
			return new dgmFunctionPit.PitPolyline3D();
		}

		public garvotor_interface_dgmFunctionPit_Polyline3D IF_CreateFunctionPitPolyline3D(garvotor_interface_geometry_polyline3D polyline, InterfaceModuleDGM.PitPolylineTypeDef type)
		{
			return new dgmFunctionPit.PitPolyline3D((GeoObjectPolyline3D)polyline, type);
		}

		public isl_interface_dgmFunctionPit_HorizonData IF_CreateFunctionPitHorizonData()
		{
			return new dgmFunctionPit.PitHorizonData();
		}

		public void IF_CreateFunctionPitInterface_Start()
		{
			currentPitUnion = new dgmFunctionPit();
		}

		/// <summary>
		/// Builds the pit horizon of one cutting horizon of the running union.
		/// </summary>
		public void IF_CreatePitInterface_AddCuttingHorizon(isl_interface_dgmFunctionPit_HorizonData horizonData)
		{
			currentPitUnion.IF_CreateHorizon(horizonData);
		}

		public void IF_CreatePitInterfaceUnion(List<isl_interface_dgmFunctionPit_HorizonData> horizonData)
		{
			currentPitUnion.IF_PerformUnion(horizonData, false);
		}

		public bool IF_CreatePitInterface_UnionResultExists()
		{
			return currentPitUnion?.UnionResult?.PitHorizon != null;
		}

		public isl_interface_dgmHorizon IF_CreatePitInterface_GetUnionResultHorizon()
		{
			return currentPitUnion.IF_GetUnionResultHorizon();
		}

		/// <summary>
		/// REB import with file selection; the horizons are returned, not added.
		/// </summary>
		public List<isl_interface_dgmHorizon> IF_ImportREB(out string filename)
		{
			dgmImportREB importTool = new dgmImportREB();
			bool imported = importTool.PerformWithFileSelection();
			filename = importTool.FileName;
			return imported ? importTool.ListOfImportedHorizons.Cast<isl_interface_dgmHorizon>().ToList() : new List<isl_interface_dgmHorizon>();
		}

		public isl_interface_dgmHorizon IF_CreateEmbankmentsOnLine(isl_interface_commonDataNamedLine sourceLine, isl_interface_dgmHorizon targetHorizonExt, PC_SlopeParameter slopeParam)
		{
			return TC_FunctionSlope.Instance.IF_CreateEmbankmentsOnLine(sourceLine, targetHorizonExt, slopeParam);
		}

		public isl_interface_dgmHorizon IF_CreateHorionsWithEmbankment(isl_interface_dgmHorizon sourceHorion, isl_interface_dgmHorizon targetHorizon, PC_SlopeParameter slopeParam)
		{
			return TC_FunctionSlope.Instance.CreateHorionsWithEmbankment((dgmHorizon)sourceHorion, (dgmHorizon)targetHorizon, slopeParam, out HorizonPairContainer hpc, out bool isOK);
		}

		public IHorizonPairContainer IF_CreateHorionContainerWithEmbankment(isl_interface_dgmHorizon sourceHorion, isl_interface_dgmHorizon targetHorizon, PC_SlopeParameter slopeParam)
		{
			return TC_FunctionSlope.Instance.IF_CreateHorionContainerWithEmbankment(sourceHorion, targetHorizon, slopeParam);
		}

		#endregion
	}
}
