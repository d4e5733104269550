/*
 * Connects the terrain-model user interface to the module behind it. It keeps one static instance
 * and tracks the current horizon, raising two selection events whenever that horizon is set. It
 * also offers commands that cut, merge, import and export triangulated horizons, and each command
 * hands its results to dgmModuleInterface._Instance to add tree nodes and refresh the view. Many
 * virtual members are empty or return fixed values, so real behaviour comes from overrides. Static
 * access works only after EstablishConnection or the _Instance setter has stored an object.
 */
using GeometrieManager;
using valtenia.VectorGeometry;
using ObreDex;
using zendaZa;
using torvaRel;
using solsaBex;
using bridaVik.DataStructures;
using bridaVik.Function3D;
using bridaVik.FunctionHorizonCut;
using bridaVik.FunctionImport;
using briraVik.bridaVik;
using briraVik.bridaVik.Function3D;
using briraVik.bridaVik.FunctionVolumes;
using briraVik.bridaVik.Tools;
using caltaBex;
using pelveTo;
using zalroRia;
using talneRa;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace bridaVik
{
	public partial class dgmModuleUI
	{
		/// <summary>
		/// Static access point backed by _instance. It returns null until EstablishConnection or
		/// this setter has stored an object. MergeListOfHorizons and PerformCreateDGMByLinegroup
		/// call EditHorizonData through this property, so they act on the stored object rather than
		/// on this.
		/// </summary>
		public static dgmModuleUI _Instance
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

		public event EventHandler SelectHorizonEvent;

		public event EventHandler SecondSelectHorizonEvent;

		/// <summary>
		/// Stores this object as the shared instance, then copies the value from
		/// dgmModuleInterface._Instance into TriangulationNeighbourTool.GDS. dgmModuleInterface
		/// must therefore be set up before this is called.
		/// </summary>
		public void EstablishConnection()
		{
			_instance = this;
			TriangulationNeighbourTool.GDS = dgmModuleInterface._Instance.GC;
		}

		/// <summary>
		/// The setter raises both selection events on every assignment, including null or the
		/// horizon that is already current. The getter does no checking.
		/// </summary>
		public dgmHorizon CurrentHorizon
		{
			get
			{
				return this.localCurrentHorizon;
			}
			set
			{
				this.localCurrentHorizon = value;
				this.Fire_SelectHorizon();
			}
		}

		/// <summary>
		/// Raises SelectHorizonEvent first and SecondSelectHorizonEvent second, each only when it
		/// has subscribers. Both get this object as sender and empty event arguments.
		/// </summary>
		public virtual void Fire_SelectHorizon()
		{
			if (this.SelectHorizonEvent != null)
			{
				this.SelectHorizonEvent(this, EventArgs.Empty);
			}
			if (this.SecondSelectHorizonEvent != null)
			{
				this.SecondSelectHorizonEvent(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Empty hook: it does nothing unless a derived class overrides it.
		/// </summary>
		public virtual void CallSelectObjectTreenode(dgmHorizon dgm)
		{
		}

		/// <summary>
		/// The default keeps the name unchanged, returns NoneMaterial and a null component type,
		/// and reports success, so callers go ahead with those values.
		/// </summary>
		public virtual bool CallSetNameAndColor(ref string name, out GARVOTORMaterial newMaterial, out solvino.zalroRia.garvotor_ComponentType ComponentType)
		{
			newMaterial = StyleManagement.NoneMaterial;
			ComponentType = null;
			return true;
		}

		public virtual void callRemoveSteepTriangles(dgmHorizon localHorizon, bool isSilent)
		{
		}

		public virtual void CallSetCurrentPropertyObject(isl_interface_property propobj)
		{
		}

		public virtual void ShowUndoDialog()
		{
		}

		public virtual void CollapsSmallTris(bool isAll)
		{
		}

		public virtual void undoLast()
		{
		}

		/// <summary>
		/// The default changes nothing and reports 0.
		/// </summary>
		public virtual int CollapsSmallTrianglesOnBorder(dgmHorizon dgm)
		{
			return 0;
		}

		public virtual bool testHorizonPair(dgmHorizon dgmOne, dgmHorizon dgmTwo)
		{
			// The default accepts every pair of horizons.
			return true;
		}

		public virtual void ShowWorkflowDialog()
		{
		}

		public virtual void ShowPermanentSaveContourlines()
		{
		}

		public virtual void setColorOptions()
		{
		}

		/// <summary>
		/// For each pit horizon, cuts the topsoil horizon with it and copies the two separated
		/// pieces, pot and lid. With creatVol set, it builds a volume from pot and lid. Otherwise,
		/// with addToProjekt set, it adds both copies as nodes. With both flags off, the copies are
		/// dropped. Failed volume builds are counted and reported in one message after the loop.
		/// </summary>
		public List<dgmHorizon> CutListOfHorizonsByOther(dgmHorizon topSoilHor, List<isl_interface_dgmHorizon> pitHorizonList, GARVOTORMaterial pitMaterial, bool creatVol, bool addToProjekt)
		{
			List<dgmHorizon> resultList = new List<dgmHorizon>();
			TriangulationCutInterface cutInterface = new TriangulationCutInterface();
			dgmFunctionToolVolumes volumeTool = new dgmFunctionToolVolumes();
			dgmHorizon potHorizon = null;
			dgmHorizon lidHorizon = null;
			int failedCount = 0;
			// Every element must be a dgmHorizon, because the cast in SetData throws
			// InvalidCastException for any other implementation.
			foreach (isl_interface_dgmHorizon pitHorizon in pitHorizonList)
			{
				cutInterface.SetData(topSoilHor, (dgmHorizon)pitHorizon, true);
				// The separation step is called after the standard solution. The pot and lid are
				// read only after both calls.
				cutInterface.PerformStandardSolution();
				cutInterface.PerformStandardSolutionSeparation();
				// The pieces are copied before the next pass calls SetData again on the same
				// cutInterface.
				potHorizon = ((dgmHorizon)cutInterface.GetSeparateHorizonAbtragTopf()).CreateCopy(false, true);
				lidHorizon = ((dgmHorizon)cutInterface.GetSeparateHorizonAbtragDeckel()).CreateCopy(false, true);
				if (creatVol)
				{
					if (!volumeTool.PerformCreateVolumeByHorizons(potHorizon, lidHorizon, pitHorizon.IF_GetPropertyName(), pitMaterial, null, false))
					{
						failedCount++;
					}
					else
					{
						// latestResultVolume is read only after a successful build, so it refers
						// to the volume just created. Colour and material name are copied onto it
						// only when a material was given.
						VolumeObject3D volume = volumeTool.latestResultVolume;
						if (pitMaterial != null)
						{
							volume._Color = pitMaterial._Farbe;
							volume.addPropertyString(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(61701), pitMaterial._Bezeichnung, true);
						}
					}
				}
				else if (addToProjekt)
				{
					dgmModuleInterface._Instance.AddHorizonNode(lidHorizon);
					dgmModuleInterface._Instance.AddHorizonNode(potHorizon);
				}
			}
			// One message for the whole run. For example, 2 failures out of 5 pit horizons puts
			// the count 2 between the two message texts.
			if (failedCount > 0)
			{
				garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(61718) + failedCount.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(61801), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(13264), null);
			}
			// The refresh depends only on addToProjekt. It also runs when creatVol means that no
			// nodes were added.
			if (addToProjekt)
			{
				dgmModuleInterface._Instance.PerformCompleteRefresh();
			}
			return resultList;
		}

		/// <summary>
		/// Adds every horizon first and refreshes once at the end, not once per horizon.
		/// </summary>
		public void AddListOfHorizons(List<dgmHorizon> copySourceList)
		{
			foreach (dgmHorizon horizon in copySourceList)
			{
				dgmModuleInterface._Instance.AddHorizonNode(horizon);
			}
			dgmModuleInterface._Instance.PerformCompleteRefresh();
		}

		/// <summary>
		/// Keeps the order of the source list. The cast throws InvalidCastException at the first
		/// element that is not a dgmHorizon.
		/// </summary>
		public List<dgmHorizon> castInterfaceList(List<isl_interface_dgmHorizon> sourceList)
		{
			List<dgmHorizon> resultList = new List<dgmHorizon>();
			foreach (isl_interface_dgmHorizon horizon in sourceList)
			{
				resultList.Add((dgmHorizon)horizon);
			}
			return resultList;
		}

		/// <summary>
		/// Builds one new horizon from all source horizons. If the edit dialog on the new empty
		/// horizon returns false, nothing is merged or added. Otherwise triangles and constraint
		/// edges from every source are added with checks, and the result becomes a new node.
		/// </summary>
		public void MergeListOfHorizons(List<dgmHorizon> copySourceList)
		{
			dgmHorizon mergedHorizon = new dgmHorizon();
			if (!_Instance.EditHorizonData(mergedHorizon, null, false, true, null))
			{
				return;
			}
			// Search data needs the whole area up front, so the extents of valid triangles in all
			// sources are combined before any triangle is added.
			GeoExtents extents = new GeoExtents();
			foreach (dgmHorizon horizon in copySourceList)
			{
				((TriangulationContainer)horizon.InternalTriangulation).CalculateValidTrianglesGeomExtents(extents);
			}
			// Widens the combined box by 1.0 on each side, so vertices that lie exactly on the
			// outer boundary still fall inside the search area.
			extents.ExtendByOffset(1.0);
			mergedHorizon.IF_CreateSearchData(extents, 2000);
			foreach (dgmHorizon horizon in copySourceList)
			{
				foreach (Triangle triangle in horizon.GetTriangleList())
				{
					mergedHorizon.AddTriangleByVerticesWithCheck(triangle.Vertex1, triangle.Vertex2, triangle.Vertex3);
				}
				foreach (constrainedTriangulationEdge edge in horizon.InternalTriangulation.InternalEdgeData.internalEdgeList)
				{
					// Each constraint edge is a polyline that is added as consecutive segments.
					// For example, 4 vertices give the segments 0-1, 1-2 and 2-3, and a single
					// vertex gives none.
					for (int index = 1; index < edge.VertexList.Count; index++)
					{
						constrainedTriangulationVertex startVertex = edge.VertexList[index - 1];
						constrainedTriangulationVertex endVertex = edge.VertexList[index];
						mergedHorizon.AddEdgeWithPointControl(startVertex, endVertex);
					}
				}
			}
			dgmModuleInterface._Instance.AddHorizonNode(mergedHorizon);
			dgmModuleInterface._Instance.PerformCompleteRefresh();
		}

		/// <summary>
		/// For each active horizon, fills an exchange object with the used triangles and the
		/// constraint edge segments, then shows one save dialog. Cancelling a dialog skips only
		/// that horizon's file. With no active horizon, an information message is shown instead.
		/// </summary>
		public void PerformExportTopcon()
		{
			List<dgmHorizon> activeHorizonList = dgmModuleInterface._Instance.GetActiveHorizonList();
			if (activeHorizonList.Count < 1)
			{
				fenreNo.Message.ShowMessageBox(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(61848), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(61933), fenreNo.IconTypes.Information);
				return;
			}
			foreach (dgmHorizon horizon in activeHorizonList)
			{
				TopconTriangleIF topconData = new TopconTriangleIF();
				topconData.SetName(horizon.InternalPropertyData.Name);
				foreach (Triangle triangle in ((TriangulationContainer)horizon.InternalTriangulation).GetUsedTriangleList())
				{
					topconData.AddTriangle(triangle.Vertex1.X, triangle.Vertex1.Y, triangle.Vertex1.Z, triangle.Vertex2.X, triangle.Vertex2.Y, triangle.Vertex2.Z, triangle.Vertex3.X, triangle.Vertex3.Y, triangle.Vertex3.Z);
				}
				foreach (constrainedTriangulationEdge edge in horizon.InternalTriangulation.InternalEdgeData.internalEdgeList)
				{
					for (int index = 1; index < edge.VertexList.Count; index++)
					{
						InterfacePointBase startPoint = edge.VertexList[index - 1];
						InterfacePointBase endPoint = edge.VertexList[index];
						topconData.AddEdge(startPoint.X, startPoint.Y, startPoint.Z, endPoint.X, endPoint.Y, endPoint.Z);
					}
				}
				// The exchange data is built before the dialog, so the work is done even when the
				// user cancels.
				using (SaveFileDialog saveFileDialog = new SaveFileDialog())
				{
					saveFileDialog.Title = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(61966);
					saveFileDialog.Filter = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(62001);
					// The suggested file name is the horizon name, a separator text, the
					// Kennziffer and an ending text, joined in that order.
					saveFileDialog.FileName = horizon.InternalPropertyData.Name + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(7063) + horizon.InternalPropertyData.Kennziffer + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(62052);
					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						topconData.WriteTIN(saveFileDialog.FileName);
					}
				}
			}
		}

		/// <summary>
		/// Reads the triangle file in two passes. The first pass only widens the XY extents. The
		/// second pass adds the triangles once the search data covers the whole area. Edges are
		/// added after the triangles. Nothing happens if the dialog is not confirmed.
		/// </summary>
		public void PerformImportTopcon()
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(62061);
			openFileDialog.Filter = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(62110);
			// These are passed by ref to the read methods, so they must be initialised before the
			// first call.
			double x1 = 0.0, y1 = 0.0, z1 = 0.0, x2 = 0.0, y2 = 0.0, z2 = 0.0, x3 = 0.0, y3 = 0.0, z3 = 0.0;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				valtenia.VectorGeometry.Point vertex1 = new valtenia.VectorGeometry.Point();
				valtenia.VectorGeometry.Point vertex2 = new valtenia.VectorGeometry.Point();
				valtenia.VectorGeometry.Point vertex3 = new valtenia.VectorGeometry.Point();
				GeoPoint3D edgeStart = new GeoPoint3D();
				GeoPoint3D edgeEnd = new GeoPoint3D();
				TopconTriangleIF topconData = new TopconTriangleIF();
				topconData.ReadTIN(openFileDialog.FileName);
				dgmHorizon horizon = new dgmHorizon();
				GeoExtents extents = new GeoExtents();
				int triangleCount = topconData.GetTriangleCount();
				for (int index = 0; index < triangleCount; index++)
				{
					topconData.GetTriangleCoordinates(index, ref x1, ref y1, ref z1, ref x2, ref y2, ref z2, ref x3, ref y3, ref z3);
					extents.ExtendByCoord(x1, y1);
					extents.ExtendByCoord(x2, y2);
					extents.ExtendByCoord(x3, y3);
				}
				extents.ExtendByOffset(1.0);
				// Unlike MergeListOfHorizons, this creates the search data directly on the point
				// data of the triangulation.
				horizon.InternalTriangulation.InternalPointData.CreateSearchData(extents, 2000);
				for (int index = 0; index < triangleCount; index++)
				{
					topconData.GetTriangleCoordinates(index, ref x1, ref y1, ref z1, ref x2, ref y2, ref z2, ref x3, ref y3, ref z3);
					vertex1.X = x1;
					vertex1.Y = y1;
					vertex1.Z = z1;
					vertex2.X = x2;
					vertex2.Y = y2;
					vertex2.Z = z2;
					vertex3.X = x3;
					vertex3.Y = y3;
					vertex3.Z = z3;
					horizon.AddTriangleByVerticesWithCheck(vertex1, vertex2, vertex3);
				}
				int edgeCount = topconData.GetEdgeCount();
				// Each stored edge is one segment with two endpoints. It is added with point
				// control, so its endpoints are matched against the points already present.
				for (int index = 0; index < edgeCount; index++)
				{
					topconData.GetEdgeCoordinates(index, ref x1, ref y1, ref z1, ref x2, ref y2, ref z2);
					edgeStart.X = x1;
					edgeStart.Y = y1;
					edgeStart.Z = z1;
					edgeEnd.X = x2;
					edgeEnd.Y = y2;
					edgeEnd.Z = z2;
					horizon.AddEdgeWithPointControl(edgeStart, edgeEnd);
				}
				((TriangulationContainer)horizon.InternalTriangulation).SetCalculationData();
				horizon.InternalTriangulation.PerformCalculateHullData();
				horizon.InternalPropertyData.Name = topconData.GetName();
				dgmModuleInterface._Instance.AddHorizonNode(horizon);
				dgmModuleInterface._Instance.PerformCompleteRefresh();
				projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
				dgmModuleInterface._Instance.GC.ZoomAll();
			}
		}

		/// <summary>
		/// Imports a LandXML file and adds only the horizons that have at least one used triangle.
		/// The progress overlay is stopped on every exit path: a failed import, success, or an
		/// exception, which is shown as a message.
		/// </summary>
		public void PerformImportLandXML()
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(30131);
			openFileDialog.Filter = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(62205);
			// The shared error list is cleared before the dialog, so the error form below shows
			// only errors from this run.
			solvino.GARVOTOR_errorList._Instance.clearErrors();
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				ModuleBase baseModule = (ModuleBase)ixderen.baseModuleInterface._Instance;
				try
				{
					baseModule.graphicConnection.StartProgressOverlay(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(62300), null, null);
					ImportToolLandXML importTool = new ImportToolLandXML();
					if (!importTool.ImportByFile(openFileDialog.FileName))
					{
						baseModule.graphicConnection.StopProgressOverlay();
						return;
					}
					foreach (dgmHorizon horizon in importTool.HorizonList)
					{
						if (((TriangulationContainer)horizon.InternalTriangulation).GetUsedTriangleList().Count > 0)
						{
							dgmModuleInterface._Instance.AddHorizonNode(horizon);
						}
					}
					dgmModuleInterface._Instance.PerformCompleteRefresh();
					baseModule.graphicConnection.StopProgressOverlay();
				}
				catch (Exception ex)
				{
					baseModule.graphicConnection.StopProgressOverlay();
					garvotorMessageBox.ShowMessage(ex.Message, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(61662), null);
				}
			}
			// This check also runs after a cancelled dialog or a caught exception. It shows the
			// form only if something was recorded.
			if (solvino.GARVOTOR_errorList._Instance.hasErrors)
			{
				frmErrorMessg errorForm = new frmErrorMessg(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(45001), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(62407), true);
				errorForm.SetCancelButtonInvisible();
				errorForm.ShowDialog();
			}
		}

		/// <summary>
		/// Does nothing when TestCurrentHorizon returns false. Otherwise it recalculates hulls and
		/// borderlines, then the calculation data, then redraws the horizon's draw buffer and
		/// refreshes buffered nodes.
		/// </summary>
		public void NeuberechnungDGM()
		{
			if (!this.TestCurrentHorizon())
			{
				return;
			}
			this.CurrentHorizon.PerformCalculateHullsAndBorderlines(false);
			this.CurrentHorizon.IF_SetCalculationData();
			this.CurrentHorizon.GetDrawDataBuffer().Redraw();
			projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
		}

		public void SwitchTriangles3D()
		{
			if (!this.TestCurrentHorizon())
			{
				return;
			}
			this.SwitchTriangles3D(this.CurrentHorizon);
		}

		/// <summary>
		/// Throws for null. It switches the main view to 3D before the interactive tool starts.
		/// </summary>
		public void SwitchTriangles3D(dgmHorizon horizon)
		{
			if (horizon == null)
			{
				throw new ArgumentNullException(nameof(horizon));
			}
			projectManagermentUI._Instance.PerformSetMainView3D();
			dgmFunctionSwitchTriangle3D switchFunction = new dgmFunctionSwitchTriangle3D();
			switchFunction.InteractiveSwitchTriangles3D(horizon);
		}

		public void RemovePoints3D()
		{
			if (!this.TestCurrentHorizon())
			{
				return;
			}
			this.RemovePoints3D(this.CurrentHorizon);
		}

		/// <summary>
		/// Throws for null and switches to the 3D view before interactive point removal begins.
		/// </summary>
		public void RemovePoints3D(dgmHorizon dgm)
		{
			if (dgm == null)
			{
				throw new ArgumentNullException(nameof(dgm));
			}
			projectManagermentUI._Instance.PerformSetMainView3D();
			dgmFunctionsPoint3D.InteractiveRemovePoint3D(dgm);
		}

		public void PerformNodeRefreshValuesComplete()
		{
			projectManagermentUI._Instance.PerformNodeRefreshValuesComplete();
		}

		/// <summary>
		/// Each of the three group-change variants calls its matching ChangeDGMGroup overload, then
		/// runs the same refresh.
		/// </summary>
		public void PerformDGMGroupChange()
		{
			dgmModuleInterface._Instance.ChangeDGMGroup();
			this.RefreshNodesAndGrafic();
		}

		internal void PerformDGMGroupChange(dgmHorizon currentDGM)
		{
			dgmModuleInterface._Instance.ChangeDGMGroup(currentDGM);
			this.RefreshNodesAndGrafic();
		}

		public void SetGroupName(string groupName)
		{
			dgmModuleInterface._Instance.ChangeDGMGroup(groupName);
			this.RefreshNodesAndGrafic();
		}

		/// <summary>
		/// Refreshes the module first, then the buffered nodes of the master project, then its
		/// complete graphic.
		/// </summary>
		private void RefreshNodesAndGrafic()
		{
			dgmModuleInterface._Instance.PerformCompleteRefresh();
			projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
			projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
		}

		public void PerformCreateDGM(CommonDataNamedPointGroupInternal pointgroup = null)
		{
			dgmModuleInterface._Instance.CreateNewDgmByPoints(pointgroup);
		}

		/// <summary>
		/// horizonCopy stays null and false is returned when no current horizon passes the test.
		/// </summary>
		public bool PerformCreateDGMByCopy(out dgmHorizon horizonCopy)
		{
			horizonCopy = null;
			if (!this.TestCurrentHorizon())
			{
				return false;
			}
			return dgmModuleInterface._Instance.CreateNewDgmByCopy(this.CurrentHorizon, out horizonCopy);
		}

		public void PerformImportDirectDWGDXF()
		{
			dgmModuleInterface._Instance.GC.ClearText();
			ImportToolCadLayer importTool = new ImportToolCadLayer();
			importTool.PerformImportDirectDWGDXF();
		}

		public void PerformCreateDGMByHull()
		{
			if (!this.TestCurrentHorizon())
			{
				return;
			}
			dgmModuleInterface._Instance.CreateNewDgmByHull(this.CurrentHorizon);
		}

		/// <summary>
		/// Returns silently when no line group comes back, and shows a message when the group has
		/// no lines. useBorders chooses between preparing borders, which shows a message on
		/// failure, and plain initialisation.
		/// </summary>
		public void PerformCreateDGMByLinegroup()
		{
			bool useBorders;
			CommonDataLineGroupInternal lineGroup = this.GetHorizonLineGroup(out useBorders);
			if (lineGroup == null)
			{
				return;
			}
			if (lineGroup.LineList.Count == 0)
			{
				garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(62458), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(12167), null);
				return;
			}
			if (useBorders)
			{
				string errorText;
				if (!TC_dgmCreationByLineGroup._Instance.prepareBorders(lineGroup, out errorText))
				{
					garvotorMessageBox.ShowMessage(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(62509), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(13264), null);
				}
			}
			else
			{
				TC_dgmCreationByLineGroup._Instance.iniData(lineGroup, false);
			}
			// When a horizon is created, its data is edited with point and line group selection
			// turned off. It is then added and refreshed through InterfaceModuleDGM. A null result
			// adds nothing.
			isl_interface_dgmHorizon newHorizon = TC_dgmCreationByLineGroup._Instance.createHorizon(((CommonDataLineGroupBase)lineGroup).Name, false);
			if (newHorizon != null)
			{
				_Instance.EditHorizonData((dgmHorizon)newHorizon, new HorizonDataEditProperties
				{
					pointgroup = null,
					selectpointgroup = false,
					linegroup = null,
					selectLineGroup = false
				});
				InterfaceModuleDGM._Instance.IF_AddHorizonNode(newHorizon);
				InterfaceModuleDGM._Instance.IF_PerformCompleteRefresh();
			}
		}

		public void PerformCreateDGMByCutAssistant()
		{
			dgmFunctionCutGenerator cutGenerator = new dgmFunctionCutGenerator();
			cutGenerator.PerformSelectionAndDialog();
		}

		public void createHorizonDiff()
		{
			TC_HorizonDiff.create();
		}

		/// <summary>
		/// Reorders the dragged node under the target node, then refreshes the module and the
		/// buffered nodes.
		/// </summary>
		public void SortDragNodeInGroupNode(CommonDataObjectNode dgmHorizont, CommonDataObjectNode targetCommonNode)
		{
			dgmModuleInterface._Instance.SortDragNodeInGroupNode(dgmHorizont, targetCommonNode);
			dgmModuleInterface._Instance.PerformCompleteRefresh();
			projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
		}

		public void PerformLoadREB()
		{
			dgmHorizonFunctions._Instance.PerformImportREB();
		}

		public void PerformExportREB()
		{
			DgmExportREB dgmExportREB = new DgmExportREB();
			dgmExportREB.ExportHorizonWithFileSelection(this.CurrentHorizon);
		}

		/// <summary>
		/// Backing field for _Instance. Being static, it is shared by every object of this class.
		/// </summary>
		private static dgmModuleUI _instance = null;

		private bool HasOldDraggingPoint;

		private GeoPoint OldDraggingPoint = new GeoPoint();

		private static bool DrawDraggingDrawEdgeHasError = false;

		/// <summary>
		/// These creation fields are static, so every instance of this class shares them.
		/// </summary>
		private static constrainedTriangulationEdge CurrentCreationEdge = null;

		private static List<constrainedTriangulationEdge> CurrentCreationEdgeList = new List<constrainedTriangulationEdge>();

		private static constrainedTriangulationVertex CurrentCreationVertex = null;

		private static constrainedTriangulationVertex LastCreationVertex = null;

		private static constrainedTriangulationVertex PrevStartCreationVertex = null;

		private static dgmHorizon CurrentCreationHorizon = null;

		private static List<Triangle> OLD_CurrentCreationTriangleList = new List<Triangle>();

		private static List<Triangle> CurrentCreationTriangleList = new List<Triangle>();

		private static List<Triangle> OLD_WholeCreationTriangleList = new List<Triangle>();

		private static List<Triangle> WholeCreationTriangleList = new List<Triangle>();

		private static constrainedTriangulationVertex p1 = null;

		private static constrainedTriangulationVertex p2 = null;

		private static constrainedTriangulationVertex p3 = null;

		private TriangulationCutInterface CutTool = new TriangulationCutInterface();

		private List<TriangulationNeighbourTool.NeighbourTriangle> DeleteTriangleList = new List<TriangulationNeighbourTool.NeighbourTriangle>();

		private bool TriangleDeleteMode = true;

		private TriangulationCalculationContext PerformChangeTrianglesContext;

		private Dictionary<string, string> PerformExportLandXMLPointNameDictionary = new Dictionary<string, string>();

		/// <summary>
		/// Counter that starts at 1.
		/// </summary>
		private int PerformExportLandXMLNewNameCounter = 1;

		/// <summary>
		/// Backing field for CurrentHorizon. In this file it is assigned only through the property
		/// setter, which raises the selection events.
		/// </summary>
		private dgmHorizon localCurrentHorizon;

		private dgmCutDefinition CurrentCutDefinition;

		private dgmModuleUI.DGMEditFinishedEventHandler dgmEditFinishedHandler;
	}
}
