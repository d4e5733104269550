/*
 * Models a placed drawing view: a display list of graphic objects shown at a Location, Rotation
 * and ScaleFactor, with dimensions, links to objects or modules, and display settings such as
 * unit, raster and text styles. drawObject builds CoordSys from the placement, draws a frame
 * around the content's extents, then the content and the dimensions inside that system. The
 * interactive parts read graphicSource, so SetStandardGraphicSource or SetGraphicSource must run
 * first. These are placement by dragging, grips, dimensioning and redraws. AddNewMeasure and the
 * dimension tools read CoordSys, which is only set once drawObject has run.
 */
using System;
using System.Collections.Generic;
using caldero;
using ixderen;
using ixderen.MeasureFunctions;
using lorlaZa;
using GeometrieManager;
using System.Drawing;
using galnono;
using solsaBex;
using torvaRel;
using caltaBex;
using ObreDex;
using telsaLor;

namespace zendaZa.torvaRel {
	/// <summary>
	/// Zeichenbezugs- und Zeichneinheiten-Definition
	/// </summary>
	public class CommonDataGraphicViewBase : InterfaceReferenceGUID, SerializationInterface, garvotor_interface_drawable, garvotor_interface_bufferedDrawable, garvotor_interface_transformable, garvotor_interface_grip, garvotor_interface_remove, isl_interface_property, garvotor_interface_commonnode_external_visibility, garvotor_interface_node_iconname, ICommonDataGraphicView, garvotor_interface_detailview, IMeasureSource, IGraphicDataSourceConnectedObject {

		/// <summary>
		/// Cached draw buffer, created on the first GetDrawDataBuffer call; ClearBufferedGraphics
		/// drops it so the next call builds a new one.
		/// </summary>
		private lorlaZa.DrawDataBuffer InternalDrawingBuffer = null;
		/// <summary>
		/// Stays null until SetStandardGraphicSource or SetGraphicSource is called, and it is
		/// dereferenced without a check by interactive placement, redraws, measures and the
		/// dimension tools.
		/// </summary>
		private graphicDataSourceModule graphicSource = null;
		/// <summary>
		/// Static, so one detail-view provider is shared by every view instance.
		/// </summary>
		static private garvotor_interface_detailview_provider _controlsource;

		/// <summary>
		/// Display unit; Factor is the size of one unit in meters, as the table in
		/// GetUnitDefinitions shows (Kilometer 1000, Dezimeter 0.1).
		/// </summary>
		public class UnitDefinition : SerializationInterface {
			public string Name = string.Empty;
			public string Legend = string.Empty;
			public double Factor = 1;

			public UnitDefinition() { }
			public UnitDefinition(string name, string legend, double factor) {
				Name = name;
				Legend = legend;
				Factor = factor;

			}
			public override string ToString() {
				return Name;
			}


			/// <summary>
			/// Reading replays the same calls, so the order Name, Legend, Factor must stay fixed
			/// for version 1.
			/// </summary>
			public void DefineSerializationData(SerializationCallback cb) {
				cb.HandleVersion(1);
				cb.AddString(ref Name);
				cb.AddString(ref Legend);
				cb.AddDouble(ref Factor);
			}
		}


		public CommonDataGraphicViewBase() {
		}

		public override string ToString() {
			return ViewName;
		}

		public virtual DrawOrderPriorities RearrangePriority {
			get {
				return DrawOrderPriorities.CurrentModule;
			}
		}

		public DrawOrderNodeDisplayTypes NodeDisplayType {
			get {
				return DrawOrderNodeDisplayTypes.OwnNode;
			}
		}

		public DrawOrderGroupTypes DrawOrderGroupKey {
			get {
				return DrawOrderGroupTypes.None;
			}
		}

		/// <summary>
		/// Only drops the reference; the next GetDrawDataBuffer call builds and configures a fresh
		/// buffer.
		/// </summary>
		public void ClearBufferedGraphics() {
			InternalDrawingBuffer = null;
		}

		public DrawDataBuffer GetDrawDataBuffer() {
			// Created lazily; both the 2D and 3D parts get the same module graphic before first
			// use.
			if (InternalDrawingBuffer == null) {
				InternalDrawingBuffer = new DrawDataBuffer();
				InternalDrawingBuffer.OwnGL2D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
				InternalDrawingBuffer.OwnGL3D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
			}
			return InternalDrawingBuffer;
		}

		public void SetStandardGraphicSource() {
			graphicSource = baseModuleInterface._Instance.graphicConnection;
		}
		public void SetGraphicSource(graphicDataSourceModule source) {
			graphicSource = source;
		}

		/// <summary>
		/// Created on first read if none is set; assigning null makes the next read create a new
		/// provider.
		/// </summary>
		static public garvotor_interface_detailview_provider controlsource {
			get {
				if (_controlsource == null) {
					_controlsource = projectManagermentUI._Instance.CreateDetailViewControlProvider();
				}
				return _controlsource;
			}
			set {
				_controlsource = value;
			}
		}

		public virtual string GetNodeIconName() {
			return "garvotor_icon_basic_Object_d.png";
		}

		/// <summary>
		/// Black Arial at the given size; the double is cast to float for the Font constructor.
		/// </summary>
		static public GARVOTORStyleText CreateTextStyle(double size) {
			GARVOTORStyleText s = new GARVOTORStyleText();
			s.textStyleColor = Color.Black;
			s.textFont = new Font("Arial", (float)size);

			return s;
		}

		/// <summary>
		/// Builds a new list on every call, so callers may change it freely; e.g. Dekameter has
		/// factor 10, meaning 1 dam = 10 m.
		/// </summary>
		static public List<UnitDefinition> GetUnitDefinitions() {

			List<UnitDefinition> ret = new List<UnitDefinition>();
			ret.Add(new UnitDefinition("Kilometer", "km", 1000));
			ret.Add(new UnitDefinition("Hektometer", "hm", 100));
			ret.Add(new UnitDefinition("Dekameter", "dam", 10));
			ret.Add(new UnitDefinition("Meter", "m", 1));
			ret.Add(new UnitDefinition("Dezimeter", "dm", 0.1));

			return ret;
		}

		public GeoExtents ExtentsDisplaylist = new GeoExtents();
		public GeoExtents ExtentsComplete = new GeoExtents();
		/// <summary>
		/// Resets the extents before computing them; the result depends only on whether the extents
		/// are valid afterwards, not on the value CalculateExtents returns.
		/// </summary>
		public bool CalculateExtentsDisplaylist() {
			ExtentsDisplaylist.Init();
			bool ret = GraphicDisplayList.CalculateExtents(ExtentsDisplaylist);
			if (ExtentsDisplaylist.IsValid()) {
				return true;
			}
			return false;
		}

		public void ClearGraphic() {
			GraphicDisplayList.Clear();
		}
		public void ClearAllLinks() {
			LinkedObjects.Clear();
		}

		/// <summary>
		/// Duplicates are skipped: a link is only added when no existing link already matches this
		/// object.
		/// </summary>
		public void AddObjectLink(BaseClassReferenceGUID original) {
			if (!HasObjectLinkTo(original)) {
				LinkedObjects.Add(new ViewLinkGUID(original));
			}
		}

		public void AddObjectLink(InterfaceReferenceGUID id) {
			if (!HasObjectLinkTo(id)) {
				LinkedObjects.Add(new ViewLinkGUID(id));
			}
		}

		/// <summary>
		/// Linear scan over all link kinds; each link decides by itself whether it refers to the
		/// object.
		/// </summary>
		public bool HasObjectLinkTo(InterfaceReferenceGUID original) {
			foreach (ViewLinkBase l in LinkedObjects) {
				if (l.IsObjectLinkTo(original)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Module links are matched by name, so adding the same module name twice keeps one link.
		/// </summary>
		public void AddModuleLink(string modulname) {
			if (!HasModuleLinkTo(modulname)) {
				LinkedObjects.Add(new ViewLinkMODULE(modulname));
			}
		}

		public bool HasModuleLinkTo(string modulname) {
			foreach (ViewLinkBase l in LinkedObjects) {
				if (l.IsModuleLinkTo(modulname)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Only the id is checked, so a later call with the same id but a different object is
		/// ignored and the first object stays.
		/// </summary>
		public void AddModuleObjectLink(Guid id, object original) {
			if (!HasModuleObjectLinkTo(id)) {
				LinkedObjects.Add(new ViewLinkMODULEOBJECT(id, original));
			}
		}
		public bool HasModuleObjectLinkTo(Guid id) {
			foreach (ViewLinkBase l in LinkedObjects) {
				if (l.IsModuleObjectLinkTo(id)) {
					return true;
				}
			}
			return false;
		}

		
		public bool IsVisible = true;
		public bool DisplayCoordsys = true;
		
		public bool DisplayLotLines = true;
		public Color LotLineColor = Color.Magenta;
		/// <summary>
		/// A separate instance equal in values to the Meter entry of GetUnitDefinitions, not the
		/// same object.
		/// </summary>
		public UnitDefinition CurrentUnit = new UnitDefinition("Meter", "m", 1.0);
		/// <summary>
		/// Raster spacing; SetRasterDistance keeps it above zero.
		/// </summary>
		public double CurrentRaster = 10;
		public bool CurrentRasterAsGrid = true;
		
		/// <summary>
		/// Each view gets its own style objects from CreateTextStyle, size 5 for standard text and
		/// 2 for coordinates.
		/// </summary>
		public GARVOTORStyleText TextStyleStandard = CreateTextStyle(5);
		public GARVOTORStyleText TextStyleCoord = CreateTextStyle(2);

		public bool FillClosedArea = true;
		public double DimensionTextsize = 1;
		
		

		

		/// <summary>
		/// Generated per instance and written only by serialization version 2; data read through
		/// the other branch keeps this fresh id.
		/// </summary>
		private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
		public GUIDReferenceID GetID() {
			return _internalReferenceID;
		}
		
		public localDisplayListImplementation GraphicDisplayList = new localDisplayListImplementation();
		/// <summary>
		/// Default name, also returned by ToString and GetTitle.
		/// </summary>
		public string ViewName = "unbenannt";
		public string ViewComment = string.Empty;
		public double ScaleFactor = 1;
		public double Rotation = 0;
		public GeoPoint Location = new GeoPoint();
		/// <summary>
		/// Overwritten on every drawObject call, so it reflects the placement as of the last draw.
		/// </summary>
		public CoordinateSystemTool.CoordinateSystem3D CoordSys = null;

		public List<ViewLinkBase> LinkedObjects = new List<ViewLinkBase>();
		

		/// <summary>
		/// The version 2 branch writes the reference id first; the other branch has the same fields
		/// without it. Reading follows the same sequence, so the order inside each branch must not
		/// change.
		/// </summary>
		public virtual void DefineSerializationData(SerializationCallback cb) {
			cb.HandleVersion(2);
			if (cb.SerializationVersion == 2) {
				cb.AddObject(_internalReferenceID);
				cb.AddObject(GraphicDisplayList);
				cb.AddString(ref ViewName);
				cb.AddString(ref ViewComment);
				cb.AddDouble(ref ScaleFactor);
				cb.AddDouble(ref Rotation);
				cb.AddObject(Location);
				cb.AddBool(ref DisplayCoordsys);

				cb.AddBool(ref DisplayLotLines);
				cb.AddColor(ref LotLineColor);
				cb.AddObject(CurrentUnit);
				cb.AddDouble(ref CurrentRaster);
				cb.AddBool(ref CurrentRasterAsGrid);

				cb.AddObject(TextStyleStandard);
				cb.AddObject(TextStyleCoord);

				cb.AddBool(ref FillClosedArea);
				cb.AddDouble(ref DimensionTextsize);
				cb.AddGenericObjectList(LinkedObjects);

			} else {
				cb.AddObject(GraphicDisplayList);
				cb.AddString(ref ViewName);
				cb.AddString(ref ViewComment);
				cb.AddDouble(ref ScaleFactor);
				cb.AddDouble(ref Rotation);
				cb.AddObject(Location);
				cb.AddBool(ref DisplayCoordsys);

				cb.AddBool(ref DisplayLotLines);
				cb.AddColor(ref LotLineColor);
				cb.AddObject(CurrentUnit);
				cb.AddDouble(ref CurrentRaster);
				cb.AddBool(ref CurrentRasterAsGrid);

				cb.AddObject(TextStyleStandard);
				cb.AddObject(TextStyleCoord);

				cb.AddBool(ref FillClosedArea);
				cb.AddDouble(ref DimensionTextsize);
				cb.AddGenericObjectList(LinkedObjects);
			}
		}

		
		/// <summary>
		/// Drawn by drawObject outside the view's coordinate system, i.e. in the surrounding
		/// coordinates.
		/// </summary>
		protected localDisplayList additionalLocalGL = null;
		/// <summary>
		/// Always returns true. The coordinate system is pushed first and popped at the end, so
		/// everything in between is placed, rotated and scaled with the view.
		/// </summary>
		public virtual bool drawObject(localDisplayList GL) {
			displayObjectClippingPolyline2D clippingpolyline = null;

			CoordSys = new CoordinateSystemTool.CoordinateSystem3D();
			bool ret = CoordSys.CreateByOriginAndRotation(Location, Rotation);
			CoordSys.SetScaleFactor(ScaleFactor);
			GL.AddCoordSys(CoordSys);

			if (CalculateExtentsDisplaylist()) {

				// Frame around the content, added between border/fill mode changes with white as
				// the color. Example: extents (0,0)-(100,50) give corners (-10,-2), (102,-2),
				// (102,52), (-10,52). The left margin is 10, the right and top margins are 2, and
				// the bottom margin is 2.
				GL.AddColorDef(Color.White);
				GL.AddBorderFillModesNotChangeable(false, true);

				double offsetX = 2;
				double offsetY = 10;
				double borderY = 2;
				GeoObjectPolyline line = new GeoObjectPolyline();
				GeoPoint p1 = line.AddPoint(ExtentsDisplaylist.MinPoint.X - offsetY, ExtentsDisplaylist.MinPoint.Y - borderY);
				GeoPoint p2 = line.AddPoint(ExtentsDisplaylist.MaxPoint.X + offsetX, ExtentsDisplaylist.MinPoint.Y - borderY);
				GeoPoint p3 = line.AddPoint(ExtentsDisplaylist.MaxPoint.X + offsetX, ExtentsDisplaylist.MaxPoint.Y + offsetX);
				GeoPoint p4 = line.AddPoint(ExtentsDisplaylist.MinPoint.X - offsetY, ExtentsDisplaylist.MaxPoint.Y + offsetX);
				line.Close();
				GL.AddPolyline2D(line);
				GL.AddBorderFillModes(true, false);
			}

			// The view's coordinate system is popped so the additional list is not transformed by
			// it, then pushed again for the rest of the drawing.
			if (additionalLocalGL != null) {
				GL.RemoveCoordSys();
				displayObjectList ol = GL.AddDisplayList(additionalLocalGL);
				GL.AddCoordSys(CoordSys);
			}

			// Content is added as one group started with this view; an empty display list adds no
			// group.
			if (GraphicDisplayList.listOfObjects.Count > 0) {
				GL.StartGroup(this).listOfObjects.AddRange(GraphicDisplayList.listOfObjects);
				GL.StopGroup();
			}

			// Dimensions are drawn while the view's coordinate system is active.
			bool bret2 = DimensionContainer.drawObject(GL);


			if (clippingpolyline != null) {
				displayObjectClippingPolyline2D ret3 = GL.AddOrRemoveClippingPolyline2D(null, clippingpolyline);
			}

			// Pops the coordinate system pushed at the start, so GL is left as it was received.
			GL.RemoveCoordSys();


				return true;
		}

		/// <summary>
		/// Moves the placement point and adjusts rotation and scale with the same transformation;
		/// the content itself is not touched.
		/// </summary>
		public virtual void Transform(transformationDefinitionBase transformation) {
			transformation.Transform(Location);
			
			transformation.TransformRotation(ref Rotation);
			transformation.TransformScale(ref ScaleFactor);
		}
		
		/// <summary>
		/// Same steps as Transform.
		/// </summary>
		public virtual void TransformProject(transformationDefinitionBase transformation) {
			transformation.Transform(Location);
			
			
			transformation.TransformRotation(ref Rotation);
			transformation.TransformScale(ref ScaleFactor);
		}

		/// <summary>
		/// 0 while the location is being picked, 1 while the rotation is being picked; set by the
		/// loop in InteractiveTranslation.
		/// </summary>
		int DraggingStep = 0;
		/// <summary>
		/// Redraws the whole view into the cleared drag list at the cursor. In step 1 the rotation
		/// becomes the direction from Location to the cursor.
		/// </summary>
		public void CallDraggingMouseMove(graphicInteractiveContext.DraggingData dragging) {
			dragging.DGL.Clear();

			if (DraggingStep == 0) {
				Location.set(dragging.World);
			} else {
				Rotation = GeoTool.Get().PointDirection(Location, dragging.World);
			}

			bool ret = drawObject(dragging.DGL);
		}

		/// <summary>
		/// Two inputs: the first fixes the location and the second the rotation. If either input is
		/// not a coordinate, rotation is reset to 0 and the loop ends, and Location keeps whatever
		/// the dragging last set.
		/// </summary>
		public void InteractiveTranslation() {
			graphicInteractiveContext ic = graphicSource.CreateInteractiveContext();
			ic.SetDraggingFunction(this.CallDraggingMouseMove);

			for (DraggingStep = 0; DraggingStep <= 1; DraggingStep++) {
				if (ic.InputCoord(false) != InputKind.InputCoord) {
					Rotation = 0;
					break;
				}
			}
			ic.CloseContext();
		}

		/// <summary>
		/// Registers this view in the shared view source.
		/// </summary>
		public void SaveToCommonData() {
			CommonDataGraphicViewSource._Instance.AddNewView(this);
		}

		/// <summary>
		/// Offers three grips: 0 at Location to move, 1 for the rotation angle, and 2 as a blue
		/// square 5 units above Location. Picking grip 2 stops dragging and opens the property form
		/// instead of changing anything. Moving grips 0 or 1 updates Location or Rotation.
		/// </summary>
		public void GripFunction(graphicInteractiveGripTool.GripDataObject grip) {
			if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData) {
				grip.AddGripPoint(Location, 0);
				grip.AddGripPointRotationAngle(Location, Rotation, 15, 1);
				grip.AddUserDefinedGripPoint(new GeoPoint(Location.X, Location.Y + 5), 2, 0,
						Color.Blue, 5, graphicInteractiveGripTool.GripPointUserDefined.DisplayTypeDef.Quadrat, false);
			} else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GripPointSelected) {
				if (grip.gripTool.CurrentGripPoint.index == 2) {
					grip.CancelDraggingLoop = true;
					SetStandardGraphicSource();
					ContextControlManagement.ShowFormAtCursorPosition(controlsource.ICreateControlDetailView(this), "Eigenschaften der Ansicht");
					return;
				}

			} else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip) {
				foreach (graphicInteractiveGripTool.GripPoint p in grip.ChangedGrippoints) {
					if (p.index == 0) {
						Location.set(p);
					} else if (p.index == 1) {
						Rotation = p.GetRotationAngle();
					}
				}
			}
		}

		/// <summary>
		/// needed for garvotor_interface_commonnode_external_visibility
		/// </summary>
		/// <returns></returns>
		public bool GetExternalNodeVisibility() {
			return IsVisible;
		}

		public void SetExternalNodeVisibility(bool isVisible) {
			IsVisible = isVisible;
		}

		/// <summary>
		/// Does nothing for this class.
		/// </summary>
		public void SetVisibilityOnExternalDataNode() {
		}

		public virtual string GetTitle() {
			return ViewName;
		}

		public virtual string GetCaption() {
			return string.Empty;
		}

		/// <summary>
		/// Looks up the node named "CommonDataInfo" under the current master project's root node.
		/// </summary>
		public virtual isl_interface_commonData_ObjectNode GetLayerRootNode() {
			return projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetNodeByTypeName("CommonDataInfo");
		}

		/// <summary>
		/// Löschen der Bemaßungen der Ansicht
		/// </summary>
		public virtual void PerformRemoveDimension() {
			DimensionContainer.Clear();
		}

		/// <summary>
		/// Bemaßung je nach Objekttyp erzeugen
		/// </summary>
		public void PerformDimensionFunctionAutomaticPerObject() {
			// Per-object dimensioning gets the container, coordinate system and text size but not
			// the display list, unlike the complete variant. Results are stored in this view's
			// container, and this view is given for redraws.
			DimensionCreationTool dct = new DimensionCreationTool(graphicSource);
			dct.DimensionContainer = this.DimensionContainer;
			dct.CoordSys = this.CoordSys;
			dct.TextSize = this.DimensionTextsize;
			dct.RedrawObject = this;
			dct.PerformInteractiveDimensionPerObject();
		}

		/// <summary>
		/// komplette Zeichnung bemaßen
		/// </summary>
		public void PerformDimensionFunctionAutomaticComplete() {
			// Dimensions the whole drawing; the tool gets the display list as well, plus the same
			// container, coordinate system and text size.
			DimensionCreationTool dct = new DimensionCreationTool(graphicSource);
			dct.DimensionContainer = this.DimensionContainer;
			dct.GraphicDisplayList = this.GraphicDisplayList;
			dct.CoordSys = this.CoordSys;
			dct.TextSize = this.DimensionTextsize;
			dct.RedrawObject = this;
			dct.PerformInteractiveDimensionComplete();
		}

		/// <summary>
		/// manuelle Bemaßung
		/// </summary>
		public void PerformDimensionFunctionManual() {
			// Docks the dimension control and routes newly created measures to this view through
			// the static target, where they arrive via AddNewMeasure.
			controlsource.IDockDimensionControl();
			baseModuleMeasureToolBase.TargetForNewMeasureObjects = this;
		}

		/// <summary>
		/// Refreshes this view's buffer, then redraws everything in the graphic source.
		/// </summary>
		public void RedrawGraphic() {
			this.GetDrawDataBuffer().Redraw();
			this.graphicSource.RedrawAll();
		}

		/// <summary>
		/// Empty here; subclasses may override.
		/// </summary>
		public virtual void RecreateCompleteGraphic(bool createCopy = true) {
		}

		public virtual void RefreshGraphic(bool createCopy = true) {
		}

		public void SetName(string name) {
			ViewName = name;
		}
		public string GetName() {
			return ViewName;
		}

		public void SetScale(double scale) {
			ScaleFactor = scale;
		}
		public double GetScale() {
			return ScaleFactor;
		}

		public void SetRotation(double rotation) {
			Rotation = rotation;
		}
		public double GetRotation() {
			return Rotation;
		}

		public void SetDisplayCoordsys(bool value) {
			DisplayCoordsys = value;
		}
		public bool GetDisplayCoordsys() {
			return DisplayCoordsys;
		}


		public bool GetDisplayLotLines() {
			return DisplayLotLines;
		}
		public void SetDisplayLotLines(bool value) {
			DisplayLotLines = value;
		}

		public System.Drawing.Color GetLotLineColor() {
			return LotLineColor;
		}
		public void SetLotLineColor(System.Drawing.Color col) {
			LotLineColor = col;
		}

		public UnitDefinition GetUnit() {
			return CurrentUnit;
		}
		public void SetUnit(UnitDefinition unit) {
			CurrentUnit = unit;
		}

		public double GetRasterDistance() {
			return CurrentRaster;
		}
		/// <summary>
		/// Zero or negative values are ignored, keeping the previous spacing.
		/// </summary>
		public void SetRasterDistance(double value) {
			if (value > 0) {
				CurrentRaster = value;
			}
		}

		public void SetRasterAsGrid(bool value) {
			CurrentRasterAsGrid = value;
		}

		public bool GetRasterAsGrid() {
			return CurrentRasterAsGrid;
		}


		public void SetTextStyleStandard(GARVOTORStyleText style) {
			TextStyleStandard = style;
		}
		public GARVOTORStyleText GetTextStyleStandard() {
			return TextStyleStandard;
		}

		public void SetTextStyleCoord(GARVOTORStyleText style) {
			TextStyleCoord = style;
		}
		public GARVOTORStyleText GetTextStyleCoord() {
			return TextStyleCoord;
		}

		public bool GetFillClosedArea() {
			return FillClosedArea;
		}
		public void SetFillClosedArea(bool value) {
			FillClosedArea = value;
		}

		public double GetDimensionTextsize() {
			return DimensionTextsize;
		}
		/// <summary>
		/// Also pushes the size into the container, so existing dimensions use it too.
		/// </summary>
		public void SetDimensionTextsize(double value) {
			DimensionTextsize = value;
			DimensionContainer.SetDimensionTextsize(DimensionTextsize);
		}
		



		public bool IsRemoveableObject() {
			return true;
		}

		/// <summary>
		/// Removal is delegated to the shared view source, and its result is returned.
		/// </summary>
		public bool RemoveObject(garvotor_interface_remove_data data) {
			return CommonDataGraphicViewSource._Instance.RemoveView(this);
		}

		public GraphicViewHelperDimensionContainer DimensionContainer = new GraphicViewHelperDimensionContainer();

		/// <summary>
		/// Transforms the measure by the coordinate system's IN definition before storing it, so
		/// CoordSys must already exist from a draw. Each call creates its own new dimension group.
		/// Passing redraw false skips both redraws.
		/// </summary>
		public virtual void AddNewMeasure (MeasureBaseClass measure, string gruppenName = "", bool redraw = true) {
			measure.Transform(CoordSys.GetTransformDefinitionIN());

			GraphicViewHelperDimensionContainer.DimensionGroup dimgroup = new GraphicViewHelperDimensionContainer.DimensionGroup();
			DimensionContainer.AddDimensionGroup(dimgroup);
			dimgroup.AddDimension(new GraphicViewHelperDimensionContainer.SingleDimension(measure));

			if (redraw) {
				GetDrawDataBuffer().Redraw();
				this.graphicSource.RedrawAll();
			}
		}

		public graphicInteractiveContext GetMeasureIC() {
			return graphicSource.CreateInteractiveContext();
		}

		/// <summary>
		/// Each call wraps a new PropertyData snapshot of the current name, rotation and scale.
		/// </summary>
		public solsaBex.garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info) {
			return graphicInteractivePropertyData.Create(new PropertyData(this));
		}

		/// <summary>
		/// Editable snapshot of a view: the angle is shown in degrees while the view stores
		/// radians. For example, Rotation π/2 appears as Angle 90. Edits stay in the snapshot until
		/// SaveChanges.
		/// </summary>
		[System.ComponentModel.DefaultPropertyAttribute("Name")]
		public class PropertyData : graphicInteractivePropertyDataBase {
			private CommonDataGraphicViewBase CurrentView;
			public PropertyData(CommonDataGraphicViewBase view) {
				CurrentView = view;

				Name = CurrentView.GetName();
				Angle = CurrentView.GetRotation() * 180 / Math.PI;
				Scale = CurrentView.GetScale();

			}

			public string _name = null;
			[System.ComponentModel.DisplayName("Bezeichnung")]
			[System.ComponentModel.Description("der Name der Ansicht")]
			[System.ComponentModel.Category("Identifikation")]
			public string Name { get { return _name; } set { _name = value; } }


			public double _scale = 0;
			[System.ComponentModel.DisplayName("Skalierung")]
			[System.ComponentModel.Category("Daten")]
			[System.ComponentModel.Description("der Skalierungsfaktor der Ansicht")]
			public double Scale { get { return _scale; } set { _scale = value; } }

			public double _angle = 0;
			[System.ComponentModel.Category("Daten")]
			[System.ComponentModel.DisplayName("Winkel/Rotation")]
			[System.ComponentModel.Description("der Lagewinkel der Ansicht")]
			public double Angle { get { return _angle; } set { _angle = value; } }

			/// <summary>
			/// Converts the angle back (90 / 180 · π = π/2) and writes all three values. It then
			/// redraws only this view's buffer and refreshes the project nodes.
			/// </summary>
			public override void SaveChanges() {
				CurrentView.SetName(Name);
				CurrentView.SetRotation(Angle / 180 * Math.PI);
				CurrentView.SetScale(Scale);

				CurrentView.GetDrawDataBuffer().Redraw();

				projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
			}
		}

		/// <summary>
		/// Messungen auf dieser Ansicht neu zeichnen
		/// - kann überschrieben werden (um Details zuzufügen)
		/// </summary>
		public virtual void RedrawMeasure() {
			// The base implementation throws, so calling it works only on a subclass that
			// overrides it.
			throw new NotSupportedException();
		}
	}

	/// <summary>
	/// Adds no behaviour to the base view; the nested source class is empty.
	/// </summary>
	public class CommonDataGraphicViewCutOut : CommonDataGraphicViewBase {
	
		public CommonDataGraphicViewCutOut() {

		}

		public class CommonDataGraphicViewCutOutSource {
			public CommonDataGraphicViewCutOutSource() {

			}
		}
	}

	
}
