/*
 * Builds lines interactively into the shared static CurrentLine and resolves heights for the
 * coordinates it collects. One tool joins picked open polylines end to end. Another follows picked
 * curves in segment mode. A third inserts a finished line into a terrain horizon, or creates a new
 * horizon from it. Each interactive tool first creates the GIC context and registers its dragging,
 * key and selection delegates, then loops over user input, and last closes the context after
 * tidying the line. Height lookups go through getHeight, which reads the heightMode field;
 * isLinkingMode reads the same field later together with isTextSelected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using valtenia;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using GeometrieManager;
using static dalnoRix.EQPAxisTool;
using ixderen.ChangeFunctions;
using torvaRel;
using solsaBex;
using solvino;
using lorlaZa;
using caltaBex;
using zalroRia;
using fenreNo;
using Point = valtenia.VectorGeometry.Point;

namespace ixderen.LineDataFunctions
{
	public partial class baseModuleLineEdit
	{
		/// <summary>
		/// Each pick is copied, turned so that its end nearer to LastLineEP comes first, and
		/// appended to CurrentLine. At a join where the new first vertex touches the line's last
		/// vertex within 1E-06 and the heights differ, the user is asked for one height. For
		/// example, a last Z of 10.0 against a new first Z of 10.5 differs by 0.5, which is at
		/// least 0.001, so the prompt appears. The result is true only when the finished line has
		/// at least two vertices.
		/// </summary>
		public bool CreateNewLineLocalByConnectingPolylines(bool displayControl, bool addtolinedata, bool useStyle, bool eliminateOrigin, bool checkTouchingPoints, CommonDataNamedLine withline)
		{
			bool result = false;
			// Clearing the list means the duplicate check and the later origin removal only see
			// objects picked during this run.
			this.listOfSelectedObjects.Clear();
			if (displayControl)
			{
				this.DisplayCreateControlByConnectingPolylines(useStyle);
			}
			this.GIC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContextWithException();
			this.GIC.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(this.CallDraggingMouseMoveByConnectingPolylines));
			this.GIC.SetKeyEventDelegate(new graphicInteractiveContext.CallOnKeyEventDelegate(this.CallOnKeyEventByConnectingPolylines));
			// The delegate lets the user pick only open lines that are not already in the list, so
			// closed lines can't be joined.
			this.GIC.SetSelectionDelegate(new graphicInteractiveContext.CallOnSelectionDelegate(this.CheckConnectionPolylineSelection));
			// Vertices are appended to the caller's line object, after any vertices it already
			// holds.
			baseModuleLineEdit.CurrentLine = withline;
			this.GIC.InitSelectionByType();
			this.GIC.AddSelectionByTypes(new Type[]
			{
				typeof(CommonDataNamedLine),
				typeof(garvotor_interface_CAD_complexCurve)
			});
			try
			{
				CommonDataNamedLine selectconnectionPollyline;
				while (true)
				{
					if (this.listOfSelectedObjects.Count == 0)
					{
						this.GIC.DisplayText("Polylinien zur Erstellung einer neuen Polylinie wählen");
					}
					else
					{
						this.GIC.DisplayText("weitere Polylinien wählen");
					}
					// Any input other than a selection, such as finishing or cancelling, leaves
					// the loop. The pending cancel is examined after the loop.
					if (this.GIC.SelectObject() != InputKind.InputSelect)
					{
						break;
					}
					selectconnectionPollyline = null;
					// Picking the same object again leaves selectconnectionPollyline null, so
					// nothing is appended and nothing is added to the list.
					bool alreadySelected = this.isObjectAlreadySelected(this.GIC.SelectedObject);
					if (!alreadySelected)
					{
						if (this.GIC.SelectedObject is CommonDataNamedLine)
						{
							selectconnectionPollyline = (CommonDataNamedLine)this.GIC.SelectedObject;
						}
						else if (this.GIC.SelectedObject is garvotor_interface_CAD_complexCurve)
						{
							selectconnectionPollyline = (CommonDataNamedLine)((garvotor_interface_CAD_complexCurve)this.GIC.SelectedObject).IF_GetInternalLine();
						}
					}
					if (selectconnectionPollyline != null)
					{
						// If LastLineEP is 2.0 from the first vertex and 0.5 from the last vertex,
						// dx is smaller and the copy is reversed. When the two distances are
						// equal, the orientation is kept.
						double distanceToFirst = GeoTool.Get().PointDistance(this.LastLineEP, selectconnectionPollyline.GetFirstVertex());
						double dx = GeoTool.Get().PointDistance(this.LastLineEP, selectconnectionPollyline.GetLastVertex());
						// Working on a copy means reversing the line and editing heights never
						// touch the picked source line.
						CommonDataNamedLine connectedLine = selectconnectionPollyline.CreateCopy();
						if (dx < distanceToFirst)
						{
							connectedLine.Reverse();
						}
						bool replaceFirstHeight = false;
						double newheight = 0.0;
						// The first pick into an empty line has nothing to join to, so it is
						// appended without a height check.
						if (baseModuleLineEdit.CurrentLine.VertexList.Count > 0)
						{
							bool isTouching = GeoTool.Get().PointDistance(connectedLine.VertexList[0], baseModuleLineEdit.CurrentLine.GetLastVertex()) < 1E-06;
							if (isTouching && checkTouchingPoints)
							{
								// The two Z values are compared with both second coordinates set
								// to 0.0, and the user is prompted only when the gap is at least
								// 0.001.
								bool heightsDiffer = GeoTool.Get().CoordDistance2D(((Point)connectedLine.VertexList[0]).Z, 0.0, ((Point)baseModuleLineEdit.CurrentLine.GetLastVertex()).Z, 0.0) >= 0.001;
								if (heightsDiffer)
								{
									newheight = this.InputHeightAtConnectingPoints(((Point)baseModuleLineEdit.CurrentLine.GetLastVertex()).Z, ((Point)connectedLine.VertexList[0]).Z);
									replaceFirstHeight = true;
								}
							}
						}
						// Every vertex of the oriented copy is appended, including a touching
						// first vertex. The duplicate that results at the join is merged after the
						// loop.
						for (int i = 0; i < connectedLine.VertexList.Count; i++)
						{
							CommonDataLineVertex vertex = connectedLine.VertexList[i].CreateCopy();
							if (replaceFirstHeight && i == 0)
							{
								((Point)vertex).Z = newheight;
							}
							baseModuleLineEdit.CurrentLine.AddVertex(((Point)vertex).X, ((Point)vertex).Y, ((Point)vertex).Z, vertex.Radius);
						}
						// The original picked object is stored, not the copy. The removal pass and
						// isObjectAlreadySelected therefore work on the source objects.
						this.listOfSelectedObjects.Add(this.GIC.SelectedObject);
					}
				}
				// A cancel discards the collected vertices only when cancelLocalLineCreation was
				// set. The flag is then reset so that it doesn't affect the next run.
				bool isCancelled = this.GIC.GetLastInputKind() == InputKind.InputCanceled && baseModuleLineEdit.cancelLocalLineCreation;
				if (isCancelled)
				{
					baseModuleLineEdit.cancelLocalLineCreation = false;
					baseModuleLineEdit.CurrentLine.Clear();
				}
			}
			catch (InputFunctionCancelledException)
			{
				// After this cancel path, execution still falls through to the finishing code with
				// whatever vertices were collected.
				this.CallClosingRefreshWithCallback(false);
			}
			// The 1E-06 tolerance matches the touch test, so join points appended twice collapse.
			bool _ = baseModuleLineEdit.CurrentLine.RemoveDoubleVertices(true, 1E-06);
			bool hasEnoughVertices = false;
			// With fewer than two vertices the line is not named, styled, added or used for
			// removal. The control and context are still closed below.
			if (baseModuleLineEdit.CurrentLine.VertexList.Count > 1)
			{
				hasEnoughVertices = true;
			}
			if (hasEnoughVertices)
			{
				baseModuleLineEdit.CurrentLine.Name = "Linie";
				// The empty catch means a failure while reading the style or labeling settings
				// still lets the line be added.
				try
				{
					if (useStyle)
					{
						baseModuleLineEdit.CurrentLine.LineStyle = this.GetCurrentLineStyle();
						bool currentLabelingFlag = this.GetCurrentLabelingFlag();
						if (currentLabelingFlag)
						{
							baseModuleLineEdit.CurrentLine.ShowLabel = VisibleState.Enable;
						}
						else
						{
							baseModuleLineEdit.CurrentLine.ShowLabel = VisibleState.Disable;
						}
					}
				}
				catch
				{
				}
				if (addtolinedata)
				{
					// The line is added only when the master project has a current line group;
					// otherwise it is not stored in any group.
					CommonDataLineGroupInternal currentLineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;
					bool hasLineGroup = currentLineGroup != null;
					if (hasLineGroup)
					{
						currentLineGroup.LineList.Add(baseModuleLineEdit.CurrentLine);
						currentLineGroup.GetDrawDataBuffer().Redraw();
					}
				}
				// The decision to remove the source lines is read from getRemoveOriginLines().
				eliminateOrigin = this.getRemoveOriginLines();
				bool removeOrigin = eliminateOrigin;
				if (removeOrigin)
				{
					bool eliminated = false;
					bool isNotLinesourceObject = false;
					// Only selected objects that implement garvotor_interface_remove are removed;
					// others stay in place.
					using (IEnumerator<garvotor_interface_remove> enumerator = this.listOfSelectedObjects.OfType<garvotor_interface_remove>().GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							garvotor_interface_remove tr = enumerator.Current;
							this.PerformLineRemovalInInternGroup(tr, ref eliminated, ref isNotLinesourceObject);
						}
					}
					// A general graphic refresh is needed only when some object removed itself
					// outside the internal line groups. Group lines are redrawn through their own
					// draw buffer.
					bool refreshGraphic = isNotLinesourceObject;
					if (refreshGraphic)
					{
						new baseModuleFunctionRemoving().RefreshGraphic();
					}
					bool wasEliminated = eliminated;
					if (wasEliminated)
					{
						this.GIC.DisplayText("Reste der verbundenen Linien wurden aus den Linienquellen entfernt");
					}
				}
				result = true;
			}
			bool removeControl = displayControl;
			if (removeControl)
			{
				this.RemoveCreateControl();
			}
			// The interactive context is closed on both the success and the failure path.
			this.GIC.CloseContextOnly();
			return result;
		}

		/// <summary>
		/// Removes an origin object after a line was built from it: a line of an internal line
		/// group is taken out of its group (eliminated), any other removable object removes itself
		/// (isNotLinesourceObject, so the caller refreshes the graphic).
		/// </summary>
		private void PerformLineRemovalInInternGroup(garvotor_interface_remove tr, ref bool eliminated, ref bool isNotLinesourceObject)
		{
			// A line in a group returns here even when Remove finds nothing, so a grouped line
			// never reaches the self-removal branch.
			if (tr is CommonDataNamedLine line && line.ParentLinegroup != null)
			{
				if (line.ParentLinegroup.LineList.Remove(line))
				{
					line.ParentLinegroup.GetDrawDataBuffer().Redraw();
					eliminated = true;
				}
				return;
			}
			if (tr.IsRemoveableObject() && tr.RemoveObject(null))
			{
				isNotLinesourceObject = true;
			}
		}

		/// <summary>
		/// Invokes the drawRBDachlines callback only while roof mode is on and a callback is set.
		/// </summary>
		private void DrawTempRoof()
		{
			bool skipDrawing = !baseModuleLineEdit.IsRoofMode || this.drawRBDachlines == null;
			if (!skipDrawing)
			{
				this.drawRBDachlines();
			}
		}

		/// <summary>
		/// The out values start as the input coordinates, so callers can use them even when the
		/// method returns false. They are replaced by the point from getNearbyCutPointOnRBDachline
		/// for CurrentLine only in roof mode when that call finds a point.
		/// </summary>
		private bool GetRoofCoordinates(double x, double y, double z, out double cutX, out double cutY, out double cutZ)
		{
			cutX = x;
			cutY = y;
			cutZ = z;
			bool notRoofMode = !baseModuleLineEdit.IsRoofMode;
			bool result;
			if (notRoofMode)
			{
				result = false;
			}
			else
			{
				GeoPoint3D cutPoint = this.getNearbyCutPointOnRBDachline(baseModuleLineEdit.CurrentLine, new GeoPoint(x, y));
				bool noCutPoint = cutPoint == null;
				if (noCutPoint)
				{
					result = false;
				}
				else
				{
					cutX = cutPoint.X;
					cutY = cutPoint.Y;
					cutZ = cutPoint.Z;
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Acts as the selection filter for the joining tool. It accepts a named line, or a complex
		/// curve with an internal line, when that line is open and the picked object is not yet in
		/// listOfSelectedObjects. It tests the picked object itself, which matches what the joining
		/// loop stores.
		/// </summary>
		public bool CheckConnectionPolylineSelection(object connectedObject)
		{
			bool result = false;
			CommonDataNamedLine connectedLine = null;
			bool isNamedLine = connectedObject is CommonDataNamedLine;
			if (isNamedLine)
			{
				connectedLine = (CommonDataNamedLine)connectedObject;
			}
			else
			{
				bool isComplexCurve = connectedObject is garvotor_interface_CAD_complexCurve;
				if (isComplexCurve)
				{
					connectedLine = (CommonDataNamedLine)((garvotor_interface_CAD_complexCurve)connectedObject).IF_GetInternalLine();
				}
			}
			bool hasLine = connectedLine != null;
			if (hasLine)
			{
				bool isOpen = !connectedLine.IsClosed();
				if (isOpen)
				{
					bool notSelected = !this.isObjectAlreadySelected(connectedObject);
					if (notSelected)
					{
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Uses reference equality on object, not Equals, and scans the whole list without stopping
		/// at the first match.
		/// </summary>
		private bool isObjectAlreadySelected(object connectedObject)
		{
			bool result = false;
			foreach (object obj in this.listOfSelectedObjects)
			{
				bool isSame = connectedObject == obj;
				if (isSame)
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// In segment mode, the first curve pick sets SegmentModeCount to 1 and, if the line is
		/// empty, seeds it with SegmentModeStartVertex. Each later pick or coordinate appends
		/// SegmentModeSubVertexList and moves the start vertex to the line's newest vertex. This
		/// method only reads the sub-vertex list and the start vertex. The result is true when the
		/// finished line has more than one vertex.
		/// </summary>
		public bool CreateNewLineBySegmentModeOnly(bool addtolinedata, CommonDataNamedLine withline)
		{
			bool result = false;
			this.Init();
			// The saved KeepDrawingTGLMode value decides, negated, how the context is created, and
			// is passed on when a cancel exception is handled.
			bool keepDrawingTGLMode = this.KeepDrawingTGLMode;
			this.KeepDrawingTGLMode = false;
			// The special-object restriction applies once. It is copied into useSpecialGMObjects
			// and reset, so the next call allows any named curve unless the restriction is set
			// again.
			this.useSpecialGMObjects = this.SelectOnlySpecialGMObjectsBySegmentMode;
			this.SelectOnlySpecialGMObjectsBySegmentMode = false;
			this.GIC = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(!keepDrawingTGLMode, true);
			this.GIC.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(this.CallDraggingMouseMoveBySegmentModeOnly));
			this.GIC.SetKeyEventDelegate(new graphicInteractiveContext.CallOnKeyEventDelegate(this.CallOnKeyEventBySegmentModeOnly));
			bool selectSpecialObjects = this.useSpecialGMObjects;
			if (selectSpecialObjects)
			{
				this.GIC.SetSelectionDelegate(new graphicInteractiveContext.CallOnSelectionDelegate(this.CheckSpecialGMObjectSelection));
			}
			baseModuleLineEdit.CurrentLine = withline;
			// Arc and segment counters are reset so that state left over from an earlier run does
			// not change how input is handled.
			this.ArcMode = false;
			this.ArcRadiusMode = false;
			this.ArcCount = 0;
			this.SegmentModeCount = 0;
			this.SegmentMode = true;
			graphicDataSource.HighlightDrawingMode = graphicDataSource.HighlightDrawingModeDef.Standard;
			this.GIC.DisplayText("Stützpunkt eingeben");
			try
			{
				for (;;)
				{
					InputKind inputKind = InputKind.InputUndefined;
					this.UserDrawModeChanged = false;
					bool isStandardMode = this.UserDrawMode == baseModuleLineEdit.UserDrawModeDef.Normal;
					if (isStandardMode)
					{
						bool segmentModeActive = this.SegmentMode;
						if (segmentModeActive)
						{
							this.GIC.InitSelectionByType();
							this.GIC.AddSelectionByType(typeof(garvotor_interface_named_curve));
							// Only named curves can be picked, together with free coordinates.
							inputKind = this.GIC.InputCoordAndSelect();
						}
						// Anything but a selection or a coordinate ends the loop, unless a cancel
						// arrived while the draw mode differs from Standard or was changed, in
						// which case the cancel is reset and the loop goes round again.
						bool noInput = inputKind != InputKind.InputSelect && inputKind != InputKind.InputCoord;
						if (noInput)
						{
							bool isCancelled = this.GIC.GetLastInputKind() == InputKind.InputCanceled;
							if (isCancelled)
							{
								bool isNotStandardMode = this.UserDrawMode != baseModuleLineEdit.UserDrawModeDef.Normal;
								if (isNotStandardMode)
								{
									this.GIC.ResetLastInputKind();
									continue;
								}
								bool userDrawModeChanged = this.UserDrawModeChanged;
								if (userDrawModeChanged)
								{
									this.GIC.ResetLastInputKind();
									continue;
								}
							}
							bool segmentMode = this.SegmentMode;
							if (!segmentMode)
							{
								break;
							}
							// Segment state is cleared before leaving, so a later tool starts
							// outside segment mode.
							this.SegmentMode = false;
							this.SegmentModeCount = 0;
							break;
						}
						else
						{
							if (this.SegmentMode)
							{
								bool isSelection = inputKind == InputKind.InputSelect;
								if (isSelection)
								{
									bool isFirstSegment = this.SegmentModeCount == 0;
									if (isFirstSegment)
									{
										this.SegmentModeCount = 1;
										bool lineIsEmpty = baseModuleLineEdit.CurrentLine.VertexList.Count < 1;
										if (lineIsEmpty)
										{
											// The start vertex is added only to an empty line, so
											// a line passed in with vertices keeps its own end as
											// the joining point.
											baseModuleLineEdit.CurrentLine.AddNamedPoint(this.SegmentModeStartVertex);
										}
									}
									else
									{
										this.addSegmentModeSubVertices();
										this.setSegmentModeStartVertexAsLatestLineVertex();
									}
								}
								else
								{
									bool isCoordinate = inputKind == InputKind.InputCoord;
									if (isCoordinate)
									{
										// A coordinate entered before any curve has been picked
										// (SegmentModeCount 0) is ignored.
										bool segmentStarted = this.SegmentModeCount == 1;
										if (segmentStarted)
										{
											this.addSegmentModeSubVertices();
											this.setSegmentModeStartVertexAsLatestLineVertex();
										}
									}
									else
									{
										this.SegmentMode = false;
										this.SegmentModeCount = 0;
										break;
									}
								}
							}
							if (this.SegmentMode)
							{
								if (this.SegmentModeCount == 1)
								{
									this.GIC.DisplayText("gewünschter Segmentstart");
								}
							}
						}
					}
					else
					{
						// This tool reads input only in the Standard draw mode; any other mode ends it.
						break;
					}
				}
			}
			catch (InputFunctionCancelledException)
			{
				this.CallClosingRefreshWithCallback(keepDrawingTGLMode);
			}
			// The default overload is used, unlike the explicit 1E-06 tolerance in the joining
			// tool.
			bool _ = baseModuleLineEdit.CurrentLine.RemoveDoubleVertices();
			// Closing happens after duplicate removal, so the vertex count test below counts the
			// tidied vertices.
			bool closeMode = this.CloseMode;
			if (closeMode)
			{
				baseModuleLineEdit.CurrentLine.Close();
			}
			bool hasEnoughVertices = false;
			if (baseModuleLineEdit.CurrentLine.VertexList.Count > 1)
			{
				hasEnoughVertices = true;
			}
			if (hasEnoughVertices)
			{
				baseModuleLineEdit.CurrentLine.Name = "Linie";
				if (addtolinedata)
				{
					CommonDataLineGroupInternal currentLineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup;
					bool hasLineGroup = currentLineGroup != null;
					if (hasLineGroup)
					{
						currentLineGroup.LineList.Add(baseModuleLineEdit.CurrentLine);
						currentLineGroup.GetDrawDataBuffer().Redraw();
					}
				}
				result = true;
			}
			// This tool uses ClearSelectionData and CloseContext, while the joining tool calls
			// CloseContextOnly.
			this.ClearSelectionData();
			this.GIC.CloseContext();
			return result;
		}

		/// <summary>
		/// Accepts an object only when it is a gm object and the same reference appears in
		/// SpecialGMObjectList. An empty list rejects every pick.
		/// </summary>
		public bool CheckSpecialGMObjectSelection(object connectedObject)
		{
			bool result = false;
			bool isGMObject = connectedObject is garvotor_interface_gmObjectBase;
			if (isGMObject)
			{
				foreach (garvotor_interface_gmObjectBase gmObject in this.SpecialGMObjectList)
				{
					bool isSame = connectedObject == gmObject;
					if (isSame)
					{
						result = true;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Classifies each vertex against the horizon's outer hull. If every vertex lies inside,
		/// the line is inserted into dgm, allowUndo becomes true and null is returned. If every
		/// vertex lies outside, a new horizon bounded by the line is returned. For example, three
		/// vertices inside and one outside count as partly inside, which gives a warning and null.
		/// A line with no vertices sets neither flag and returns null with no change.
		/// </summary>
		public isl_interface_dgmHorizon PerformExportLineInDGM(isl_interface_dgmHorizon dgm, CommonDataNamedLine line, out bool allowUndo)
		{
			allowUndo = false;
			TriangulationNeighbourTool triangulationNeighbourTool = new TriangulationNeighbourTool();
			triangulationNeighbourTool.SetData((TriangulationContainer)dgm.IF_GetTriangulationContainer());
			triangulationNeighbourTool.CalculateHulls();
			// Only the first hull of the triangulation is used as the boundary.
			GeoObjectPolyline hullPolyline = triangulationNeighbourTool.OwnHullData.ListOfHulls[0].CreatePolyline2D();
			GeoToolInside geoToolInside = new GeoToolInside();
			bool _ = geoToolInside.AddLine(hullPolyline);
			bool hasPointOutside = false;
			bool hasPointInside = false;
			foreach (CommonDataLineVertex vertex in line.VertexList)
			{
				bool isInside = geoToolInside.CheckPointInside(vertex);
				if (isInside)
				{
					hasPointInside = true;
				}
				else
				{
					hasPointOutside = true;
				}
			}
			bool completelyInside = hasPointInside && !hasPointOutside;
			if (completelyInside)
			{
				bool closed = false;
				// Only a closed line leads to the question. Answering Yes inserts it closed; an
				// open line is always inserted open.
				bool isClosed = line.IsClosed();
				if (isClosed)
				{
					bool closedChosen = garvotorMessageBox.ShowMessage("Linie einfügen", "Soll eine Polylinie entstehen oder eine geschlossene Linie?", new DialogResult[]
					{
						DialogResult.Yes,
						DialogResult.No
					}, fenreNo.IconTypes.Frage, null) == DialogResult.Yes;
					if (closedChosen)
					{
						closed = true;
					}
				}
				this.InsertLineInHorizon(dgm, line, closed);
				allowUndo = true;
				return null;
			}
			bool completelyOutside = !hasPointInside && hasPointOutside;
			if (completelyOutside)
			{
				// The new horizon's name is the source name plus " - TL", and its border is the
				// line converted with arc parameters 5.0 and 0.02.
				return InterfaceModuleDGM._Instance.IF_CreateNewDgmByHorizonAndBorder(dgm, dgm.IF_GetPropertyName() + " - TL", line.CreateArcPolyline3D(5.0, 0.02, false));
			}
			bool partlyInside = hasPointInside && hasPointOutside;
			if (partlyInside)
			{
				garvotorMessageBox.ShowMessage("Achtung", "Die Linie ist zum Teil in und zum Teil außerhalb des gewählten Horizontes gelegen.\r\nEs kann somit kein neuer Horizont generiert werden, der außerhalb des bestehenden liegt.", (IWin32Window)null);
				return null;
			}
			return null;
		}

		/// <summary>
		/// Appends every buffered segment vertex with a double-point check. Linked part lines use
		/// their own overload, which also takes the running direction. The empty catch means an
		/// exception stops the remaining appends without an error, while vertices already added
		/// stay in place.
		/// </summary>
		private void addSegmentModeSubVertices()
		{
			CommonDataLinkedPartLine linkedPartLine = null;
			try
			{
				bool isLinkedPartLine = baseModuleLineEdit.CurrentLine is CommonDataLinkedPartLine;
				if (isLinkedPartLine)
				{
					linkedPartLine = (CommonDataLinkedPartLine)baseModuleLineEdit.CurrentLine;
				}
				foreach (CommonDataNamedLine.CommonDataLineVertexContainer vertexContainer in this.SegmentModeSubVertexList)
				{
					bool addToLinkedPartLine = baseModuleLineEdit.CurrentLine is CommonDataLinkedPartLine;
					if (addToLinkedPartLine)
					{
						linkedPartLine.AddVertexWithDoublePointCheck(vertexContainer.OriginalVextex, vertexContainer.X, vertexContainer.Y, vertexContainer.Z, vertexContainer.Radius, this.SegmentModeIsRunningForward);
					}
					else
					{
						baseModuleLineEdit.CurrentLine.AddVertexWithDoublePointCheck(vertexContainer.OriginalVextex, vertexContainer.X, vertexContainer.Y, vertexContainer.Z, vertexContainer.Radius);
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Searches SegmentModeLine for a vertex whose X, Y and Z exactly equal the current line's
		/// last vertex. The loop doesn't stop, so the last match wins, and with no match the start
		/// vertex keeps its previous value.
		/// </summary>
		private void setSegmentModeStartVertexAsLatestLineVertex()
		{
			CommonDataLineVertex lastVertex = baseModuleLineEdit.CurrentLine.GetLastVertex();
			foreach (CommonDataLineVertex vertex in this.SegmentModeLine.VertexList)
			{
				bool sameX = ((Point)vertex).X == ((Point)lastVertex).X;
				if (sameX)
				{
					bool sameY = ((Point)vertex).Y == ((Point)lastVertex).Y;
					if (sameY)
					{
						bool sameZ = ((Point)vertex).Z == ((Point)lastVertex).Z;
						if (sameZ)
						{
							this.SegmentModeStartVertex = vertex;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns a new line made of the given vertices. When the outward ray from the chosen end
		/// cuts the roof line exactly once, the cut point, snapped onto the roof polyline, is added
		/// before the first or after the last vertex. Otherwise the new line holds only the copied
		/// vertices. The converted polyline needs at least two points, because the neighbour index
		/// reaches into it.
		/// </summary>
		private CommonDataNamedLine extendLineToRoofLine(CommonDataNamedLine line, isl_interface_HB_DachLine selectedRoofLine, bool startOfLine)
		{
			CommonDataNamedLine extendedLine = new CommonDataNamedLine();
			GeoObjectPolyline3D linePolyline = line.CreateArcPolyline3D(1.0, 0.02, false);
			bool cutFound = false;
			GeoPoint geoPoint = new GeoPoint();
			int endIndex = 0;
			bool atEnd = !startOfLine;
			if (atEnd)
			{
				endIndex = linePolyline.PL.Count - 1;
			}
			int neighbourIndex = endIndex + 1;
			if (atEnd)
			{
				neighbourIndex = endIndex - 1;
			}
			GeoPoint endPoint = linePolyline.PL[endIndex];
			// The direction runs from the neighbour point to the end point, so the ray continues
			// the end segment outward.
			double direction = GeoTool.Get().PointDirection(linePolyline.PL[neighbourIndex], endPoint);
			// A ray twice as long as the distance to the farthest roof line point stands in for an
			// unbounded extension in plan.
			double rayLength = 0.0;
			CommonDataNamedLine roofLineForLength = selectedRoofLine != null ? (CommonDataNamedLine)selectedRoofLine.IF_InternalLine : null;
			if (roofLineForLength != null)
			{
				foreach (GeoPoint roofPoint in roofLineForLength.CreateArcPolyline3D(1.0, 0.02, false).PL)
				{
					// For example, roof points at distances 12 and 30 from the end give a
					// rayLength of 30, so the ray is 60 long.
					rayLength = Math.Max(rayLength, GeoTool.Get().PointDistance(endPoint, roofPoint));
				}
			}
			bool vectorCalculated = GeoTool.Get().CalculatePointVector(endPoint, rayLength * 2.0, direction, ref geoPoint);
			GeoObjectPolyline pl = new GeoObjectPolyline(endPoint, geoPoint);
			bool hasRoofLine = selectedRoofLine != null;
			if (hasRoofLine)
			{
				CommonDataNamedLine roofLine = (CommonDataNamedLine)selectedRoofLine.IF_InternalLine;
				bool hasInternalLine = roofLine != null;
				if (hasInternalLine)
				{
					GeoObjectPolyline roofPolyline = roofLine.CreateArcPolyline3D(1.0, 0.02, false).Create2DPolyline();
					GeoToolIntersection geoToolIntersection = new GeoToolIntersection();
					geoToolIntersection.SetData(roofPolyline, pl);
					geoToolIntersection.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
					bool performed = geoToolIntersection.Perform();
					if (performed)
					{
						bool singleCut = geoToolIntersection.GetCutCount() == 1;
						if (singleCut)
						{
							GeoPoint cutPoint = geoToolIntersection.GetCutPoint(0);
							double nearestDistance = 0.0;
							// GetNearestPoint writes into geoPoint, replacing the ray end with the
							// nearest point on the roof polyline.
							roofPolyline.GetNearestPoint(cutPoint, ref geoPoint, out nearestDistance);
							cutFound = true;
						}
					}
				}
			}
			// The height starts from geoPoint.Z. getHeight may replace it, depending on the
			// current height mode; with UseHeightMode off it stays as it is.
			double height = geoPoint.Z;
			this.getHeight(true, geoPoint.X, geoPoint.Y, ref height);
			bool addAtStart = cutFound && startOfLine;
			if (addAtStart)
			{
				extendedLine.AddPoint(geoPoint.X, geoPoint.Y, height, 0.0);
			}
			foreach (CommonDataLineVertex vertex in line.VertexList)
			{
				extendedLine.AddPoint((CommonDataNamedPoint)vertex, vertex.Radius);
			}
			bool addAtEnd = cutFound && !startOfLine;
			if (addAtEnd)
			{
				extendedLine.AddPoint(geoPoint.X, geoPoint.Y, height, 0.0);
			}
			return extendedLine;
		}

		/// <summary>
		/// Builds an axis from the line and asks it for the station of the point in plan (Z set to
		/// 0.0). The side result is not used.
		/// </summary>
		public double getStationOnAxis(CommonDataNamedLine line, double pointX, double pointY)
		{
			GeoTool.SideDef sideDef = GeoTool.SideDef.SideUndefined;
			GeoPoint3D geoPoint3D = new GeoPoint3D(pointX, pointY, 0.0);
			dalnoRix.EQPAxisTool.EQPTAxisDef axis = new dalnoRix.EQPAxisTool.EQPTAxisDef();
			line.AddLineDataToAxis(axis);
			double result = 0.0;
			bool stationByPoint = axis.GetStationByPoint(geoPoint3D, out result, out sideDef);
			return result;
		}

		/// <summary>
		/// For arcs of 180 degrees or more, returns an extra vertex on the arc. Otherwise it
		/// returns null. The vertex lies on the direction from the centre mp to the last vertex,
		/// turned by half the angle: subtracted for a positive radius, added for a negative one,
		/// whose length is then made positive.
		/// </summary>
		private CommonDataLineVertex getHelpVertex(double diffAngle, GeoPoint mp, double nextVertexHeight)
		{
			CommonDataLineVertex result = null;
			bool isLargeAngle = diffAngle >= 180.0;
			if (isLargeAngle)
			{
				GeoPoint geoPoint = new GeoPoint();
				CommonDataLineVertex lastVertex = baseModuleLineEdit.CurrentLine.GetLastVertex();
				// Degrees are converted to radians and halved, so 240 degrees gives about 2.094.
				double halfAngle = diffAngle * 3.1415926535897931 / 180.0 / 2.0;
				double directionToLast = GeoTool.Get().PointDirection(mp, lastVertex);
				double helpDirection = directionToLast - halfAngle;
				double radius = this.DrawArc.RADIUS;
				bool negativeRadius = this.DrawArc.RADIUS < 0.0;
				if (negativeRadius)
				{
					helpDirection = directionToLast + halfAngle;
					radius *= -1.0;
				}
				bool vectorCalculated = GeoTool.Get().CalculatePointVector(mp, radius, helpDirection, ref geoPoint);
				double heightDifference = GeoTool.Get().CoordDistance2D(((Point)lastVertex).Z, 0.0, nextVertexHeight, 0.0);
				// The height lies halfway between the last vertex and the next vertex in either
				// order: 10 and 14 both give 12.
				double helpHeight = ((Point)lastVertex).Z + heightDifference / 2.0;
				bool lastIsHigher = ((Point)lastVertex).Z > nextVertexHeight;
				if (lastIsHigher)
				{
					helpHeight = ((Point)lastVertex).Z - heightDifference / 2.0;
				}
				result = new CommonDataLineVertex();
				((Point)result).X = geoPoint.X;
				((Point)result).Y = geoPoint.Y;
				((Point)result).Z = helpHeight;
				// The help vertex keeps the arc radius with its original sign, unlike the length
				// used for placing it.
				result.Radius = this.DrawArc.RADIUS;
			}
			return result;
		}

		/// <summary>
		/// Returns 0.0 when the horizon reports no height at the point. Unlike the horizon branch
		/// in getHeight, this method does not catch exceptions.
		/// </summary>
		public double getHeightByHorizon(double xcoord, double ycoord)
		{
			double height = 0.0;
			GeoPoint geoPoint = new GeoPoint(xcoord, ycoord);
			double horizonHeight;
			bool found = this.Horizon.IF_GetZCoordOnPoint(geoPoint, out horizonHeight);
			if (found)
			{
				height = horizonHeight;
			}
			else
			{
				height = 0.0;
			}
			return height;
		}

		/// <summary>
		/// Opens its own context, unlike the nested context in getHeight. Without a numeric text
		/// pick it returns 0.0 and leaves isTextSelected false.
		/// </summary>
		public double getHeightByTextSelection()
		{
			double result = 0.0;
			this.isTextSelected = false;
			graphicInteractiveContext textContext = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
			textContext.DisplayText("Z-Wert als Text eingeben");
			double selectedValue;
			bool selected = textContext.SelectNumericAtText(out selectedValue);
			if (selected)
			{
				result = selectedValue;
				this.isTextSelected = true;
				textContext.DisplayText("Gewählter Z-Wert:" + string.Format("{0:0.000}", result) + "m. Konstruktion fortsetzen.");
			}
			textContext.CloseContext();
			return result;
		}

		/// <summary>
		/// The default mode is ByNeighborpoints, which getHeight does not handle, so the passed
		/// zcoord stays unchanged unless a subclass returns another mode.
		/// </summary>
		public virtual baseModuleLineEdit.ZModeDef getCurrentHeightMode()
		{
			return baseModuleLineEdit.ZModeDef.ByNeighborpoints;
		}

		/// <summary>
		/// Sets zcoord according to the height mode and returns the mode that was used. With
		/// UseHeightMode off, zcoord is untouched and the stored heightMode is returned. ByInput
		/// prompts the user, and a null answer sets zcoord to 0.0 and returns IsNull without
		/// storing it. ByText keeps zcoord when nothing is picked. ByHorizon gives 0.0 when the
		/// lookup misses or throws. IsFix uses the fixed line height. ByPseudoHorizon lets the
		/// point source adjust the height.
		/// </summary>
		public baseModuleLineEdit.ZModeDef getHeight(bool freeInput, double xcoord, double ycoord, ref double zcoord)
		{
			bool useHeightMode = this.UseHeightMode;
			if (useHeightMode)
			{
				this.heightMode = this.getCurrentHeightMode();
				bool isByInput = this.heightMode == baseModuleLineEdit.ZModeDef.ByInput;
				if (isByInput)
				{
					baseModuleLineEdit.ZModeDef inputMode = this.InputHeight(freeInput, ref zcoord, xcoord, ycoord, false);
					bool isNull = inputMode == baseModuleLineEdit.ZModeDef.IsNull;
					if (isNull)
					{
						zcoord = 0.0;
						return baseModuleLineEdit.ZModeDef.IsNull;
					}
					// The mode the input dialog returns replaces ByInput in heightMode, which
					// isLinkingMode reads later.
					this.heightMode = inputMode;
				}
				else
				{
					bool isByText = this.heightMode == baseModuleLineEdit.ZModeDef.ByText;
					if (isByText)
					{
						this.isTextSelected = false;
						graphicInteractiveContext textContext = baseModuleInterface._Instance.graphicConnection.CreateCreateInteractiveContextNested();
						textContext.DisplayText("Z-Wert als Text eingeben");
						double selectedValue;
						bool selected = textContext.SelectNumericAtText(out selectedValue);
						if (selected)
						{
							zcoord = selectedValue;
							this.isTextSelected = true;
							textContext.DisplayText("Gewählter Z-Wert:" + string.Format("{0:0.000}", zcoord) + "m. Konstruktion fortsetzen.");
						}
						textContext.CloseContext();
					}
					else
					{
						bool isByHorizon = this.heightMode == baseModuleLineEdit.ZModeDef.ByHorizon;
						if (isByHorizon)
						{
							GeoPoint geoPoint = new GeoPoint(xcoord, ycoord);
							try
							{
								double horizonHeight;
								bool found = this.Horizon.IF_GetZCoordOnPoint(geoPoint, out horizonHeight);
								if (found)
								{
									zcoord = horizonHeight;
								}
								else
								{
									zcoord = 0.0;
								}
							}
							catch (Exception)
							{
								zcoord = 0.0;
							}
						}
						else
						{
							bool isFix = this.heightMode == baseModuleLineEdit.ZModeDef.IsFix;
							if (isFix)
							{
								zcoord = this.GetFixLineHeight();
							}
							else
							{
								bool isByPseudoHorizon = this.heightMode == baseModuleLineEdit.ZModeDef.ByPseudoHorizon;
								if (isByPseudoHorizon)
								{
									GeoPoint3D geoPoint3D = new GeoPoint3D(xcoord, ycoord, zcoord);
									projectManagermentInterface._Instance.CurrentMasterProject.PointSource.CheckVertexZ(geoPoint3D, true);
									zcoord = geoPoint3D.Z;
								}
							}
						}
					}
				}
			}
			return this.heightMode;
		}

		/// <summary>
		/// Is true only when the basic linking test passes and either the direction mode is
		/// OrthogonalConnect or the coordinate exactly equals the selected point's X and Y.
		/// </summary>
		private bool isLinkingMode(baseModuleLineEdit.LineDirectionMode currentLineDirectionMode, InterfacePointBase selectedPoint, double xcoord, double ycoord)
		{
			bool linkingMode = this.isLinkingMode();
			if (linkingMode)
			{
				bool isLinkingLine = currentLineDirectionMode == baseModuleLineEdit.LineDirectionMode.OrthogonalConnect;
				if (isLinkingLine)
				{
					return true;
				}
				bool isSelectedPoint = selectedPoint != null && selectedPoint.X == xcoord && selectedPoint.Y == ycoord;
				if (isSelectedPoint)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Is true when height mode is off, or when the mode is ByInput and SetPointLink is set.
		/// Every other mode, including a text height or a horizon height on a picked point, gives
		/// false.
		/// </summary>
		private bool isLinkingMode()
		{
			bool useHeightMode = this.UseHeightMode;
			bool result;
			if (useHeightMode)
			{
				bool isByInput = this.heightMode == baseModuleLineEdit.ZModeDef.ByInput;
				if (isByInput)
				{
					bool setPointLink = this.SetPointLink;
					if (setPointLink)
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
				else
				{
					bool isNull = this.heightMode == baseModuleLineEdit.ZModeDef.IsNull;
					if (isNull)
					{
						result = false;
					}
					else
					{
						bool isTextHeight = this.heightMode == baseModuleLineEdit.ZModeDef.ByText && this.isTextSelected;
						if (isTextHeight)
						{
							result = false;
						}
						else
						{
							bool isHorizonPoint = this.heightMode == baseModuleLineEdit.ZModeDef.ByHorizon && this.GIC.SelectedObject is InterfacePointBase;
							if (isHorizonPoint)
							{
								InterfacePointBase selectedPoint = (InterfacePointBase)this.GIC.SelectedObject;
								double firstValue;
								double secondValue;
								bool found = this.Horizon.IF_GetZCoordOnPoint(selectedPoint, out firstValue, out secondValue);
								result = false;
							}
							else
							{
								result = false;
							}
						}
					}
				}
			}
			else
			{
				result = true;
			}
			return result;
		}
	}
}
