/*
 * Models an area bounded by a closed boundary line (internalLine), with an optional volume stack
 * (internalVolumeContainer) and an optional triangle label container. SubBuildObjectData rebuilds
 * the derived data in this order: it cleans the boundary, builds the calculation triangulation,
 * calculates the volumes, then builds the display triangulation. drawObjectLocal and the quantity,
 * cut and position queries then read those results. Boundary vertices go out as a closed polyline
 * mesh and come back through TryUpdateEntity, which reuses existing vertex objects whose GUIDs
 * match. The nested PropertyData classes copy values into an editable snapshot, and SaveChanges
 * writes them back and triggers a rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using valtenia.VectorGeometry;

using GeometrieManager;

using CalleVia;

using torvaRel;

using talneRa;

using solsaBex;

using static solvino.Einheiten;
using solvino.CalleVia;
using solvino.drareTra;

using lorlaZa;



using briraVik.calvaTec.DataStructures;

using veltaNia;

using dalbetia;

using caltaBex;

using telsaLor;

using caldero;

using fennoNor;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;

using solbeNia;

using zalroRia;

using fenreNo;
using static torvaRel.CommonDataPosition;

namespace calvaTec.DataStructures;

public class gmObjectArea : gmObjectBase, SerializationInterface, garvotor_interface_drawable, isl_interface_property, dalbetia_interface, garvotor_interface_PropertyRedirectProvider, ICalleViaImportUpdatable
{
	/// <summary>
	/// Null until BuildLabelData creates it, which happens only for a nonzero AreaCalculationMode,
	/// or until a version 3 stream supplies it. Every use in this class goes through ?. for that
	/// reason.
	/// </summary>
	private LabelContainer _areaLabelContainer;

	/// <summary>
	/// Point-in-polygon helper for the boundary. It is built on the first GetPosflagPoint call and
	/// reused on later calls.
	/// </summary>
	private GeoToolInside localinside;

	/// <summary>
	/// Closed copy of the boundary curve. It is built lazily in GetPosflagPoint for the
	/// nearest-vertex fallback and reused afterwards.
	/// </summary>
	private GeoConnectedCurve localcurve;

	/// <summary>
	/// Volume stack for this area. It is serialized from version 2 on and recalculated in
	/// SubBuildObjectData after the calculation triangulation.
	/// </summary>
	private gmVolumeContainer internalVolumeContainer = new gmVolumeContainer();

	/// <summary>
	/// Boundary line of the area. It is serialized in every version, and all extents, drawing,
	/// import and export work on its CommonLineObject vertex list.
	/// </summary>
	private gmInternalLine internalLine = new gmInternalLine();

	public LabelContainer AreaLabelContainer => _areaLabelContainer;

	public gmInternalLine InternalLine
	{
		get
		{
			return internalLine;
		}
		set
		{
			internalLine = value;
		}
	}

	public gmObjectArea()
	{
	}

	/// <summary>
	/// Does nothing when no label container exists yet.
	/// </summary>
	public override void ResetLabelData()
	{
		_areaLabelContainer?.ResetLabelData();
	}

	/// <summary>
	/// HandleVersion(3) declares the current format, and the switch runs on the version actually in
	/// use. A version 1 stream holds only the line, version 2 adds the volume container, and
	/// version 3 adds the nullable label container. The fields are handled in a fixed order before
	/// the base data, so the order must not change. The assignment from AddObjectNullable is what
	/// fills the field when loading.
	/// </summary>
	public override void DefineSerializationData(SerializationCallback cb)
	{
		cb.HandleVersion(3);
		switch (cb.SerializationVersion)
		{
		case 3:
			cb.AddObject(internalLine);
			cb.AddObject(internalVolumeContainer);
			_areaLabelContainer = cb.AddObjectNullable(_areaLabelContainer);
			break;
		case 2:
			cb.AddObject(internalLine);
			cb.AddObject(internalVolumeContainer);
			break;
		case 1:
			cb.AddObject(internalLine);
			break;
		}
		base.DefineSerializationData(cb);
	}

	/// <summary>
	/// Gives the boundary line's vertices fresh IDs as well as the object itself.
	/// </summary>
	protected override void SetAllNewGuidsInternal()
	{
		base.SetAllNewGuidsInternal();
		internalLine.SetAllGuidsNew();
	}

	/// <summary>
	/// A volume counts as valid either through HasVolume or when the calculation triangulation has
	/// at least one triangle.
	/// </summary>
	public override bool isValidVolume()
	{
		if (HasVolume())
		{
			return true;
		}
		return CalculationTriangulation.GetTriangleCount() > 0;
	}

	/// <summary>
	/// Puts every position from GmPosHelper into the top-side list and passes the bottom, volume
	/// and excavation lists empty.
	/// </summary>
	public override garvotor_interfaceClass_VolumeInformationLVPos GetLVPos()
	{
		garvotor_interfaceClass_VolumeInformationLVPos lvPos = new garvotor_interfaceClass_VolumeInformationLVPos();
		List<garvotor_interface_DA11_lvPosition> oberseiteList = new List<garvotor_interface_DA11_lvPosition>();
		List<garvotor_interface_DA11_lvPosition> untersiteList = new List<garvotor_interface_DA11_lvPosition>();
		List<garvotor_interface_DA11_lvPosition> volumenList = new List<garvotor_interface_DA11_lvPosition>();
		List<garvotor_interface_DA11_lvPosition> auskofferungList = new List<garvotor_interface_DA11_lvPosition>();
		List<garvotor_interface_DA11_lvPosition> posList = GmPosHelper.GetDA11PosListWithThickness(this);
		oberseiteList.AddRange(posList);
		lvPos.SetLVPos_DividedArea(oberseiteList, untersiteList, volumenList, auskofferungList);
		return lvPos;
	}

	/// <summary>
	/// A negative index or layer index returns an empty result. With layered volume objects, the
	/// four lists come from the layer definition's entry at index, but only if LayerIndexValid
	/// accepts the pair. Without layers, only the single position at index goes to the top side.
	/// For example, with 3 positions index 2 passes (3 - 1 &gt;= 2) and index 3 adds nothing.
	/// </summary>
	public garvotor_interfaceClass_VolumeInformationLVPos IF_GetLVPos(int index, int layerDefIndex = 0)
	{
		garvotor_interfaceClass_VolumeInformationLVPos lvPos = new garvotor_interfaceClass_VolumeInformationLVPos();
		if (index < 0 || layerDefIndex < 0)
		{
			return lvPos;
		}
		List<garvotor_interface_DA11_lvPosition> oberseiteList = new List<garvotor_interface_DA11_lvPosition>();
		List<garvotor_interface_DA11_lvPosition> untersiteList = new List<garvotor_interface_DA11_lvPosition>();
		List<garvotor_interface_DA11_lvPosition> volumenList = new List<garvotor_interface_DA11_lvPosition>();
		List<garvotor_interface_DA11_lvPosition> auskofferungList = new List<garvotor_interface_DA11_lvPosition>();
		List<CommonDataPosition> visiblePosList = GmPosHelper.GetVisiblePosList(this);
		if (HasVolumeObjectsByLayer())
		{
			if (LayerIndexValid(index, layerDefIndex))
			{
				LayerMacroObject.LayerList[layerDefIndex].InternalLayerDef.IF_GetSchicht(index).IF_GetPositionLists(out oberseiteList, out untersiteList, out volumenList, out auskofferungList);
			}
		}
		else
		{
			List<garvotor_interface_DA11_lvPosition> posList = GmPosHelper.GetDA11PosListWithThickness(this);
			if (posList.Count - 1 >= index)
			{
				oberseiteList.Add(posList[index]);
			}
		}
		lvPos.SetLVPos_DividedArea(oberseiteList, untersiteList, volumenList, auskofferungList);
		return lvPos;
	}

	/// <summary>
	/// Any action other than created, removed or edited yields an empty comment.
	/// </summary>
	public override string IF_GetDefaultUndoComment(solsaBex.UndoAction action)
	{
		return action switch
		{
			solsaBex.UndoAction.created => "Fläche angefügt.", 
			solsaBex.UndoAction.removed => "Fläche gelöscht.", 
			solsaBex.UndoAction.edited => "Parameter Fläche geändert.", 
			_ => "", 
		};
	}

	/// <summary>
	/// With no volume container or no volume objects, the area is cut per position. With volume
	/// objects, an empty complete position list of the work object switches to layer cuttables, or
	/// to an empty sequence when no layers exist. Otherwise it falls back to position cuttables.
	/// </summary>
	public override IEnumerable<ICuttable> GetCuttables(bool allowLeafs)
	{
		gmVolumeContainer volumeContainer = GetVolumeContainer();
		if (volumeContainer == null || !volumeContainer.HasVolumeObjects())
		{
			return CuttableGMAreaPosition.FromArea(this);
		}
		if (gmModuleInterface._Instance.GetWorkObject(this).GetPositionListComplete().Count == 0)
		{
			if (LayerMacroObject == null || LayerMacroObject.LayerList.Count == 0)
			{
				return Array.Empty<ICuttable>();
			}
			return CuttableGMAreaLayer.FromArea(this);
		}
		return CuttableGMAreaPosition.FromArea(this);
	}

	/// <summary>
	/// Writes the base entity first, then adds a polyline mesh of the boundary. When the vertex
	/// list is missing or empty, only the base entity is exported.
	/// </summary>
	public override void ExportObmenoXChange(RootContainer root, EntityGroupType moduleRoot)
	{
		base.ExportObmenoXChange(root, moduleRoot);
		if (InternalLine?.CommonLineObject?.VertexList is not { } vertexList || vertexList.Count == 0)
		{
			return;
		}
		// The mesh takes the object's GUID as its UId and the display volume colour as its hex
		// colour.
		IndexedGeometryType hullMesh = new IndexedGeometryType(Name, "Mantel")
		{
			Type = IndexedGeometriesEnum.PolyLine,
			UId = IF_GetGuid().ToString(),
			Vertices = new List<BaseVertexType>(),
			Indices = new IndexArrayType(),
			HexColor = DisplayVolumeColor.ToHexString()
		};
		// Runs over all but the last stored vertex and then appends index 0. For five stored
		// vertices the index list is 0, 1, 2, 3, 0, so the loop returns to the first point.
		for (int i = 0; i < vertexList.Count - 1; i++)
		{
			CommonDataLineVertex prevPoint = vertexList[i];
			// Each exported point is passed with the vertex's own GUID. TryUpdateEntity matches
			// imported vertices by a GUID parsed from their UId.
			hullMesh.Vertices.Add(root.GetPoint(prevPoint, prevPoint.IF_GetGuid()));
			hullMesh.Indices.Value.Add(i);
		}
		hullMesh.Indices.Value.Add(0);
		moduleRoot.GeometrySub.Add(hullMesh);
	}

	/// <summary>
	/// Rebuilds the boundary from an imported mesh. A non-mesh entity returns false with one error
	/// and leaves the vertices untouched. Otherwise the result is always true, and problems are
	/// reported as log entries in errors.
	/// </summary>
	public bool TryUpdateEntity(EntityType entity, CalleViaImport context, out IReadOnlyList<LogEntry> errors)
	{
		IndexedGeometryType mesh;
		if ((mesh = entity as IndexedGeometryType) == null)
		{
			errors = [new LogEntry(LogSeverities.Error, "Fehler beim Import neuer Verbindungslinienobjekt " + GetDisplayName(), entity)];
			return false;
		}
		// This is the boundary's own list, not a copy, so each Clear below empties the area's
		// boundary. The assignments dictionary is built first and keeps the old vertex objects
		// reachable.
		List<CommonDataLineVertex> newVertices = internalLine.CommonLineObject.VertexList;
		// Keys each distinct vertex object by the GUID of its original when that original is an
		// InterfaceReferenceGUID, otherwise by its own GUID. Where two vertices share a key, the
		// first one wins.
		Dictionary<Guid, CommonDataLineVertex> assignments = (from v in newVertices.Distinct(fennoNor.garvotor_customComparer.ReferenceEquality<CommonDataLineVertex>.Default)
			group v by (v.GetOriginal() as InterfaceReferenceGUID)?.GetID().GetGUID() ?? v.IF_GetGuid() into g
			select g).ToDictionary(g => g.Key, g => g.First());
		List<LogEntry> warnings = [];
		List<BaseVertexType> vertices = mesh.Vertices;
		// An empty imported mesh on a non-empty area clears every vertex. It returns true with a
		// warning and does not redraw.
		if (vertices.Count == 0 && newVertices.Count > 0)
		{
			warnings.Add(new LogEntry(LogSeverities.Warning, GetDisplayName() + " wurde mit veränderten Eckpunkten übernommen", entity));
			errors = warnings.AsReadOnly();
			newVertices.Clear();
			return true;
		}
		newVertices.Clear();
		// Vertices are rebuilt in index order. An index outside the vertex list logs an error and
		// is skipped while the rest continue.
		foreach (int valueIndex in mesh.Indices.Value)
		{
			if (!vertices.InBounds(valueIndex))
			{
				warnings.Add(new LogEntry(LogSeverities.Error, "Fehler beim Mappen der Punkte für " + GetDisplayName(), entity));
				continue;
			}
			VertexType item = context.GetVertex(vertices[valueIndex]);
			CommonDataLineVertex pointToModify = null;
			Guid vertexGuid = Guid.Empty;
			bool hasValidId = item is IIdAttributes idObject && Guid.TryParse(idObject.UId, out vertexGuid);
			bool hasPointToModify = hasValidId && assignments.TryGetValue(vertexGuid, out pointToModify);
			valtenia.VectorGeometry.Point vector = context.GetCoordinates(item);
			// A matched vertex keeps its object identity and only receives new coordinates. If the
			// index list names the same point twice, for example 0, 1, 2, 0, that object is
			// appended twice.
			if (hasPointToModify)
			{
				pointToModify.SetCoord3D(vector);
				newVertices.Add(pointToModify);
				continue;
			}
			// An unmatched point becomes a new vertex with the imported coordinates. It takes the
			// parsed GUID when one was present, so a later import can match it.
			gmVertex gmVertex = new gmVertex(vector.X, vector.Y, vector.Z, 0.0, "", "");
			if (hasValidId)
			{
				gmVertex.GetID().SetGUID(vertexGuid);
			}
			newVertices.Add(gmVertex);
		}
		GetDrawDataBuffer().Redraw();
		errors = warnings.AsReadOnly();
		return true;
	}

	/// <summary>
	/// Copies coordinates from context.SharedVertices onto every boundary vertex whose GUID is a
	/// key there. It returns true on any match, even if the coordinates were already equal. errors
	/// is always empty, and no redraw is requested.
	/// </summary>
	public bool TryUpdateSharedVertices(CalleViaImport context, out IReadOnlyList<LogEntry> errors)
	{
		errors = Array.Empty<LogEntry>();
		bool valueChanged = false;
		foreach (CommonDataLineVertex localVertex in internalLine.CommonLineObject.VertexList)
		{
			if (context.SharedVertices.TryGetValue(localVertex.IF_GetGuid(), out var sharedVertex))
			{
				valueChanged = true;
				localVertex.SetCoord(sharedVertex.X, sharedVertex.Y, sharedVertex.Z);
			}
		}
		return valueChanged;
	}

	public override string getQTO_Name()
	{
		return "Baube" + base.calculatedFullName;
	}

	/// <summary>
	/// In HorizonCut mode the first hull found in the calculation triangulation is used when one
	/// exists. Otherwise, and in every other mode, the boundary line becomes an arc polyline. The
	/// local internalLine below shadows the field.
	/// </summary>
	public override GeoObjectPolyline3D CreateExtrusionCurve()
	{
		if (AreaCalculationMode == AreaCalculationModeDef.HorizonCut)
		{
			TriangulationNeighbourTool neighbourTool = new TriangulationNeighbourTool();
			neighbourTool.SetData(CalculationTriangulation);
			neighbourTool.CalculateHulls();
			if (neighbourTool.OwnHullData.ListOfHulls.Count > 0)
			{
				return neighbourTool.OwnHullData.ListOfHulls[0].CreatePolyline3D();
			}
		}
		gmInternalLine internalLine = GetInternalLine();
		if (internalLine != null)
		{
			return internalLine.CommonLineObject.GetCommonDataNamedLine().CreateArcPolyline3D();
		}
		return null;
	}

	public override bool HasVolumeObjects()
	{
		return internalVolumeContainer.HasVolumeObjects();
	}

	/// <summary>
	/// Reports the first layer definition's name. With no layers it returns false and leaves name
	/// empty. LayerMacroObject is dereferenced without a null check.
	/// </summary>
	public bool GetVolumeConstructionMacroName(out string name)
	{
		name = string.Empty;
		if (LayerMacroObject.LayerList.Any())
		{
			name = LayerMacroObject.LayerList.First().InternalLayerDef.Name;
			return true;
		}
		return false;
	}

	public override gmVolumeContainer GetVolumeContainer()
	{
		return internalVolumeContainer;
	}

	public override gmInternalLine GetInternalLine()
	{
		return internalLine;
	}

	public override bool drawObject(localDisplayList GL)
	{
		return drawObjectLocal(GL, isSubOverlayMode: false);
	}

	/// <summary>
	/// Returns true on every path. Highlighting draws only the boundary outline and returns early.
	/// Otherwise it draws the outline, any subtract objects, then the mode-specific overlays, and
	/// finally either the volume stack or a triangulated surface.
	/// </summary>
	public override bool drawObjectLocal(localDisplayList GL, bool isSubOverlayMode)
	{
		GL.SetNoObjectsToSelectionLayer();
		// Runs before any drawing, including the highlight path.
		SetLineVerticesParents();
		// Marks each linked subtract object with this area as its main object. This happens on
		// every draw call, highlight included, before any early return.
		foreach (gmObjectLink subtractObjectLink in SubtractObjectLinkList)
		{
			gmObjectBase subtractObject = subtractObjectLink?.GetObject();
			if (subtractObject != null)
			{
				subtractObject.SubtractedMainObject = this;
			}
		}
		if (GL.PerformingHighlight)
		{
			// The standard highlight draws the outline with border and fill. The other highlight
			// mode colours it magenta for highlight index 0 and green for any other index.
			if (GL.PerformingHighlightStandardMode)
			{
				GL.AddBorderFillModes(true, true);
				GL.AddAdaptiveModesOn();
				internalLine.CommonLineObject.drawObject(GL);
			}
			else
			{
				if (graphicDataSource.HighlightDrawingMode == graphicDataSource.HighlightDrawingModeDef.Standard)
				{
					GL.AddBorderFillModes(false, true);
				}
				else
				{
					GL.AddBorderFillModes(true, true);
				}
				if (GL.PerformingHighlightIndex == 0)
				{
					GL.AddColorDef(Color.DarkMagenta, Color.Magenta, useInHighlightMode: true);
				}
				else
				{
					GL.AddColorDef(Color.Green, Color.LightGreen, useInHighlightMode: true);
				}
				GL.AddAdaptiveModesOn();
				internalLine.CommonLineObject.drawObjectHighlight(GL, closecurve: true);
			}
			return true;
		}
		// Any nonzero TriangulationDisplayText hides the triangle texts. DisplayNothing also hides
		// the triangle edges, and 0 keeps both.
		bool displayText = true;
		if (gmModuleInterface._Instance._InternalOptions.TriangulationDisplayText != 0)
		{
			displayText = false;
		}
		bool displayTriangulation = true;
		if (gmModuleInterface._Instance._InternalOptions.TriangulationDisplayText == gmModuleOptions._DisplayTriangleAndTextDef.DisplayNothing)
		{
			displayTriangulation = false;
		}
		double triangulationTextSize = gmModuleInterface._Instance._InternalOptions.TriangulationTextSize;
		double penWidthMM = gmModuleInterface._Instance._InternalOptions.StandardLineWidth;
		double triangulationLineWidth = gmModuleInterface._Instance._InternalOptions.TriangulationLineWidth;
		// The decimal count is parsed from the description text of the configured enum value, so
		// that text must be an integer or int.Parse throws.
		int decimalPlaces = int.Parse(Erweiterungsmethoden.GetDescription(gmModuleInterface._Instance._InternalOptions.TriangulationDecimalPlaces));
		// drawMode is fixed at 0, so the outline block below always runs.
		int drawMode = 0;
		GL.AddBorderFillModes(true, true);
		GL.AddColorDef(Color.Green, Color.Blue);
		GL.AddLineWidth(penWidthMM);
		GL.AddTriangulationOnly3D();
		SetDrawingData(GL);
		bool drawSubtractObjects = true;
		if (drawMode == 0)
		{
			// In sub-overlay mode, which the subtract loop below requests from linked objects, the
			// object draws only a white closed outline and stops. It then shows none of its own
			// triangles, labels or volumes.
			if (isSubOverlayMode)
			{
				GL.AddColorDef(Color.White);
				GL.AddBorderFillModes(true, true);
				internalLine.CommonLineObject.drawObjectAsClosedLine(GL);
				GL.SetConnectedObject(this);
				return true;
			}
			GL.AddBorderFillModes(true, true);
			internalLine.CommonLineObject.drawObjectAsClosedLine(GL);
			GL.SetConnectedObject(this);
			drawSubtractObjects = true;
		}
		// Connects the boundary line to this area in the notification manager. CallOnNotification
		// then reacts to notifications by rebuilding and redrawing.
		NotificationObjectManager.AddConnection(internalLine.CommonLineObject, this);
		if (drawSubtractObjects && SubtractObjectLinkList.Count > 0)
		{
			foreach (gmObjectLink subtractObjectLink2 in SubtractObjectLinkList)
			{
				subtractObjectLink2?.GetObject()?.drawObjectLocal(GL, isSubOverlayMode: true);
			}
			// Re-applies this area's drawing data after the subtract objects have drawn with their
			// own settings.
			SetDrawingData(GL);
		}
		// Both triangulation-based modes draw the calculation triangles as thin black 2D edges.
		// When texts are enabled, they also draw the label container and each internal text with
		// the configured size and decimals.
		if (AreaCalculationMode == AreaCalculationModeDef.Triangulation || AreaCalculationMode == AreaCalculationModeDef.HorizonCut)
		{
			if (displayTriangulation)
			{
				GL.AddTriangulationOnly2D();
				GL.AddLineWidth(triangulationLineWidth);
				GL.AddBorderFillModes(true, false);
				GL.AddColorDef(Color.Black);
				GL.AddTriangulationContainer3D(CalculationTriangulation);
				GL.SetConnectedObject(this);
				if (displayText)
				{
					_areaLabelContainer?.DrawLabel(GL);
					foreach (gmInternalText internalText in InternalTextList)
					{
						internalText.TextSize = triangulationTextSize;
						internalText.SetDecimalPlaces(decimalPlaces);
						internalText.ParentObject = this;
						internalText.drawObject(GL);
					}
				}
			}
		}
		else if (AreaCalculationMode == AreaCalculationModeDef.Elling)
		{
			if (displayArchRise)
			{
				Pen pen = new Pen(Color.Green);
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				GL.AddPenBrush(pen, new SolidBrush(Color.Green));
				GL.AddAdaptiveModesOff();
				GL.AddLineWidth(triangulationLineWidth);
				foreach (GeoCurve curve in internalLine.CommonLineObject.CreateGeoConnectedCurve().CurveList)
				{
					if (curve is GeoArc geoArc)
					{
						GL.AddLine2D(geoArc.SP, geoArc.EP);
					}
				}
				foreach (gmInternalText internalText2 in InternalTextList)
				{
					internalText2.TextSize = triangulationTextSize;
					internalText2.SetDecimalPlaces(decimalPlaces);
					internalText2.ParentObject = this;
					internalText2.drawObject(GL);
				}
			}
		}
		else if (AreaCalculationMode == AreaCalculationModeDef.Stationary && internalStationedArea != null && IsStationedAreaVisible)
		{
			internalStationedArea.ParentObject = this;
			internalStationedArea.drawObject(GL);
			GL.SetConnectedObject(this);
		}
		garvotor_interface_DA11_parentCoupleLink da11CoupleLink = base.da11CoupleLink;
		if (da11CoupleLink != null)
		{
			da11CoupleLink.IF_GetOriginal();
		}
		// Volume objects are drawn through the prepared volume container. Without them, DWG export
		// stops here. Otherwise a 3D surface in the display volume colour is drawn, from the
		// calculation triangulation for HorizonCut and from the display triangulation for every
		// other mode.
		bool noVolumeObjects = !HasVolumeObjects();
		if (!noVolumeObjects)
		{
			PrepareVolumeContainer(internalVolumeContainer).DrawObject(GL, this);
		}
		else
		{
			if (GL.IsExportDWG)
			{
				return true;
			}
			TriangulationContainer container = null;
			GL.AddTriangulationOnly3D();
			GL.AddColorDef3D(DisplayVolumeColor);
			if (AreaCalculationMode == AreaCalculationModeDef.HorizonCut)
			{
				container = PrepareTriangulationContainer(CalculationTriangulation);
				GL.AddTriangulationContainer3D(container);
				GL.SetConnectedObject(this);
			}
			else
			{
				container = PrepareTriangulationContainer(DisplayTriangulation);
				GL.AddTriangulationContainer3D(container);
				GL.SetConnectedObject(this);
			}
		}
		return true;
	}

	public override GeoExtents GetExtents()
	{
		return internalLine.CommonLineObject.GetExtents();
	}

	/// <summary>
	/// Writes into posflagpoint in place. If the centre of the boundary's extents lies inside the
	/// boundary, that centre is used. Otherwise the nearest vertex of the closed boundary curve to
	/// basepoint is used, which covers a C-shaped area whose box centre falls outside. The result
	/// is false only when neither yields a point.
	/// </summary>
	public override bool GetPosflagPoint(GeoPoint basepoint, GeoPoint posflagpoint)
	{
		bool result = false;
		if (localinside == null)
		{
			localinside = new GeoToolInside();
			localinside.AddLine(GetInternalLine().CommonLineObject.CreateGeoConnectedCurve().CreatePolyline());
		}
		GeoExtents extents = GetExtents();
		if (localinside.CheckPointInside(extents.CenterPoint))
		{
			posflagpoint.set(extents.CenterPoint);
			result = true;
		}
		else
		{
			if (localcurve == null)
			{
				localcurve = internalLine.CommonLineObject.CreateGeoConnectedCurve();
				localcurve.Close();
			}
			if (localcurve.GetClosestVertexUniversal(basepoint, ref posflagpoint))
			{
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Ignores notifications while inactive or when data is null. Otherwise it rebuilds, updates
	/// the flag and redraws.
	/// </summary>
	public override void CallOnNotification(NotificationBaseClass data)
	{
		if (IsNotificationActive && data != null)
		{
			BuildObjectData();
			UpdateBenennungsfahne();
			GetDrawDataBuffer().Redraw();
		}
	}

	/// <summary>
	/// The boundary loses duplicate vertices and is closed within 0.001 before any triangulation is
	/// built from it. The calculation triangulation comes before the volume calculation, and the
	/// display triangulation is built last from the line.
	/// </summary>
	public override void SubBuildObjectData(bool refreshLabeling = false)
	{
		gmGeometricLine commonLineObject = GetInternalLine().CommonLineObject;
		commonLineObject.RemoveDoubleVertices();
		commonLineObject.CloseWithThreshold(0.001);
		BuildCalculationTriangulationData(refreshLabeling);
		internalVolumeContainer.Calculate(this);
		BuildDisplayTriangulationData(internalLine);
	}

	/// <summary>
	/// After loading, the own area is recalculated and labels are built before the layers are
	/// repaired.
	/// </summary>
	public override void BuildObjectDataAfterLoading()
	{
		CalculateOwnArea();
		BuildLabelData();
		RepairLayerAfterLoading();
	}

	public override void SubBuildObjectDataAfterLoading()
	{
		SubBuildObjectData();
	}

	/// <summary>
	/// Clears the internal texts on every call. With AreaCalculationMode 0, an existing label
	/// container is kept but not recalculated.
	/// </summary>
	public override void BuildLabelData()
	{
		internalTextList.Clear();
		if (AreaCalculationMode != 0)
		{
			if (_areaLabelContainer == null)
			{
				_areaLabelContainer = new LabelContainer();
			}
			_areaLabelContainer.CalculateAllLabels(calculationTriangulation, TrianglePrefix);
		}
		base.BuildLabelData();
	}

	/// <summary>
	/// Property redirects for positions use PositionPropertyDataGMArea. In that class width and
	/// weight are read-only, while thickness and calculation type stay editable.
	/// </summary>
	public isl_interface_PropertyRedirect<CommonDataPosition.PropertyData> GetRedirect()
	{
		return new PropertyReDirector<CommonDataPosition.PropertyData>(new PositionPropertyDataGMArea());
	}

	/// <summary>
	/// The short-info mode puts an Info group in front of the normal data. The boundary line then
	/// appends its own properties in both modes.
	/// </summary>
	public override garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
	{
		graphicInteractivePropertyData graphicInteractivePropertyData = graphicInteractivePropertyData.Create(new PropertyData(this));
		if (info.DataMode == garvotor_interface_property_data.DataModeDef.ShortInfo)
		{
			graphicInteractivePropertyData.InsertGroup(0, graphicInteractivePropertyGroup.Create(new PropertyDataShortInfo(this), "Info"));
		}
		internalLine.CommonLineObject.AddPropertyData(graphicInteractivePropertyData);
		return graphicInteractivePropertyData;
	}

	public override graphicInteractivePropertyDataBase IF_GetPropertyData()
	{
		return new PropertyData(this);
	}

	public override string GetIconName()
	{
		return "fl16.ico";
	}

	public override string GetCPIName()
	{
		return "Baube" + Name;
	}

	public override string GetCPIType()
	{
		return "Baube";
	}

	/// <summary>
	/// Without a formatted value, the text ends in a trailing space after the name.
	/// </summary>
	public override string GetDisplayName()
	{
		if (FormattedValueString.Length > 0)
		{
			return "Fläche: " + base.calculatedFullName + " - " + FormattedValueString;
		}
		return "Fläche: " + base.calculatedFullName + " ";
	}

	/// <summary>
	/// Builds the text from the position flag options in the order prefix, name, second name, area.
	/// The area part rewrites the stored formatted value into its superscript form in place before
	/// appending it.
	/// </summary>
	public override string GetDisplayName(bool useInternalPosFlagSettings)
	{
		if (!useInternalPosFlagSettings)
		{
			return GetDisplayName();
		}
		PosFlagOptionsGM posFlagOptionsGM = internalPosFlagOptions;
		string text = string.Empty;
		if (posFlagOptionsGM.DisplayPosFlagSurface == DisplayOption.Yes)
		{
			text += "Baube";
		}
		if (posFlagOptionsGM.DisplayPosFlagName == DisplayOption.Yes)
		{
			addSpaceIfNeeded(ref text);
			text = text + " " + base.calculatedFullName + " ";
		}
		if (posFlagOptionsGM.DisplayPosFlagSecondName == DisplayOption.Yes)
		{
			addSpaceIfNeeded(ref text);
			text = text + " " + base.SecondName + " ";
		}
		if (posFlagOptionsGM.DisplayPosFlagArea == DisplayOption.Yes)
		{
			addLineIfNeeded(ref text);
			formattedValueString = dataFunctions.NumberToSuperscript(formattedValueString);
			text += FormattedValueString;
		}
		return text;
	}

	public override string GetNodeName()
	{
		return "Fläche: " + base.calculatedFullName + " ";
	}

	/// <summary>
	/// pau is added explicitly after disablePau has run.
	/// </summary>
	public override List<Einheit> GetDisabledUnits()
	{
		List<Einheit> list = new List<Einheit>();
		disableTimeUnits(list);
		disablePau(list);
		disableStck(list);
		list.Add(Einheit.pau);
		return list;
	}

	/// <summary>
	/// For every layer definition, volume object i is paired with the layer's i-th entry, so each
	/// layer needs at least as many entries as there are volume objects. Groups are named after the
	/// volume, for example S1_Top, S1_Bottom, S1_Walls and S1_Total. Each group is added only when
	/// the matching position list of that entry is non-empty.
	/// </summary>
	public List<TriangleGroup> GetLayerTriangles()
	{
		List<TriangleGroup> list = new List<TriangleGroup>();
		foreach (gmLayerConnectionLocal.LayerDefinition layer in LayerMacroObject.LayerList)
		{
			for (int i = 0; i < internalVolumeContainer.volumeObjectList.Count; i++)
			{
				gmVolumeObject volumeObject = internalVolumeContainer.volumeObjectList[i];
				garvotor_interface_oberbauten3D_schicht schicht = layer.InternalLayerDef.IF_GetSchichten()[i];
				VolumeObject3D internalVolume = volumeObject.InternalVolume;
				if (schicht.IF_GetPositionlistOberflaeche().IF_GetPositionCount() != 0)
				{
					TriangleGroup topGroup = new TriangleGroup
					{
						Name = internalVolume._Name + "_Top"
					};
					topGroup.AddTriangles(internalVolume.getTrianglesFromTop(onlyExactPlane: true));
					list.Add(topGroup);
				}
				if (schicht.IF_GetPositionlistUnterseite().IF_GetPositionCount() != 0)
				{
					TriangleGroup bottomGroup = new TriangleGroup
					{
						Name = internalVolume._Name + "_Bottom"
					};
					bottomGroup.AddTriangles(internalVolume.getTrianglesFromBottom(onlyExactPlane: true));
					list.Add(bottomGroup);
				}
				if (schicht.IF_GetPositionlistVolumen().IF_GetPositionCount() != 0)
				{
					TriangleGroup wallsGroup = new TriangleGroup
					{
						Name = internalVolume._Name + "_Walls"
					};
					// Walls take the top triangles without the exact-plane filter, while Total
					// takes the exact-plane bottom triangles.
					wallsGroup.AddTriangles(internalVolume.getTrianglesFromTop(onlyExactPlane: false));
					TriangleGroup totalGroup = new TriangleGroup
					{
						Name = internalVolume._Name + "_Total"
					};
					totalGroup.AddTriangles(internalVolume.getTrianglesFromBottom(onlyExactPlane: true));
					list.Add(wallsGroup);
					list.Add(totalGroup);
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Editable snapshot of the area for the property grid. It is filled once in the constructor
	/// and written back only by SaveChanges.
	/// </summary>
	[DefaultProperty("")]
	public class PropertyData : PropertyDataBase, IPropertyCustomEditorContainer
	{
		public string _name;

		public double _areacomplete;

		public double _areaown;

		public AreaCalculationModeDef _areamode;

		public string _cutHorizonKZ;

		public string _finalizationDate;

		public string _azID;

		public string _groupname;

		public DisplayPosflagDef _displayArchRise;

		public string _archRisePrefix;

		public string _trianglePrefix;

		public bool _isStationedAreaVisible;

		public bool _showStationedAreaTotalLaneWidth;

		public Guid _guid;

		public double _volumeOffsetZ;

		public VolumeStackDirectionDef _volumeStackDirection;

		/// <summary>
		/// The area this snapshot was taken from and is saved back to.
		/// </summary>
		private gmObjectArea internalArea;

		[Category("Berechnung")]
		[Description("der Berechnungsmodus der Fläche")]
		[ReadOnly(false)]
		[DisplayName("Flächenberechnung")]
		public AreaCalculationModeDef AreaCalculationMode
		{
			get
			{
				return _areamode;
			}
			set
			{
				_areamode = value;
			}
		}

		[ReadOnly(false)]
		[Category("Berechnung")]
		[DisplayName("Kennziffer")]
		[Description("die Kennziffern der Horizonte")]
		public string CutHorizonKZ
		{
			get
			{
				return _cutHorizonKZ;
			}
			set
			{
				_cutHorizonKZ = value;
			}
		}

		[Category("Identifikation")]
		[DisplayName("Bezeichnung")]
		[Description("der Name des GM-Objektes")]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		[Description("der Typ des GM-Objektes")]
		[Category("Identifikation")]
		[DisplayName("Bezeichnung")]
		public string Typ => "Baube";

		[Browsable(false)]
		public Guid Guid => _guid;

		[ReadOnly(false)]
		[Description("die Z-Verschiebung des Volumenstapels")]
		[Category("Schichtenmodell")]
		[DisplayName("Z-Offset")]
		public double VolumeOffsetZ
		{
			get
			{
				return _volumeOffsetZ;
			}
			set
			{
				_volumeOffsetZ = value;
			}
		}

		[ReadOnly(false)]
		[Category("Schichtenmodell")]
		[Description("die Ausrichtung des Volumenstapels")]
		[DisplayName("Ausrichtung Volumen")]
		public VolumeStackDirectionDef VolumeStackDirection
		{
			get
			{
				return _volumeStackDirection;
			}
			set
			{
				_volumeStackDirection = value;
			}
		}

		[ReadOnly(true)]
		[Category("Objektdaten")]
		[Description("die berechnete Fläche abz. Subtraktionsobjekte")]
		[DisplayName("Gesamtfläche")]
		public double AreaComplete
		{
			get
			{
				return _areacomplete;
			}
			set
			{
				_areacomplete = value;
			}
		}

		[ReadOnly(true)]
		[DisplayName("eigene Fläche")]
		[Category("Objektdaten")]
		[Description("die eigene Fläche")]
		public double AreaOwn
		{
			get
			{
				return _areaown;
			}
			set
			{
				_areaown = value;
			}
		}

		[ReadOnly(false)]
		[DisplayName("in Gruppe")]
		[Category("Gruppenzuordnung")]
		[TypeConverter(typeof(GroupNamesStringListConverter))]
		[Description("die Gruppe, in der das Objekt enthalten ist")]
		public string GroupName
		{
			get
			{
				return _groupname;
			}
			set
			{
				_groupname = value;
			}
		}

		[Description("Beschriftung des Bogenstichs anzeigen")]
		[Category("Bogenstich")]
		[DisplayName("Beschriftung")]
		public DisplayPosflagDef DisplayArchRise
		{
			get
			{
				return _displayArchRise;
			}
			set
			{
				_displayArchRise = value;
			}
		}

		[DisplayName("Präfix")]
		[Description("Präfix des Bogenstichs")]
		[Category("Bogenstich")]
		public string ArchRisePrefix
		{
			get
			{
				return _archRisePrefix;
			}
			set
			{
				_archRisePrefix = value;
			}
		}

		[DisplayName("Präfix")]
		[Description("Präfix der Dreiecke")]
		[Category("Dreiecksvermaschung")]
		public string TrianglePrefix
		{
			get
			{
				return _trianglePrefix;
			}
			set
			{
				_trianglePrefix = value;
			}
		}

		[Description("bestimmt ob das stationierte Aufmaß ausgezeichnet werden soll")]
		[Category("Stationiertes Aufmaß")]
		[ReadOnly(false)]
		[TypeConverter(typeof(BooleanconverterDE))]
		[DisplayName("Bemaßung auszeichnen")]
		public bool IsStationedAreaVisible
		{
			get
			{
				return _isStationedAreaVisible;
			}
			set
			{
				_isStationedAreaVisible = value;
			}
		}

		[Description("bestimmt ob beim stationierten Aufmaß die Gesamtfahrbahnbreite angezeigt werden soll")]
		[Category("Stationiertes Aufmaß")]
		[TypeConverter(typeof(BooleanconverterDE))]
		[DisplayName("Gesamtfahrbahnbreite anzeigen")]
		[ReadOnly(false)]
		public bool ShowStationedAreaTotalLaneWidth
		{
			get
			{
				return _showStationedAreaTotalLaneWidth;
			}
			set
			{
				_showStationedAreaTotalLaneWidth = value;
			}
		}

		public PropertyData(gmObjectArea area)
		{
			internalArea = area;
			LoadBaseData(area);
			ResetData();
		}

		/// <summary>
		/// Both areas are rounded to three decimals, so 12.34567 shows as 12.346. The boolean arch
		/// rise flag is mapped to Yes or No.
		/// </summary>
		private void ResetData()
		{
			_guid = internalArea.GetID().GetGUID();
			Name = internalArea.Name;
			AreaComplete = Math.Round(internalArea.CalculatedArea, 3);
			AreaOwn = Math.Round(internalArea.OwnArea, 3);
			AreaCalculationMode = internalArea.AreaCalculationMode;
			CutHorizonKZ = internalArea.CutHorizonKZ;
			GroupName = internalArea.AdditionalGroupName;
			VolumeOffsetZ = internalArea.VolumeOffsetZ;
			VolumeStackDirection = internalArea.VolumeStackDirection;
			if (internalArea.DisplayArchRise)
			{
				DisplayArchRise = DisplayPosflagDef.Yes;
			}
			else
			{
				DisplayArchRise = DisplayPosflagDef.No;
			}
			ArchRisePrefix = internalArea.ArchRisePrefix;
			TrianglePrefix = internalArea.TrianglePrefix;
			IsStationedAreaVisible = internalArea.IsStationedAreaVisible;
			ShowStationedAreaTotalLaneWidth = internalArea.ShowStationedAreaTotalLaneWidth;
		}

		/// <summary>
		/// The node name and the old name are captured before anything changes so GroupRefresh can
		/// locate the old entry. The geometry check runs before SaveBaseData so it compares the
		/// edits against the unsaved area.
		/// </summary>
		public override void SaveChanges()
		{
			string nodeName = internalArea.GetNodeName();
			string name = internalArea.Name;
			bool geometryHasChanged = checkForGeometryChange();
			bool causesGeometryChange = SaveBaseData();
			// The chosen mode is applied unless it is Stationary while the area has no stationed
			// area.
			if ((AreaCalculationMode == AreaCalculationModeDef.Stationary && internalArea.InternalStationedArea != null) || AreaCalculationMode != AreaCalculationModeDef.Stationary)
			{
				internalArea.AreaCalculationMode = AreaCalculationMode;
			}
			internalArea.Name = _name;
			internalArea.VolumeOffsetZ = _volumeOffsetZ;
			internalArea.VolumeStackDirection = _volumeStackDirection;
			internalArea.IsStationedAreaVisible = IsStationedAreaVisible;
			internalArea.ShowStationedAreaTotalLaneWidth = ShowStationedAreaTotalLaneWidth;
			// A changed horizon code overrides the chosen mode: a non-empty code selects
			// HorizonCut, and an empty one selects Triangulation. Either way the geometry counts
			// as changed.
			if (CutHorizonKZ.CompareTo(internalArea.CutHorizonKZ) != 0)
			{
				if (CutHorizonKZ.Length > 0)
				{
					internalArea.AreaCalculationMode = AreaCalculationModeDef.HorizonCut;
				}
				else
				{
					internalArea.AreaCalculationMode = AreaCalculationModeDef.Triangulation;
				}
				internalArea.CutHorizonKZ = CutHorizonKZ;
				geometryHasChanged = true;
			}
			if (_displayArchRise == DisplayPosflagDef.Yes)
			{
				internalArea.DisplayArchRise = true;
			}
			else
			{
				internalArea.DisplayArchRise = false;
			}
			// A blank prefix only shows a message and leaves the area's prefix unchanged. Up to 3
			// characters is stored, so "ab" is kept, while "abcd" shows a message and is not
			// stored. The triangle prefix below follows the same rule.
			if (!(_archRisePrefix.Trim() != ""))
			{
				garvotorMessageBox.ShowMessage("Die Namensvorsilbe für den Bogenstich war leer; sie wurde deshalb durch \"bsh\" ersetzt.", "Namensvorsilben-Übernahme", new DialogResult[1] { DialogResult.OK });
			}
			else if (_archRisePrefix.Length <= 3)
			{
				internalArea.ArchRisePrefix = _archRisePrefix;
			}
			else
			{
				garvotorMessageBox.ShowMessage("Die Namensvorsilbe für den Bogenstich war länger als 3 Zeichen, es wird mit \"bsh\" weitergerechnet.", "Namensvorsilben-Übernahme", new DialogResult[1] { DialogResult.OK });
			}
			if (!(_trianglePrefix.Trim() != ""))
			{
				garvotorMessageBox.ShowMessage("Die Namensvorsilbe für die Dreiecke war leer; sie wurde deshalb durch \"A\" ersetzt.", "Namensvorsilben-Übernahme", new DialogResult[1] { DialogResult.OK });
			}
			else if (_trianglePrefix.Length <= 3)
			{
				internalArea.TrianglePrefix = _trianglePrefix;
			}
			else
			{
				garvotorMessageBox.ShowMessage("Die Namensvorsilbe für die Dreiecke war länger als 3 Zeichen, es wird mit \"A\" weitergerechnet.", "Namensvorsilben-Übernahme", new DialogResult[1] { DialogResult.OK });
			}
			internalArea.RebuildAndRedraw(geometryHasChanged);
			PropertyDataBase.GroupRefresh(internalArea, _groupname, nodeName, name);
			// A base-data change that affects geometry also refreshes the whole project graphic.
			if (causesGeometryChange)
			{
				projectManagermentInterface._Instance?.CurrentMasterProject?.CallRefreshCompleteGrafic();
			}
		}

		/// <summary>
		/// Besides the base checks, a different calculation mode, Z offset or stack direction
		/// counts as a geometry change.
		/// </summary>
		protected override bool checkForGeometryChange()
		{
			bool result = base.checkForGeometryChange();
			if (internalArea.AreaCalculationMode != AreaCalculationMode || internalArea.VolumeOffsetZ != _volumeOffsetZ || internalArea.VolumeStackDirection != _volumeStackDirection)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Outside Stationary mode the two stationed-area properties are hidden. A filtered
		/// descriptor is returned only when something was actually removed, and otherwise the
		/// snapshot itself is returned.
		/// </summary>
		public override object GetFilteredPropertyData()
		{
			DynamicTypeDescriptor dynamicTypeDescriptor = new DynamicTypeDescriptor(GetType());
			if (AreaCalculationMode != AreaCalculationModeDef.Stationary)
			{
				dynamicTypeDescriptor.RemoveProperty("ShowStationedAreaTotalLaneWidth");
				dynamicTypeDescriptor.RemoveProperty("IsStationedAreaVisible");
			}
			if (dynamicTypeDescriptor.OriginalProperties.Count > dynamicTypeDescriptor.Properties.Count)
			{
				return dynamicTypeDescriptor.FromComponent(this);
			}
			return this;
		}

		/// <summary>
		/// The mode combo lists every enum value but offers Stationary only when the area has a
		/// stationed area.
		/// </summary>
		public List<PropertyGridCustomEditor> GetPropertyEditors(Form parent = null)
		{
			PropertyGridCustomEditorComboBox combo = new PropertyGridCustomEditorComboBox("AreaCalculationMode");
			combo.AddRange((from x in Enum.GetValues(typeof(AreaCalculationModeDef)).Cast<AreaCalculationModeDef>()
				where internalArea.internalStationedArea != null || x != AreaCalculationModeDef.Stationary
				select x).ToArray());
			return new List<PropertyGridCustomEditor> { combo };
		}
	}

	/// <summary>
	/// Carries an optional calculation mode for bulk changes. Setting Areamode marks it as set, and
	/// only then is the mode applied, after the base data, to targets that are areas.
	/// </summary>
	public class ChangedObjectDataAreaTransfer : ChangedObjectDataBaseTransfer
	{
		private bool isSetAreaCalculationMode;

		private AreaCalculationModeDef areamode;

		public bool IsSetAreaCalculationMode => isSetAreaCalculationMode;

		public AreaCalculationModeDef Areamode
		{
			get
			{
				return areamode;
			}
			set
			{
				areamode = value;
				isSetAreaCalculationMode = true;
			}
		}

		public override void SetChangedObjectDataTo(IGlobalChangeable changeableObject)
		{
			base.SetChangedObjectDataTo(changeableObject);
			if (changeableObject is gmObjectArea area && isSetAreaCalculationMode)
			{
				area.AreaCalculationMode = areamode;
			}
		}
	}

	/// <summary>
	/// Read-mostly info panel with the name and the position texts of the area's node. SaveChanges
	/// writes back only the name and rebuilds without a geometry change.
	/// </summary>
	[DefaultProperty("")]
	public class PropertyDataShortInfo : graphicInteractivePropertyDataBase
	{
		public string _name;

		public string[] _postext;

		private gmObjectArea internalArea;

		[Description("der Name des GM-Objektes")]
		[Category("Info")]
		[DisplayName("Bezeichnung")]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		[DisplayName("Positionen")]
		[Category("Info")]
		[Description("die Positionen des GM-Objektes")]
		public string[] PosText
		{
			get
			{
				return _postext;
			}
			set
			{
				_postext = value;
			}
		}

		public PropertyDataShortInfo(gmObjectArea area)
		{
			internalArea = area;
			_name = area.Name;
			List<string> list = new List<string>();
			foreach (CommonDataPositionTool.CommonDataPositionInfo item in CommonDataPositionTool.GetPositionListInfo(gmModuleInterface._Instance.GetNodeByObject(area)))
			{
				CommonDataPositionTool.CommonDataPositionInfo commonDataPositionInfo = item;
				list.Add(commonDataPositionInfo.Position.GetPosText().ToString());
			}
			_postext = list.ToArray();
		}

		public override void SaveChanges()
		{
			internalArea.Name = _name;
			bool geometryHasChanged = false;
			internalArea.RebuildAndRedraw(geometryHasChanged);
		}
	}

	/// <summary>
	/// Position properties for areas: width and weight are shown read-only, while thickness and the
	/// area calculation type can be edited.
	/// </summary>
	private class PositionPropertyDataGMArea : CommonDataPosition.PropertyData
	{
		[Category("Anwendungsdaten")]
		[Description("")]
		[ReadOnly(true)]
		[DisplayName("Breite")]
		public override double LocalBreite
		{
			get
			{
				return _localBreite;
			}
			set
			{
				_localBreite = value;
			}
		}

		[ReadOnly(false)]
		[Category("Anwendungsdaten")]
		[Description("")]
		[DisplayName("Dicke")]
		public override double LocalDicke
		{
			get
			{
				return _localDicke;
			}
			set
			{
				_localDicke = value;
			}
		}

		[ReadOnly(true)]
		[Category("Anwendungsdaten")]
		[Description("")]
		[DisplayName("Gewicht")]
		public override double LocalGewicht
		{
			get
			{
				return _localGewicht;
			}
			set
			{
				_localGewicht = value;
			}
		}

		[Description("die Berechnung der Fläche")]
		[ReadOnly(false)]
		[Category("Anwendungsdaten")]
		[DisplayName("Flächenberechnung")]
		public override AreaCalculationTypeDef AreaCalculationType
		{
			get
			{
				return _AreaCalculationType;
			}
			set
			{
				_AreaCalculationType = value;
			}
		}

		/// <summary>
		/// Used by GetRedirect to create the redirect template without a position.
		/// </summary>
		public PositionPropertyDataGMArea()
		{
		}

		public PositionPropertyDataGMArea(CommonDataPosition pos)
			: base(pos)
		{
		}
	}
}
