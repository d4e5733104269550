/*
 * Manages one module's graphics. It keeps a set of display lists: the main list GL, plus
 * temporary, dragging, selection, module and printing lists that are created on first use and
 * linked back to this object. It also keeps buffered objects that are sorted by drawing priority,
 * and forwards redraw, zoom, text measuring, progress display and interactive-context calls to the
 * shared MainDataSource. Nested helper types handle 2D point transforms, bounding extents with a
 * pinned center for zooming and visibility culling, snap-point collection and selection-candidate
 * collection. The constructor only builds GL, so MainDataSource must be assigned before any
 * forwarding method runs. New interactive contexts become the data source's current context,
 * either replacing the running one or nesting on top of it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using solsaBex;

using solvino.lorlaZa.InputHandler;

using telsaLor;

using fennoNor;
using static galnono.CoordinateSystemTool;


namespace lorlaZa {
  /// <summary>
  /// Implements IGraphicDataSourceLayer so that a module's graphics can be listed and ordered as a
  /// layer; name, priority and sub-layers come from the owner module and the buffered objects.
  /// </summary>
  public class graphicDataSourceModule : IGraphicDataSourceLayer {
    // Texts of the graphic's controls by number (see GraphicControlManager).
    public GraphicControlManager ControlManager { get; } = new GraphicControlManager();


    // <summary>
    // saved datasource for graphic

    public static graphicDataSourceModule CurrentGraphicDataSourceModule;
    /// <summary>
    /// Every forwarding method below dereferences this without a null check, so it must be set
    /// before redraw, zoom, measuring, selection-mode, progress or context calls.
    /// </summary>
    public graphicDataSource MainDataSource;

    /// <summary>
    /// Title, Caption, IsActualSourceLayer and GetConnectedObject test this for
    /// IGraphicDataSourceConnectedObject; IsCurrentModule asks it directly and yields false when it
    /// is null.
    /// </summary>
    public solsaBex.garvotor_interface_moduleBase OwnerModule;

    /// <summary>
    /// Replaced by Init and registered as the first entry of StaticDisplayLists, so CallSetMinMax
    /// includes it in extent calculations.
    /// </summary>
    public localDisplayList GL; // Hauptanzeigeliste des eigenen Moduls

    //for temporary display of graphical objects
    public localDisplayList TemporaryDisplayList;
    /// <summary>
    /// Created lazily by DGL or CreateDraggingDisplayList; SaveCurrentTDGL reads the field
    /// directly, so the list must already exist before that call.
    /// </summary>
    public localDisplayList DraggingDisplayList;
    /// <summary>
    /// Unlike the other lazily created lists, ModuleGraphic is never assigned on this one.
    /// </summary>
    private localDisplayList SelectionDisplayList;
    /// <summary>
    /// Only MGL creates this; RedrawModule does nothing while it is still null.
    /// </summary>
    private localDisplayList ModuleDisplayList;

    private bool isVisible = true;

    // Sammlung aller statischen Anzeigelisten eines Moduls
    public List<localDisplayList> StaticDisplayLists = new();

    // Sammlung aller temporären Anzeigelisten eines Moduls
    public List<localDisplayList> TempDisplayLists = new();

    // contains all buffered Objects which are composed from static graphics
    public List<displayBufferedObject> ListOfBufferedObjects = new();

    /// <summary>
    /// Starts true so the first SortBufferedObjects call sorts. AddBufferedObject does not set it,
    /// so new entries keep their append position until SetBufferedObjectsDrawingPriorityChanged is
    /// called.
    /// </summary>
    private bool BufferedObjectsDrawingPriorityChanged = true;

    /// <summary>
    /// Filled by SaveCurrentTDGL with the entries of the temporary list followed by those of the
    /// dragging list; ClearSavdTDGL empties it.
    /// </summary>
    public localDisplayList SavedDisplayList = new localDisplayListImplementation();

    /// <summary>
    /// Runs Init, so each new instance starts with one fresh GL in StaticDisplayLists and no
    /// temporary lists.
    /// </summary>
    public graphicDataSourceModule() {
      Init();
    }

    /// <summary>
    /// Uses the connected object's title; otherwise it falls back to the owner's ToString, or to
    /// this object's ToString when there is no owner.
    /// </summary>
    public string Title {
      get {
        IGraphicDataSourceConnectedObject connObj = OwnerModule as IGraphicDataSourceConnectedObject;
        if (connObj == null) return OwnerModule == null ? this.ToString() : OwnerModule.ToString();
        return connObj.GetTitle();
      }
    }
    /// <summary>
    /// Returns an empty string whenever the owner is not a connected object, which makes LayerName
    /// fall back to the bare title.
    /// </summary>
    public string Caption {
      get {
        IGraphicDataSourceConnectedObject connObj = OwnerModule as IGraphicDataSourceConnectedObject;
        return connObj == null ? string.Empty : connObj.GetCaption();
      }
    }

    /// <summary>
    /// Example: Title "Plan" with Caption "" gives "Plan"; with Caption "A" it gives "Plan - A".
    /// Each getter queries the owner again.
    /// </summary>
    public string LayerName {
      get {
        if (string.IsNullOrEmpty(Caption)) return Title;
        return Title + " - " + Caption;
      }
    }

    /// <summary>
    /// False both when no connected object exists and when that object is displayed as the root
    /// node; RearrangePriority relies on this to decide whether to ask the connected object.
    /// </summary>
    public bool IsActualSourceLayer {
      get {
        IGraphicDataSourceConnectedObject connObj = OwnerModule as IGraphicDataSourceConnectedObject;
        if (connObj == null) return false;
        return connObj.NodeDisplayType != DrawOrderNodeDisplayTypes.RootNode;
      }
    }

    public DrawOrderPriorities RearrangePriority {
      get {
        // Only real source layers take their priority from the connected object. Any NotRearrangable
        // priority is raised to CurrentModule while this module is the current one.
        var prio = IsActualSourceLayer ? GetConnectedObject().RearrangePriority : DrawOrderPriorities.NotRearrangable;
        if (prio == DrawOrderPriorities.NotRearrangable && IsCurrentModule())
          return DrawOrderPriorities.CurrentModule;
        else
          return prio;
      }
    }

    /// <summary>
    /// Builds a new read-only snapshot on each call, containing only the buffered objects that also
    /// implement IGraphicDataSourceLayer; later changes to ListOfBufferedObjects are not reflected
    /// in a snapshot already returned.
    /// </summary>
    public IReadOnlyList<IGraphicDataSourceLayer> SubLayers {
      get { return ListOfBufferedObjects.OfType<IGraphicDataSourceLayer>().ToList().AsReadOnly(); }
    }

    public DrawingLayer AddSelectionLayerByObject(object keyobject) {
      return MainDataSource.AddSelectionLayerByObject(keyobject);
    }

    /// <summary>
    /// Checks the fields directly instead of going through TGL and DGL, so lists that do not exist
    /// yet are not created just to be cleared.
    /// </summary>
    public void ClearTempAndDraggingData() {
      if (TemporaryDisplayList != null) TemporaryDisplayList.Clear();
      if (DraggingDisplayList != null) DraggingDisplayList.Clear();
    }

    public void ClearDraggingData() {
      if (DraggingDisplayList != null) DraggingDisplayList.Clear();
    }
    /// <summary>
    /// The same minmax instance goes to every static display list, whose results are ignored, and
    /// then to each buffered object. Because it is passed by ref, a buffered object that assigns a
    /// new instance changes what the remaining objects receive. The method always returns true.
    /// </summary>
    public bool CallSetMinMax(graphicDataSourceModule.Extents2D minmax) {
      foreach (var gl in this.StaticDisplayLists) {
        var result = gl.CallSetMinMax(minmax);
      }

      for (int i = 0; i < ListOfBufferedObjects.Count; i++) {
        ListOfBufferedObjects[i].SetMinMax(ref minmax);
      }
      return true;
    }

    /// <summary>
    /// Without an owner module, this module is never treated as current.
    /// </summary>
    public bool IsCurrentModule() {
      if (this.OwnerModule != null) return this.OwnerModule.IF_IsCurrentModule();
      return false;
    }

    /// <summary>
    /// The four selection-mode switches below forward unchanged to MainDataSource.
    /// </summary>
    public void DisableCollectPointsForSelection() {
      MainDataSource.DisableCollectPointsForSelection();
    }

    public void EnableCollectPointsForSelection() {
      MainDataSource.EnableCollectPointsForSelection();
    }

    public void DisableSelectionCheckModeActive() {
      MainDataSource.DisableSelectionCheckModeActive();
    }

    public void EnableSelectionCheckModeActive() {
      MainDataSource.EnableSelectionCheckModeActive();
    }

    /// <summary>
    /// Clears both collections before building GL. Calling this again drops every static list
    /// registered so far and replaces GL; any display list holding the old GL keeps it.
    /// </summary>
    public void Init() {
      this.StaticDisplayLists.Clear();
      this.TempDisplayLists.Clear();

      this.GL = new localDisplayListImplementation();
      GL.ModuleGraphic = this;
      this.StaticDisplayLists.Add(this.GL);
    }

    public bool IsVisible { get { return isVisible; } set { this.isVisible = value; } }
    public void ClearBufferedObjects() {
      this.ListOfBufferedObjects.Clear();
    }

    /// <summary>
    /// Set and reset only by EnablePrintTempGraphic and DisablePrintTempGraphic, which also
    /// register or unregister this module on the temporary list.
    /// </summary>
    public bool PrintTempGraphic { get; private set; }

    /// <summary>
    /// Going through TGL creates the temporary list if needed, so registration always has a target.
    /// The flag is set after registration and cleared before unregistration.
    /// </summary>
    public void EnablePrintTempGraphic() {
      TGL.SetPrintTempGraphicResetModule(this);
      PrintTempGraphic = true;
    }
    internal void DisablePrintTempGraphic() {
      PrintTempGraphic = false;
      TGL.SetPrintTempGraphicResetModule(null);
    }

    public void SetBufferedObjectsDrawingPriorityChanged() {
      BufferedObjectsDrawingPriorityChanged = true;
    }

    /// <summary>
    /// GroupBy keeps first-appearance order inside each group and OrderBy is stable, so this is a
    /// stable sort by DrawingPriority. Example: priorities [2,1,2,0] become [0,1,2,2], with the two
    /// 2s in their old order. The list is replaced by a new instance, so a copy made earlier by
    /// CreateCopy no longer shares it.
    /// </summary>
    public void SortBufferedObjects() {
      if (BufferedObjectsDrawingPriorityChanged) {
        BufferedObjectsDrawingPriorityChanged = false;
        ListOfBufferedObjects = ListOfBufferedObjects.GroupBy(b => b.GetDrawDataBuffer().DrawingPriority).OrderBy(b => b.Key).SelectMany(b => b).ToList();
      }
    }

    public void RedrawAllBufferedObjectsByProjectManagement() {
      foreach (var bObj in ListOfBufferedObjects) {
        bObj.GetDrawDataBuffer().RedrawByProjectManagement();
      }
    }

    /// <summary>
    /// The buffer's ParentBuffer marks whether it is already wrapped. A second call with the same
    /// buffer returns the existing wrapper and adds nothing, even when that wrapper sits in another
    /// module's list. A new wrapper is linked to its buffer before it is appended.
    /// </summary>
    public displayBufferedObject AddBufferedObject(garvotor_interface_bufferedDrawable connectedobj) {
      displayBufferedObject result = null;
      var buffer = connectedobj.GetDrawDataBuffer();
      if (buffer.ParentBuffer == null) {
        result = new displayBufferedObject();
        result.ConnectedObject = connectedobj;
        buffer.ParentBuffer = result;
        ListOfBufferedObjects.Add(result);
      }
      else {
        result = buffer.ParentBuffer;
      }
      return result;
    }

    /// <summary>
    /// The dictionary serves as a set of distinct priorities. Example: priorities 5, 2, 5 give [2,
    /// 5] and true. With no buffered objects the method returns false and leaves the caller's list
    /// untouched.
    /// </summary>
    public bool GetBufferedDrawingPriorityRange(ref List<int> drawingPriorityList) {
      bool result = false;
      Dictionary<int, int> drawingPriorityDict = new Dictionary<int, int>();
      foreach (var bufferObj in ListOfBufferedObjects) {
        int prio = bufferObj.GetDrawDataBuffer().DrawingPriority;
        if (!drawingPriorityDict.ContainsKey(prio)) {
          drawingPriorityDict.Add(prio, prio);
          result = true;
        }
      }

      if (result == true) {
        drawingPriorityList = drawingPriorityDict.Values.ToList();
        drawingPriorityList.Sort();
      }
      return result;
    }

    /// <summary>
    /// The copy shares the same StaticDisplayLists and ListOfBufferedObjects instances with this
    /// object, not duplicates. Its own GL, created by its constructor, is therefore not in the
    /// shared static list. MainDataSource and the temporary lists are not carried over.
    /// </summary>
    public graphicDataSourceModule CreateCopy() {
      var copy = new graphicDataSourceModule();
      copy.OwnerModule = OwnerModule;
      copy.StaticDisplayLists = StaticDisplayLists;
      copy.ListOfBufferedObjects = ListOfBufferedObjects;
      return copy;
    }

    /// <summary>
    /// The new list is linked back to this module but not added to StaticDisplayLists, so
    /// CallSetMinMax ignores it unless the caller registers it.
    /// </summary>
    public localDisplayList CreateDisplayList() {
      var result = new localDisplayListImplementation();
      result.ModuleGraphic = this;
      return result;
    }

    public void SetDisplayQualityHigh() {
      MainDataSource.SetDisplayQualityHigh();
    }

    public void SetDisplayQualityStandard() {
      MainDataSource.SetDisplayQualityStandard();
    }

    /// <summary>
    /// All four measuring overloads use the data source's currently active view, so results depend
    /// on which view is active.
    /// </summary>
    public System.Drawing.SizeF MeasureText(double size, string text) {
      return MainDataSource.CurrentActiveDataView.MeasureText(size, text);
    }
    public System.Drawing.SizeF MeasureTextWCS(double size, string text) {
      return MainDataSource.CurrentActiveDataView.MeasureTextWCS(size, text);
    }
    public System.Drawing.SizeF MeasureTextWithOffset(double size, string text) {
      return MainDataSource.CurrentActiveDataView.MeasureTextWithOffset(size, text);
    }
    public System.Drawing.SizeF MeasureTextWithOffset(double size, string text, out System.Drawing.SizeF textOffset) {
      return MainDataSource.CurrentActiveDataView.MeasureTextWithOffset(size, text, out textOffset);
    }

    /// <summary>
    /// Multiplies by the world size of one pixel in the active view. Example: 10 pixels at 0.05
    /// world units per pixel gives 0.5.
    /// </summary>
    public double ConvertPixelToWorldCoordinates(int pixelcount) {
      return pixelcount * MainDataSource.CurrentActiveDataView.CalculateOnePixelSize();
    }
    public void RedrawAll() {
      MainDataSource.RedrawAll();
    }

    /// <summary>
    /// Removes highlighting from all modules of the data source, not just this one, before the full
    /// redraw.
    /// </summary>
    public void ClearTemporaryGraphicAndRedrawAll() {
      MainDataSource.UnhightlightAllModules();
      MainDataSource.RedrawAll();

    }

    /// <summary>
    /// The static ForceCompleteRefresh flag is shared by every data source and is held true across
    /// both the redraw and the zoom.
    /// </summary>
    public void RedrawNew() {
      graphicDataSource.ForceCompleteRefresh = true;
      MainDataSource.RedrawAll();
      MainDataSource.ZoomAll();
      graphicDataSource.ForceCompleteRefresh = false;
    }

    /// <summary>
    /// Any exception from zooming is discarded, so callers cannot detect a failed zoom; ZoomOut
    /// behaves the same way.
    /// </summary>
    public void ZoomAll() {
      try {
        MainDataSource.ZoomAll();
      }
      catch {
      }
    }
    public void ZoomOut() {
      try {
        MainDataSource.ZoomOut();
      }
      catch {
      }
    }
    public void ZoomToExtents(GeometrieManager.GeoExtents ext) {
      MainDataSource.ZoomToExtents(ext);
    }
    public void PanningByPercent(double xvalue, double yvalue) {
      MainDataSource.PanningByPercent(xvalue, yvalue);
    }
    public void GetScreenExtentsInWorldcoordinates(GeometrieManager.GeoExtents ext) {
      MainDataSource.GetScreenExtentsInWorldcoordinates(ext);
    }
    /// <summary>
    /// Moves the current screen extents so their center lands on the target while keeping the size.
    /// Example: center (10,20) and target (15,18) give an offset of (5,-2). DoEvents then processes
    /// pending window messages so the view can repaint before returning.
    /// </summary>
    public void SetScreenCenterPoint(double xcoord, double ycoord) {
      var ext = new GeometrieManager.GeoExtents();
      GetScreenExtentsInWorldcoordinates(ext);
      double diffCoordx = xcoord - ext.CenterPoint.X;
      double diffCoordy = ycoord - ext.CenterPoint.Y;
      ext.MoveByOffset(diffCoordx, diffCoordy);
      ZoomToExtents(ext);
      System.Windows.Forms.Application.DoEvents();
    }

    /// <summary>
    /// Reuses and empties the same instance that TGL returns, so anything previously drawn there is
    /// lost.
    /// </summary>
    public localDisplayList CreateTemporaryDisplayList() {
      if (TemporaryDisplayList == null) TemporaryDisplayList = new localDisplayListImplementation();
      TemporaryDisplayList.Clear();
      TemporaryDisplayList.ModuleGraphic = this;
      return TemporaryDisplayList;
    }

    /// <summary>
    /// Creates the list on first access and reasserts the link back to this module on every access,
    /// without clearing the contents.
    /// </summary>
    public localDisplayList TGL {
      get {
        if (TemporaryDisplayList == null) TemporaryDisplayList = new localDisplayListImplementation();
        TemporaryDisplayList.ModuleGraphic = this;
        return TemporaryDisplayList;
      }
    }

    public localDisplayList PrintingModuleDisplayList { get; set; }

    /// <summary>
    /// Drops the printing list; the next PGL access creates an empty one.
    /// </summary>
    public void RemovePGL() {
      PrintingModuleDisplayList = null;
    }

    public localDisplayList PGL {
      get {
        if (PrintingModuleDisplayList == null) PrintingModuleDisplayList = new localDisplayListImplementation();
        PrintingModuleDisplayList.ModuleGraphic = this;
        return PrintingModuleDisplayList;
      }
    }

    /// <summary>
    /// Reads the temporary and dragging fields directly, so both must already exist, for example
    /// through TGL and DGL. Temporary entries come first, then dragging entries.
    /// </summary>
    public void SaveCurrentTDGL() {
      SavedDisplayList.Clear();
      if (TemporaryDisplayList.listOfObjects.Count > 0) {
        SavedDisplayList.listOfObjects.AddRange(TemporaryDisplayList.listOfObjects);
      }
      if (DraggingDisplayList.listOfObjects.Count > 0) {
        SavedDisplayList.listOfObjects.AddRange(DraggingDisplayList.listOfObjects);
      }
    }

    public void ClearSavdTDGL() {
      SavedDisplayList.Clear();
    }

    /// <summary>
    /// Same reuse-and-clear pattern as CreateTemporaryDisplayList, applied to the dragging list
    /// returned by DGL.
    /// </summary>
    public localDisplayList CreateDraggingDisplayList() {
      if (DraggingDisplayList == null) DraggingDisplayList = new localDisplayListImplementation();
      DraggingDisplayList.Clear();
      DraggingDisplayList.ModuleGraphic = this;
      return DraggingDisplayList;
    }

    public localDisplayList DGL {
      get {
        if (DraggingDisplayList == null) DraggingDisplayList = new localDisplayListImplementation();
        DraggingDisplayList.ModuleGraphic = this;
        return DraggingDisplayList;
      }
    }

    /// <summary>
    /// Returns the single selection list after emptying it; SGL returns the same instance without
    /// clearing.
    /// </summary>
    public localDisplayList CreateSelectionDisplayList() {
      if (SelectionDisplayList == null) SelectionDisplayList = new localDisplayListImplementation();
      SelectionDisplayList.Clear();
      return SelectionDisplayList;
    }

    public localDisplayList SGL {
      get {
        if (SelectionDisplayList == null) SelectionDisplayList = new localDisplayListImplementation();
        return SelectionDisplayList;
      }
    }

    public void RedrawTemp() {
      MainDataSource.CurrentActiveDataView.RedrawTemp();
    }

    /// <summary>
    /// The link back to this module is set only when the list is created, unlike TGL and DGL, which
    /// set it on every access.
    /// </summary>
    public localDisplayList MGL {
      get {
        if (ModuleDisplayList == null) {
          ModuleDisplayList = new localDisplayListImplementation();
          ModuleDisplayList.ModuleGraphic = this;
        }
        return ModuleDisplayList;
      }
    }

    /// <summary>
    /// Triggers a full redraw, but only after MGL has been used at least once.
    /// </summary>
    public void RedrawModule() {
      if (ModuleDisplayList == null) return;
      RedrawAll();
    }

    /// <summary>
    /// Does nothing when the data source has no user-interface connection; ClearText and
    /// BringMainWindowToFront follow the same rule.
    /// </summary>
    public void DisplayText(string text) {
      var guitop = MainDataSource.GraphicToUserInterface;
      if (guitop == null) return;
      guitop.DrawUserText(text);
    }

    public void ClearText() {
      var gui = MainDataSource.GraphicToUserInterface;
      if (gui != null) gui.ClearUserText();
    }

    public void BringMainWindowToFront() {
      var gui = MainDataSource.GraphicToUserInterface;
      if (gui != null) gui.BringMainWindowToFront();
    }

    /// <summary>
    /// Goes through the TGL and DGL getters, so missing lists are created before being cleared; the
    /// selection, module and printing lists are left alone.
    /// </summary>
    public void ClearAllDisplayLists() {
      this.GL.Clear();
      this.TGL.Clear();
      this.DGL.Clear();
    }

    public void ClearTempGraphic() {
      this.TGL.Clear();
      this.DGL.Clear();
    }

    /// <summary>
    /// Redraws only the temporary graphics of the active view, not the whole scene.
    /// </summary>
    public void ClearTempGraphicAndRedraw() {
      this.TGL.Clear();
      this.DGL.Clear();
      this.RedrawTemp();
    }




    /// <summary>
    /// Base transforms leave the point unchanged; subclasses override them.
    /// </summary>
    public class CoordSystemBase {

      public virtual void TransformIN(solsaBex.InterfacePointBase point) {

      }
      public virtual void TransformOUT(solsaBex.InterfacePointBase point) {

      }
    }
    /// <summary>
    /// The transforms below use only the base point and the scale factors; Rotation is not read by
    /// any code in this class.
    /// </summary>
    public class CoordSystem2D : CoordSystemBase {
      public double BasePointX = 0.0;
      public double BasePointY = 0.0;
      public double Rotation = 0.0;
      public double ScaleX = 1.0;
      public double ScaleY = 1.0;

      /// <summary>
      /// Subtracts the base point, then scales. Example: base (10,5), scale 2: (12,6) becomes
      /// (2,1), then (4,2).
      /// </summary>
      public override void TransformIN(solsaBex.InterfacePointBase point) {
        point.X = point.X - this.BasePointX;
        point.Y = point.Y - this.BasePointY;
        point.X = point.X * this.ScaleX;
        point.Y = point.Y * this.ScaleY;

      }
      /// <summary>
      /// Undoes TransformIN in reverse order. Example: with the same settings, (4,2) becomes (2,1),
      /// then (12,6). A scale of zero makes the division yield infinity or NaN.
      /// </summary>
      public override void TransformOUT(solsaBex.InterfacePointBase point) {
        point.X = point.X / this.ScaleX;
        point.Y = point.Y / this.ScaleY;
        point.X = point.X + this.BasePointX;
        point.Y = point.Y + this.BasePointY;
      }

      public void SetUniformScale(double scale) {
        ScaleX = scale;
        ScaleY = scale;
      }
      public void SetUniformScaleWithMirrorY(double scale) {
        ScaleX = scale;
        ScaleY = scale;
        SetMirroringToScaleY();
      }
      /// <summary>
      /// Flips only a positive ScaleY, so repeated calls keep it negative. Example: 2 becomes -2,
      /// and -2 stays -2.
      /// </summary>
      public void SetMirroringToScaleY() {
        if (ScaleY > 0) ScaleY = ScaleY * -1.0;
      }
    }
    /// <summary>
    /// A bounding box with a separately stored pinned center that zoom and pan work around. Points
    /// added through ExtendByCoord are first transformed by CoordSysStack, not by the inherited
    /// base-point and scale fields.
    /// </summary>
    public class
    Extents2D : CoordSystem2D {

      /// <summary>
      /// Clear assigns MaxStartValue to both minimum extents and these values to the maximum
      /// extents. The box therefore starts inverted, and the first extended point sets both bounds.
      /// </summary>
      private double MinStartValueX = double.MinValue;
      private double MinStartValueY = double.MinValue;
      private double MaxStartValue = double.MaxValue;

      /// <summary>
      /// These initial values are overwritten by Clear in either constructor.
      /// </summary>
      private double extentsMinX = double.MaxValue;
      private double extentsMaxX = double.MinValue;
      private double extentsMinY = double.MaxValue;
      private double extentsMaxY = double.MinValue;

      /// <summary>
      /// The anchor for zooming and panning. ExtendByCoord and Clear leave it alone; the Set
      /// methods and PinnedCenterCalculate update it.
      /// </summary>
      public double PinnedCenterX = 0.0;
      public double PinnedCenterY = 0.0;

      /// <summary>
      /// Pushed and popped through PushCoordSystem and PopCoordSystem; ExtendByCoord maps incoming
      /// points through it while it is non-empty.
      /// </summary>
      CoordinateSystemStack CoordSysStack = new CoordinateSystemStack();
      public bool VisibilityCheckActive = true;
      public bool CheckReadability = true;
      private bool UseCorrection = false;
      private double GeomminxCorr = 0.0;
      private double GeomminyCorr = 0.0;

      public bool ExportVisibilitiyCheck = false;

      public Extents2D() {
        this.Clear();
      }
      /// <summary>
      /// Example: Extents2D(-1000, 1000) clears to minimum 1000 and maximum -1000, so extending by
      /// (5,5) yields a box from (5,5) to (5,5).
      /// </summary>
      public Extents2D(double minstart, double maxstart) {
        this.MinStartValueX = minstart;
        this.MinStartValueY = minstart;
        this.MaxStartValue = maxstart;
        this.Clear();
      }
      public void GetCenterPoint(solsaBex.InterfacePointBase centerpoint) {
        centerpoint.X = ((ExtentsMaxX - ExtentsMinX) / 2) + ExtentsMinX;
        centerpoint.Y = ((ExtentsMaxY - ExtentsMinY) / 2) + ExtentsMinY;
      }

      /// <summary>
      /// Widens the given GeoExtents by this box's two corners, producing the union of both boxes
      /// rather than replacing ext.
      /// </summary>
      public void SetToGeoExtents(GeometrieManager.GeoExtents ext) {
        ext.ExtendByCoord(this.ExtentsMinX, this.ExtentsMinY);
        ext.ExtendByCoord(this.ExtentsMaxX, this.ExtentsMaxY);
      }

      /// <summary>
      /// Bounds are inclusive. A cleared default box contains no finite point, because its minimum
      /// is double.MaxValue.
      /// </summary>
      public bool CheckInside(InterfacePointBase cp) {
        bool result = false;

        if ((cp.X >= ExtentsMinX)) {
          if ((cp.X <= ExtentsMaxX)) {
            if ((cp.Y >= ExtentsMinY)) {
              if ((cp.Y <= ExtentsMaxY)) {
                result = true;
              }
            }
          }
        }

        return result;
      }

      public bool CheckInside(double xc, double yc) {
        bool result = false;

        if ((xc >= this.ExtentsMinX)) {
          if ((xc <= this.ExtentsMaxX)) {
            if ((yc >= this.ExtentsMinY)) {
              if ((yc <= this.ExtentsMaxY)) {
                result = true;
              }
            }
          }
        }

        return result;
      }

      /// <summary>
      /// A cleared default box has a width of |MinValue - MaxValue|, which overflows to infinity,
      /// so it reports invalid. A box cleared with small custom start values, for example ±1000,
      /// has a width of 2000 and counts as valid.
      /// </summary>
      public bool IsValid() {

        if (Math.Abs(this.GetWidth()) < 0.9 * double.MaxValue) {
          if (Math.Abs(this.GetHeight()) < 0.9 * double.MaxValue) {
            return true;
          }
        }
        return false;
      }

      /// <summary>
      /// Resets only the four bounds; the pinned center and the coordinate-system stack are left as
      /// they are.
      /// </summary>
      public void Clear() {
        this.ExtentsMinX = MaxStartValue;
        this.ExtentsMaxX = MinStartValueX;
        this.ExtentsMinY = MaxStartValue;
        this.ExtentsMaxY = MinStartValueY;
      }

      /// <summary>
      /// The SetBy methods copy all four bounds and then recompute the pinned center as the new
      /// midpoint.
      /// </summary>
      public void SetByOther(Extents2D other) {
        ExtentsMinX = other.ExtentsMinX;
        ExtentsMaxX = other.ExtentsMaxX;
        ExtentsMinY = other.ExtentsMinY;
        ExtentsMaxY = other.ExtentsMaxY;
        this.PinnedCenterCalculate();
      }

      public void SetByExtents(GeometrieManager.GeoExtents ext) {

        ExtentsMinX = ext.MinPoint.X;
        ExtentsMaxX = ext.MaxPoint.X;
        ExtentsMinY = ext.MinPoint.Y;
        ExtentsMaxY = ext.MaxPoint.Y;
        this.PinnedCenterCalculate();
      }

      public void SetByMinMax(double minx, double miny, double maxx, double maxy) {

        ExtentsMinX = minx;
        ExtentsMaxX = maxx;
        ExtentsMinY = miny;
        ExtentsMaxY = maxy;
        this.PinnedCenterCalculate();
      }

      /// <summary>
      /// Shifts the whole box and then re-centers the pinned point on it, so the size is unchanged.
      /// </summary>
      public void ChangeByOffset(double offsetx, double offsety) {
        this.ExtentsMinX = this.ExtentsMinX + offsetx;
        this.ExtentsMaxX = this.ExtentsMaxX + offsetx;

        this.ExtentsMinY = this.ExtentsMinY + offsety;
        this.ExtentsMaxY = this.ExtentsMaxY + offsety;
        this.PinnedCenterCalculate();
      }

      /// <summary>
      /// Stores half of the current maximum X and Y as thresholds before clearing. Example: a
      /// maximum of (100,40) gives thresholds 50 and 20. ExtendByCoord reads them only when
      /// UseCorrection is set.
      /// </summary>
      public void InitForCorrection() {
        this.GeomminxCorr = this.ExtentsMaxX / 2.0;
        this.GeomminyCorr = this.ExtentsMaxY / 2.0;
        this.Clear(); // Configures Max and Min
      }
      public void ExtendByPoint(InterfacePointBase point)
      {
        double xc = point.X;
        double yc = point.Y;
        ExtendByCoord(xc, yc);
      }

      /// <summary>
      /// Coordinates are first transformed out through the stack, so the box is kept in the outer
      /// coordinate system. In the correction branch, a minimum is lowered only by values above its
      /// threshold, while maxima always grow. Example: with threshold 50, x=30 leaves the minimum
      /// unchanged but x=60 can lower it.
      /// </summary>
      public virtual void ExtendByCoord(double xc, double yc) {


        if (CoordSysStack.GetCount() > 0) {
          CoordSysStack.TransformOut(ref xc, ref yc);
        }

        if (this.UseCorrection) {
          if ((xc > this.GeomminxCorr)) {
            this.ExtentsMinX = Math.Min(xc, ExtentsMinX);
          }
          if ((yc > this.GeomminyCorr)) {
            this.ExtentsMinY = Math.Min(yc, ExtentsMinY);
          }

          this.ExtentsMaxX = Math.Max(xc, ExtentsMaxX);
          this.ExtentsMaxY = Math.Max(yc, ExtentsMaxY);
        }
        else {
          ExtentsMinX = Math.Min(xc, ExtentsMinX);
          ExtentsMinY = Math.Min(yc, ExtentsMinY);
          ExtentsMaxX = Math.Max(xc, ExtentsMaxX);
          ExtentsMaxY = Math.Max(yc, ExtentsMaxY);
        }
      }

      /// <summary>
      /// The absolute value keeps width and height non-negative even for an inverted box.
      /// </summary>
      public double GetWidth() {
        return Math.Abs(this.ExtentsMaxX - this.ExtentsMinX);
      }

      public double GetHeight() {
        return Math.Abs(this.ExtentsMaxY - this.ExtentsMinY);
      }



      /// <summary>
      /// Resets the pinned center to the midpoint of the current bounds; call it after changing the
      /// bounds directly.
      /// </summary>
      public void PinnedCenterCalculate() {
        PinnedCenterX = ((ExtentsMaxX - ExtentsMinX) / 2) + ExtentsMinX;
        PinnedCenterY = ((ExtentsMaxY - ExtentsMinY) / 2) + ExtentsMinY;
      }
      public void PinnedCenterSet(double xc, double yc) {
        PinnedCenterX = xc;
        PinnedCenterY = yc;
      }


      /// <summary>
      /// Sets only the pinned center from the given corners; the bounds stay until
      /// PinnedCenterSetExtents is called.
      /// </summary>
      public void PinnedCenterSet(double minx, double miny, double maxx, double maxy) {

        PinnedCenterX = ((maxx - minx) / 2) + minx;
        PinnedCenterY = ((maxy - miny) / 2) + miny;
      }

      public void PinnedCenterSet(Extents2D ext) {

        PinnedCenterX = ((ext.ExtentsMaxX - ext.ExtentsMinX) / 2) + ext.ExtentsMinX;
        PinnedCenterY = ((ext.ExtentsMaxY - ext.ExtentsMinY) / 2) + ext.ExtentsMinY;
      }

      /// <summary>
      /// Same result as SetByOther: the center comes from ext's midpoint and all four bounds are
      /// copied from ext.
      /// </summary>
      public void PinnedCenterSetComplete(Extents2D ext) {

        PinnedCenterX = ((ext.ExtentsMaxX - ext.ExtentsMinX) / 2) + ext.ExtentsMinX;
        PinnedCenterY = ((ext.ExtentsMaxY - ext.ExtentsMinY) / 2) + ext.ExtentsMinY;
        ExtentsMinX = ext.ExtentsMinX;
        ExtentsMinY = ext.ExtentsMinY;
        ExtentsMaxX = ext.ExtentsMaxX;
        ExtentsMaxY = ext.ExtentsMaxY;
      }

      public void PinnedCenterSet(GeometrieManager.GeoExtents ext) {
        PinnedCenterX = ((ext.MaxPoint.X - ext.MinPoint.X) / 2) + ext.MinPoint.X;
        PinnedCenterY = ((ext.MaxPoint.Y - ext.MinPoint.Y) / 2) + ext.MinPoint.Y;
      }

      /// <summary>
      /// Rebuilds the bounds around the pinned center. Example: center (10,10), width 4, height 2
      /// gives (8,9) to (12,11).
      /// </summary>
      public void PinnedCenterSetExtents(double width, double height) {
        double halfwidth = width / 2;
        double halfheight = height / 2;

        ExtentsMinX = this.PinnedCenterX - halfwidth;
        ExtentsMinY = this.PinnedCenterY - halfheight;

        ExtentsMaxX = this.PinnedCenterX + halfwidth;
        ExtentsMaxY = this.PinnedCenterY + halfheight;
      }

      /// <summary>
      /// Keeps the left edge fixed, moves the pinned X so the new width extends rightwards, and
      /// centers vertically. Example: minimum X 0 and width 8 give center X 4 and maximum X 8.
      /// </summary>
      public void PinnedCenterSetExtentsKeepLeftDistance(double width, double height) {
        double halfwidth = width / 2;
        double halfheight = height / 2;
        PinnedCenterX = ExtentsMinX + halfwidth;

        ExtentsMinY = this.PinnedCenterY - halfheight;

        ExtentsMaxX = this.PinnedCenterX + halfwidth;
        ExtentsMaxY = this.PinnedCenterY + halfheight;
      }
      /// <summary>
      /// Width and height are read before the center moves, so the box keeps its size.
      /// </summary>
      public void PinnedCenterMoveByOffset(double xoffset, double yoffset) {
        double currwidth = this.GetWidth();
        double currheight = this.GetHeight();
        PinnedCenterX = PinnedCenterX + xoffset;
        PinnedCenterY = PinnedCenterY + yoffset;
        this.PinnedCenterSetExtents(currwidth, currheight);
      }

      /// <summary>
      /// A factor below 1 zooms in around the pinned center. Example: width 100 with factor 0.5
      /// gives width 50 on the same center.
      /// </summary>
      public void PinnedCenterZoomByFactor(double zoomfactor) {
        double newWidth = GetWidth() * zoomfactor;
        double newHeight = GetHeight() * zoomfactor;
        this.PinnedCenterSetExtents(newWidth, newHeight);
      }

      /// <summary>
      /// Pulls the center toward the mouse by the same factor, so the world point under the mouse
      /// keeps its relative screen position. Example: extents -10..10, mouse at 10, factor 0.5: the
      /// center becomes 5, the width 10, the extents 0..10, and the mouse stays on the right edge.
      /// </summary>
      public void PinnedCenterZoomByFactorAndMousePosition(double zoomfactor, double mousex, double mousey) {
        this.PinnedCenterSet(mousex + ((PinnedCenterX - mousex) * zoomfactor), mousey + ((PinnedCenterY - mousey) * zoomfactor));
        double newWidth = GetWidth() * zoomfactor;
        double newHeight = GetHeight() * zoomfactor;
        this.PinnedCenterSetExtents(newWidth, newHeight);
      }

      public void PinnedCenterExtentsFitIn(Extents2D ext) {
        this.PinnedCenterExtentsFitIn(ext.ExtentsMinX, ext.ExtentsMinY, ext.ExtentsMaxX, ext.ExtentsMaxY);
      }

      public void PinnedCenterExtentsFitIn(GeometrieManager.GeoExtents ext) {
        this.PinnedCenterExtentsFitIn(ext.MinPoint.X, ext.MinPoint.Y, ext.MaxPoint.X, ext.MaxPoint.Y);
      }

      /// <summary>
      /// Fits the target rectangle into a box with this box's aspect ratio. myRatio is this box's
      /// width over its height, since myHeight holds GetWidth and myWidth holds GetHeight. Example:
      /// this box is 200×100 (ratio 2) and the target is 0..10 by 0..10 (ratio 1), so height 10 and
      /// width 20 give (-5,0) to (15,10).
      /// </summary>
      public void PinnedCenterExtentsFitIn(double minx, double miny, double maxx, double maxy) {
        double newWidth = 0.0;
        double newHeight = 0.0;

        double myHeight = this.GetWidth();
        double myWidth = this.GetHeight();
        double myRatio = myHeight / myWidth;

        double currWidth = maxx - minx;
        double currHeight = maxy - miny;
        var currRatio = currWidth / currHeight;
        // Only a 0/0 target yields NaN; it is replaced by a 0.1 square, while the center still
        // comes from the given corners.
        if (double.IsNaN(currRatio)) {
          currWidth = 0.1;
          currHeight = 0.1;
          currRatio = currWidth / currHeight;
        }
        if (currRatio > myRatio) {
          newWidth = currWidth;
          newHeight = newWidth / myRatio;
        }
        else {
          newHeight = currHeight;
          newWidth = newHeight * myRatio;
        }
        this.PinnedCenterSet(minx, miny, maxx, maxy);
        this.PinnedCenterSetExtents(newWidth, newHeight);
      }



      public void SetVisibilityCheckActive() {
        this.VisibilityCheckActive = true;
      }
      public void SetVisibilityCheckInActive() {
        this.VisibilityCheckActive = false;
      }

      public double ExtentsMinX { get { return extentsMinX; } set { extentsMinX = value; } }

      public double ExtentsMaxX { get { return extentsMaxX; } set { extentsMaxX = value; } }

      public double ExtentsMinY { get { return extentsMinY; } set { extentsMinY = value; } }

      public double ExtentsMaxY { get { return extentsMaxY; } set { extentsMaxY = value; } }


      /// <summary>
      /// Disabling the check makes every visibility test report visible. Otherwise the bounds are
      /// inclusive.
      /// </summary>
      public bool CheckVisibilityCoordInside(double xc, double yc) {
        if (this.VisibilityCheckActive == false) return true;
        if (xc >= this.ExtentsMinX && xc <= this.ExtentsMaxX && yc >= this.ExtentsMinY && yc <= this.ExtentsMaxY) return true;
        return false;
      }

      public bool CheckVisibilityPointInside(InterfacePointBase point) {
        if (this.VisibilityCheckActive == false) return true;
        if (point.X >= this.ExtentsMinX && point.X <= this.ExtentsMaxX && point.Y >= this.ExtentsMinY && point.Y <= this.ExtentsMaxY) return true;
        return false;
      }

      /// <summary>
      /// Gives the same result as CheckVisibilityPointInside, but uses early returns for each side.
      /// </summary>
      public bool CheckVisibilityPointNotOutside(InterfacePointBase point) {
        if (this.VisibilityCheckActive == false) return true;
        if (point.X < this.ExtentsMinX) return false;
        if (point.X > this.ExtentsMaxX) return false;
        if (point.Y < this.ExtentsMinY) return false;
        if (point.Y > this.ExtentsMaxY) return false;
        return true;
      }

      /// <summary>
      /// Reads the backing fields directly. A view lying strictly inside the rectangle yields
      /// false, because none of the rectangle's border is on screen. Only the overlap arrangements
      /// named in the trailing comments yield true; every other arrangement falls through to false.
      /// </summary>
      public bool CheckVisibilityRectangleBorder(double lowerLeftX, double lowerLeftY, double upperRightX, double upperRightY) {

        if (this.VisibilityCheckActive == false) return true;
        if (this.extentsMaxX < upperRightX && this.extentsMinX > lowerLeftX && this.extentsMaxY < upperRightY && this.extentsMinY > lowerLeftY) return false; // viewextents inside rectangle
        if (this.extentsMinX < lowerLeftX && this.extentsMaxX > lowerLeftX && this.extentsMaxX < upperRightX && this.extentsMinY > lowerLeftY && this.extentsMaxY < upperRightY) return true; // LL of rectangle is inside extents
        if (this.extentsMinX < upperRightX && this.extentsMinX > lowerLeftX && this.extentsMaxX > upperRightX && this.extentsMinY > lowerLeftY && this.extentsMaxY < upperRightY) return true; // UR of rectangle is inside extents
        if (this.extentsMinY < lowerLeftY && this.extentsMaxY > lowerLeftY && this.extentsMaxY < upperRightY && this.extentsMinX > lowerLeftX && this.extentsMaxX < upperRightX) return true; // LL of rectangle is inside extents
        if (this.extentsMinY > lowerLeftY && this.extentsMinY < upperRightY && this.extentsMaxX < upperRightX && this.extentsMinX > lowerLeftX && this.extentsMaxX < upperRightX) return true; // UR of rectangle is inside extents

        if (this.extentsMinX < lowerLeftX && this.extentsMaxX > upperRightX && this.extentsMinY > lowerLeftY && this.extentsMaxY < upperRightY) return true; // left to right
        if (this.extentsMinY < lowerLeftY && this.extentsMaxY > upperRightY && this.extentsMinX > lowerLeftX && this.extentsMaxX < upperRightX) return true; // up to down



        return false;
      }


      /// <summary>
      /// Tests the square around the point rather than the circle. Example: point (0,0), radius 1
      /// and a view starting at X 0.5 give upperX 1, so the point counts as visible.
      /// </summary>
      public bool CheckVisibilityPointWithRadius(solsaBex.InterfacePointBase point, double radius) {
        if (this.VisibilityCheckActive == false) return true;

        var lowerX = point.X - radius;
        var upperX = point.X + radius;
        var lowerY = point.Y - radius;
        var upperY = point.Y + radius;

        if (upperX < this.extentsMinX) return false;
        if (lowerX > this.extentsMaxX) return false;
        if (upperY < this.extentsMinY) return false;
        if (lowerY > this.extentsMaxY) return false;
        return true;
      }

      /// <summary>
      /// Rejects a line only when both endpoints lie beyond the same side. A line passing outside
      /// near a corner can still count as visible; this test keeps possibly visible lines rather
      /// than proving visibility.
      /// </summary>
      public bool CheckVisibilityLine(solsaBex.InterfacePointBase p1, solsaBex.InterfacePointBase p2) {
        if (this.VisibilityCheckActive == false) return true;
        if (p1.X < this.ExtentsMinX && p2.X < ExtentsMinX) return false;
        if (p1.X > this.ExtentsMaxX && p2.X > ExtentsMaxX) return false;
        if (p1.Y < this.ExtentsMinY && p2.Y < ExtentsMinY) return false;
        if (p1.Y > this.ExtentsMaxY && p2.Y > ExtentsMaxY) return false;
        return true;
      }

      public bool CheckVisibilityLine(double p1x, double p1y, double p2x, double p2y) {
        if (this.VisibilityCheckActive == false) return true;
        if (p1x < this.ExtentsMinX) if (p2x < ExtentsMinX) return false;
        if (p1x > this.ExtentsMaxX) if (p2x > ExtentsMaxX) return false;
        if (p1y < this.ExtentsMinY) if (p2y < ExtentsMinY) return false;
        if (p1y > this.ExtentsMaxY) if (p2y > ExtentsMaxY) return false;
        return true;
      }

      /// <summary>
      /// Same test as the line version: rejected only when all three corners lie beyond one common
      /// side.
      /// </summary>
      public bool CheckVisibilityTriangle(solsaBex.InterfacePointBase p1, solsaBex.InterfacePointBase p2, solsaBex.InterfacePointBase p3) {
        if (this.VisibilityCheckActive == false) return true;
        if (p1.X < this.ExtentsMinX) if (p2.X < ExtentsMinX) if (p3.X < ExtentsMinX) return false;
        if (p1.X > this.ExtentsMaxX) if (p2.X > ExtentsMaxX) if (p3.X > ExtentsMaxX) return false;
        if (p1.Y < this.ExtentsMinY) if (p2.Y < ExtentsMinY) if (p3.Y < ExtentsMinY) return false;
        if (p1.Y > this.ExtentsMaxY) if (p2.Y > ExtentsMaxY) if (p3.Y > ExtentsMaxY) return false;
        return true;
      }

      public bool CheckVisibilityExtents(solsaBex.InterfacePointBase p1, solsaBex.InterfacePointBase p2) {
        if (this.VisibilityCheckActive == false) return true;
        if (p1.X < this.ExtentsMinX) if (p2.X < ExtentsMinX) return false;
        if (p1.X > this.ExtentsMaxX) if (p2.X > ExtentsMaxX) return false;
        if (p1.Y < this.ExtentsMinY) if (p2.Y < ExtentsMinY) return false;
        if (p1.Y > this.ExtentsMaxY) if (p2.Y > ExtentsMaxY) return false;
        return true;
      }

      public double CoordDistance2D(double xa, double ya, double xe, double ye) {
        double dx = xe - xa;
        double dy = ye - ya;
        return Math.Sqrt((dx * dx) + (dy * dy));
      }




      /// <summary>
      /// ExtendByCoord uses the stack while it is non-empty. Pops must pair with pushes, since
      /// popping an empty stack throws.
      /// </summary>
      internal void PushCoordSystem(CoordinateSystem3D coordSys) {
        CoordSysStack.Add(coordSys);
      }

      internal void PopCoordSystem() {
        if (CoordSysStack.GetCount() == 0) {
          throw new Exception("Coord System Stack is empty. Please set break point and investigate the problem.");
        }
        CoordSysStack.Remove();
      }
    }

    /// <summary>
    /// CallCancelButtonPressed records the press before asking the overridable CancelButtonPressed
    /// whether the form should close.
    /// </summary>
    public class ProgressBarCancelCallback {

      public bool FlagCancelButtonPressed = false;

      public bool CallCancelButtonPressed() {
        FlagCancelButtonPressed = true;
        return this.CancelButtonPressed();
      }
      public virtual bool CancelButtonPressed() {
        return true; //Cancel Form
      }
    }
    /// <summary>
    /// Collects snap candidates near a cursor. Points farther than searchRadius, 0.15 by default,
    /// are rejected unless SetInsideCheckDisabled was called.
    /// </summary>
    public class
    PointSnap2D {

      protected InterfacePointBase cursorPosition = new GeometrieManager.GeoPoint();
      public List<InterfacePointBase> snapPoints = new List<InterfacePointBase>();
      private double searchRadius = 0.15;

      private bool InsideCheckEnabled = true;

      public CoordinateSystemStack CollectCoordsysStack;

      public PointSnap2D() {
      }
      public PointSnap2D(InterfacePointBase cursor) {
        this.SetCursorPosition(cursor);
      }

      public List<InterfacePointBase> SnapPoints { get { return snapPoints; } }

      /// <summary>
      /// Copies the coordinates into its own point, so later changes to the caller's object do not
      /// move the cursor.
      /// </summary>
      internal virtual bool SetCursorPosition(InterfacePointBase cursor) {
        cursorPosition.X = cursor.X;
        cursorPosition.Y = cursor.Y;
        return true;
      }

      internal virtual bool SetCursorPosition(double x, double y) {
        cursorPosition.X = x;
        cursorPosition.Y = y;
        return true;
      }

      public virtual InterfacePointBase GetCursorPosition() {
        return this.cursorPosition;
      }
      public virtual void SetSearchRadius(double radius) {
        searchRadius = radius;
      }
      public virtual double GetSearchRadius() {
        return searchRadius;
      }

      public void SetInsideCheckDisabled() {
        InsideCheckEnabled = false;
      }

      /// <summary>
      /// Stores the caller's point object itself in the list; the coordinate overload creates a new
      /// GeoPoint instead.
      /// </summary>
      public virtual bool AddSnapPoint(InterfacePointBase snapPoint) {
        if (InsideCheckEnabled) {
          if (IsInsideSearchRadius(snapPoint) == false) return false;
        }
        snapPoints.Add(snapPoint);
        return true;
      }

      public virtual bool AddSnapPoint(double x, double y) {
        if (InsideCheckEnabled) {
          if (IsInsideSearchRadius(x, y) == false) return false;
        }
        snapPoints.Add(new GeometrieManager.GeoPoint(x, y));
        return true;
      }
      protected bool IsInsideSearchRadius(InterfacePointBase point) {
        return IsInsideSearchRadius(point.X, point.Y);
      }

      /// <summary>
      /// A point at exactly the radius is accepted. Example: cursor (0,0), radius 0.15: (0.1,0.1)
      /// is about 0.141 away and accepted; (0.12,0.1) is about 0.156 away and rejected.
      /// </summary>
      protected virtual bool IsInsideSearchRadius(double x, double y) {
        double distance = GeometrieManager.GeoTool.Get().CoordDistance2D(this.cursorPosition.X, this.cursorPosition.Y, x, y);
        if (distance > searchRadius) {
          return false;
        }
        return true;
      }

      public void ClearAllData() {
        ClearCursorPosition();
        ClearSnapPoints();
      }

      /// <summary>
      /// Replaces the point object, so a reference returned earlier by GetCursorPosition keeps its
      /// old coordinates.
      /// </summary>
      protected void ClearCursorPosition() {
        cursorPosition = new GeometrieManager.GeoPoint(0.0, 0.0);
      }
      protected void ClearSnapPoints() {
        this.snapPoints.Clear();
      }
    }

    /// <summary>
    /// Returned by StartProgressOverlay; callers dispose it to end the overlay and can watch
    /// Cancelled and Closed.
    /// </summary>
    public interface IOverlayContainer : IDisposable {
      event Action Cancelled;
      bool Closed { get; }
      void AddCallback(ProgressBarCancelCallback callback);
      void UpdateText(string text);
      void ShowCancel(bool show);
    }

    /// <summary>
    /// Gathers selection candidates and their nearest points. Distances to the cursor are computed
    /// later, in one pass, by CalculateSelectionDistance. The cursor is stored in world coordinates
    /// and transformed only on request through the coordinate-system stack.
    /// </summary>
    public class
    SelectionData2D {
      // object to analyse distances from the SelectionPoint 
      // store Points or lines in a list of objects
      public class SelectionEntry {
        public displayListVisibleObjectBase SelectedObject;
        /// <summary>
        /// Stays at double.MaxValue until CalculateSelectionDistance fills it or the distance
        /// overload of AddSelectionObject sets it.
        /// </summary>
        public double SelectionDistance = double.MaxValue;
        public bool HasSelectionDistance = false;
        public displayObjectGroup ParentGroup = null;
        public GeometrieManager.GeoPoint NearestPoint = new GeometrieManager.GeoPoint();

        public SelectionEntry() {
        }

        /// <summary>
        /// Prefers the group's connected object over the object's own. If that is null, it returns
        /// the entry itself, so the result is never null.
        /// </summary>
        public object GetConnectedObject() {
          return (ParentGroup == null ? SelectedObject.GetConnectedObject() : ParentGroup.GetConnectedObject()) ?? this;
        }

        /// <summary>
        /// Objects without a selection-priority interface, including the entry-itself fallback, get
        /// Highest.
        /// </summary>
        public solvino.lorlaZa.Interfaces.GraphicInputHandlerInterfaceSelectionPriorityClass.PriorityDefinition GetPriority() {
          if (GetConnectedObject() is solvino.lorlaZa.Interfaces.GraphicInputHandlerInterfaceSelectionPriority selectionPriorityObj)
            return selectionPriorityObj.IF_GetSelectionPriority();
          return solvino.lorlaZa.Interfaces.GraphicInputHandlerInterfaceSelectionPriorityClass.PriorityDefinition.Highest;
        }
      }

      private List<SelectionEntry> selectableObjects = new List<SelectionEntry>();
      public displayListVisibleObjectBase originalDisplayObject;

      private GeometrieManager.GeoPoint cursorPositionWCS = new GeometrieManager.GeoPoint();
      /// <summary>
      /// A single reused buffer: each GetCursorPosition call with a non-empty stack overwrites it.
      /// </summary>
      private GeometrieManager.GeoPoint cursorPositionTRANSFORMED = new GeometrieManager.GeoPoint();

      public CoordinateSystemStack CoordsysStack = new CoordinateSystemStack();
      /// <summary>
      /// Both constructors overwrite this default with their radius argument.
      /// </summary>
      private double searchRadius = 0.1;

      public SelectionData2D(double radius) {
        searchRadius = radius;
      }

      public SelectionData2D(InterfacePointBase cursor, double radius) {
        this.setCursorPosition(cursor);
        searchRadius = radius;
      }
      public CoordinateSystemStack CreateCoordsysStackCopy() {
        return CoordsysStack.CreateCopy();
      }
      public void PushCoordSys(CoordinateSystem3D coordsys) {
        this.CoordsysStack.Add(coordsys);
      }

      /// <summary>
      /// Null means pop, anything else is pushed, so enter and leave can share one call site.
      /// </summary>
      public void AddOrRemoveCoordSys(CoordinateSystem3D coordsys) {
        if (coordsys == null) this.CoordsysStack.Remove();
        else this.CoordsysStack.Add(coordsys);
      }
      public void PopCoordSys() {
        this.CoordsysStack.Remove();
      }

      public List<SelectionEntry> SelectableObjects { get { return selectableObjects; } }

      public void ClearObjectList() {
        this.selectableObjects.Clear();
      }
      /// <summary>
      /// Also forgets the original display object, so AddOriginalObject adds entries with a null
      /// object until it is set again.
      /// </summary>
      public void ClearForNewSelection() {
        this.selectableObjects.Clear();
        this.originalDisplayObject = null;
      }

      /// <summary>
      /// Skips entries that already have a distance, such as those added with an explicit distance.
      /// The rest are measured against the untransformed world cursor.
      /// </summary>
      public void CalculateSelectionDistance() {
        foreach (var entry in this.selectableObjects) {
          if (entry.HasSelectionDistance) continue;
          entry.SelectionDistance = GeometrieManager.GeoTool.Get().PointDistance(cursorPositionWCS, entry.NearestPoint);
          entry.HasSelectionDistance = true;
        }
      }
      internal virtual bool setCursorPosition(InterfacePointBase cursor) {
        cursorPositionWCS.X = cursor.X;
        cursorPositionWCS.Y = cursor.Y;
        return true;
      }

      internal virtual bool setCursorPosition(double x, double y) {
        cursorPositionWCS.X = x;
        cursorPositionWCS.Y = y;

        return true;
      }

      /// <summary>
      /// Returns the world cursor when the stack is empty. Otherwise it returns the shared
      /// transformed buffer, which the next call overwrites.
      /// </summary>
      public virtual InterfacePointBase GetCursorPosition() {
        if (CoordsysStack.HasData()) {
          cursorPositionTRANSFORMED.set(cursorPositionWCS);
          CoordsysStack.TransformIn(cursorPositionTRANSFORMED);
          return cursorPositionTRANSFORMED;
        }
        else {
          return cursorPositionWCS;
        }
      }

      public virtual void SetSearchRadius(double radius) {
        this.searchRadius = radius;
      }

      public virtual double GetSearchRadius() {
        return this.searchRadius;
      }
      /// <summary>
      /// Copies nearestpoint into the entry's own point, so the caller may reuse its object.
      /// </summary>
      public virtual void AddSelectionObject(displayListVisibleObjectBase display, InterfacePointBase nearestpoint) {
        var newentry = new SelectionEntry();
        newentry.SelectedObject = display;
        newentry.NearestPoint.set(nearestpoint);
        selectableObjects.Add(newentry);
      }

      public virtual void AddSelectionObject(displayListVisibleObjectBase display, double xc, double yc) {
        var newentry = new SelectionEntry();
        newentry.SelectedObject = display;
        newentry.NearestPoint.setCoord(xc, yc);
        selectableObjects.Add(newentry);
      }

      /// <summary>
      /// Leaves NearestPoint at its default and marks the distance as known, so
      /// CalculateSelectionDistance will not recompute it.
      /// </summary>
      public virtual void AddSelectionObject(displayListVisibleObjectBase display, double distance) {
        var newentry = new SelectionEntry();
        newentry.SelectedObject = display;
        newentry.SelectionDistance = distance;
        newentry.HasSelectionDistance = true;
        selectableObjects.Add(newentry);
      }

      //wird bei zeichnen von Linie und Flächen angewendet
      public virtual void AddOriginalObject(InterfacePointBase nearestpoint) {
        this.AddSelectionObject(this.originalDisplayObject, nearestpoint);
      }

      /// <summary>
      /// Like the point overload, adds an entry for originalDisplayObject at the given coordinates.
      /// </summary>
      public virtual void AddOriginalObject(double xc, double yc) {
        this.AddSelectionObject(this.originalDisplayObject, xc, yc);
      }

      /// <summary>
      /// Both helpers measure from the world cursor, ignoring any pushed coordinate systems.
      /// </summary>
      public double GetPointDistance2DToCursor(InterfacePointBase vertex) {
        return GeometrieManager.GeoTool.Get().PointDistance(cursorPositionWCS, vertex);
      }
      public double GetCoordDistance2DToCursor(double xc, double yc) {
        return GeometrieManager.GeoTool.Get().CoordDistance2D(cursorPositionWCS.X, cursorPositionWCS.Y, xc, yc);
      }
    }


    /// <summary>
    /// With a context of its own, it stores toCall as the close action, clears the second action
    /// and closes the context. Without one, it looks for another data source whose context is
    /// active and hands toCall to that context the same way. When neither exists, it cancels the
    /// running input functions and calls toCall immediately.
    /// </summary>
    public void CloseContextAndPerform(Action toCall) {
      if (MainDataSource.CurrentInteractiveContext == null) {
        var secondarySource = graphicDataSource.GetSecondarySourceWithActiveInteractiveContext(MainDataSource);
        if (secondarySource == null) {
          graphicDataSource.CancelCurrentInputFunctions(MainDataSource);
          toCall();
        }
        else {
          secondarySource.CurrentInteractiveContext.ActionAtCloseContext = toCall;
          secondarySource.CurrentInteractiveContext.ActionAtCloseContextSecond = null;
          secondarySource.CurrentInteractiveContext.CloseContext();
        }
        return;
      }

      MainDataSource.CurrentInteractiveContext.ActionAtCloseContext = toCall;
      MainDataSource.CurrentInteractiveContext.ActionAtCloseContextSecond = null;

      MainDataSource.CurrentInteractiveContext.CloseContext();
    }

    /// <summary>
    /// Closing the current context; does nothing when none is running. CloseInteractiveContext
    /// below is identical.
    /// </summary>
    public void CancelCurrentFunction() {
      var context = MainDataSource.CurrentInteractiveContext;
      if (context == null) return;
      context.CloseContext();
    }

    public void CloseInteractiveContext() {
      var context = MainDataSource.CurrentInteractiveContext;
      if (context == null) return;
      context.CloseContext();
    }

    /// <summary>
    /// Clears graphics, throws no cancel exception and replaces any running context.
    /// </summary>
    public graphicInteractiveContext CreateInteractiveContext() {
      return CreateInteractiveContext(true);
    }

    /// <summary>
    /// Like the default, but with the cancel-exception mode switched on.
    /// </summary>
    public graphicInteractiveContext CreateInteractiveContextWithException() {
      return CreateInteractiveContext(true, true);
    }

    public graphicInteractiveContext CreateInteractiveContext(bool cleargraphic) {
      return CreateInteractiveContext(cleargraphic, false);
    }

    /// <summary>
    /// Keeps the running context and nests on it, without clearing graphics or using the cancel
    /// exception.
    /// </summary>
    public graphicInteractiveContext CreateCreateInteractiveContextNested() {
      return CreateInteractiveContext(false, false, false);
    }

    public graphicInteractiveContext CreateInteractiveContext(bool cleargraphic, bool usecancelexeption) {
      return CreateInteractiveContext(cleargraphic, usecancelexeption, true);
    }

    /// <summary>
    /// When cancelling, the old context is closed and the slot is nulled first. When nesting, the
    /// running context is marked as not cancelled, chained as PreviousContext and has its
    /// input-handler state saved, and its dragging and temporary objects are copied into the new
    /// context's previous lists. The new context is then registered, bound to the active view's
    /// input handler, and finally started.
    /// </summary>
    public graphicInteractiveContext CreateInteractiveContext(bool cleargraphic, bool usecancelexeption, bool cancelrunningcontext) {

      if (cancelrunningcontext) {
        CancelCurrentFunction();
        this.MainDataSource.CurrentInteractiveContext = null; // Da hier keine weitere laufende Funktion zugelassen wird
      }

      graphicInteractiveContext result = new graphicInteractiveContext();
      result.UsedDataSourceModule = this;

      if (!cancelrunningcontext) {
        if (this.MainDataSource.CurrentInteractiveContext != null) {
          this.MainDataSource.CurrentInteractiveContext.CancelRunningContext = false;
          result.PreviousContext = this.MainDataSource.CurrentInteractiveContext;
          // The casts require the input handler to be an InputHandlerInteractive; any other
          // handler type throws InvalidCastException.
          result.PreviousContext.PreviousInputHandlerState = ((InputHandlerInteractive)this.MainDataSource.CurrentInteractiveContext.LocalInputHandler).CurrentState.SaveState(this.MainDataSource.CurrentInteractiveContext);

          if (result.PreviousContext.CurrentDraggingConnection != null) {
            if (result.PreviousContext.CurrentDraggingConnection.DGL.listOfObjects.Count > 0) {
              // This assumes a freshly constructed context already has a CurrentDraggingConnection
              // with PreviousDGL and PreviousTGL lists.
              result.CurrentDraggingConnection.PreviousDGL.listOfObjects.AddRange(result.PreviousContext.CurrentDraggingConnection.DGL.listOfObjects);
            }
            if (result.PreviousContext.UsedDataSourceModule.TGL.listOfObjects.Count > 0) {
              result.CurrentDraggingConnection.PreviousTGL.listOfObjects.AddRange(result.PreviousContext.UsedDataSourceModule.TGL.listOfObjects);
            }
          }
        }
      }

      this.MainDataSource.CurrentInteractiveContext = result;
      // The same cast rule applies here: the active view's input handler must be an
      // InputHandlerInteractive.
      result.LocalInputHandler = (InputHandlerInteractive)this.MainDataSource.CurrentActiveDataView.InputHandler;
      result.LocalInputHandler.SetCurrentContext(result);
      result.LocalInputHandler.RemoveMouseWheelAction();
      result.UseCancelException = usecancelexeption;
      // UseCancelException is set before StartFunction, so the start already sees the chosen mode.
      result.StartFunction(cleargraphic);
      return result;
    }

    /// <summary>
    /// Unlike DisplayText, the progress and overlay methods do not check GraphicToUserInterface for
    /// null.
    /// </summary>
    public virtual void SetCancelCallbackProjectStart(solvino.garvotor_taskManager.taskManager.CancelCallback cb) {
      MainDataSource.GraphicToUserInterface.SetCancelCallbackProjectStart(cb);
    }
    public virtual void StartProgressBar(string text, string header = null, Form owner = null, ProgressBarCancelCallback callback = null) {
      MainDataSource.GraphicToUserInterface.StartProgressDisplayMarquee(text, header, owner, callback);
    }

    public virtual void ChangeTextProgressBar(string text) {
      // This overload always shows the text in white.
      MainDataSource.GraphicToUserInterface.ChangeTextProgressDisplayMarquee(text, System.Drawing.Color.White);
    }

    public virtual void ChangeTextProgressBar(string text, System.Drawing.Color col) {
      MainDataSource.GraphicToUserInterface.ChangeTextProgressDisplayMarquee(text, col);
    }

    public virtual void StopProgressBar() {
      MainDataSource.GraphicToUserInterface.StopProgressDisplayMarquee(null);
    }

    public virtual void PushTextProgressBar(string text) {
      MainDataSource.GraphicToUserInterface.PushTextProgressDisplayMarquee(text);
    }
    public virtual void PushTextProgressBar(string text, Color col, bool error = false) {
      MainDataSource.GraphicToUserInterface.PushTextProgressDisplayMarquee(text, col, error);
    }

    /// <summary>
    /// remove last text and color and set text and color to the last used
    /// </summary>
    public virtual void PopTextProgressBar() {
      MainDataSource.GraphicToUserInterface.PopTextProgressDisplayMarquee();
    }

    /// <summary>
    /// start overlay; if cancelcallback is not null, show cancel button
    /// </summary>
    /// <param name="text"></param>
    /// <param name="cancelcallback"></param>
    /// <param name="owner"></param>
    public virtual IOverlayContainer StartProgressOverlay(string text, ProgressBarCancelCallback cancelcallback = null, Form owner = null) {
      return MainDataSource.GraphicToUserInterface.ProgressOverlayStart(text, owner, cancelcallback);
    }

    /// <summary>
    /// write text to progress overlay
    /// </summary>
    /// <param name="text"></param>
    public virtual void StepProgressOverlay(string text) {
      MainDataSource.GraphicToUserInterface.ProgressOverlayChangeText(text);
    }

    /// <summary>
    /// stop progress overlay
    /// </summary>
    public virtual void StopProgressOverlay() {
      MainDataSource.GraphicToUserInterface.ProgressOverlayStop();
    }

    /// <summary>
    /// A null object becomes an empty list, so the call still clears the temporary list (by
    /// default) and redraws, which removes the previous highlight.
    /// </summary>
    public void HighlightObject(object obj, bool withBlur = true, bool standardMode = false, bool clearTGL = true) {
      var objList = obj != null ? new List<object> { obj } : new List<object>();
      this.HighlightObjects(objList, withBlur, standardMode, clearTGL);
    }

    public void HighlightObjects(List<object> objlist, bool withBlur = true, bool standardMode = false, bool clearTGL = true) {
      if (clearTGL) this.TGL.Clear();
      // Highlighting is wrapped in highlight and overlay mode pairs. The stop calls run in reverse
      // order of the start calls. Objects that are not garvotor_interface_drawable are skipped
      // silently.
      this.TGL.AddAdaptiveModesOff();
      if (withBlur) this.TGL.StartHighlightModeWithBlur(standardMode);
      else this.TGL.StartHighlightMode(standardMode);
      this.TGL.StartOverlayMode();
      foreach (var drawObject in objlist.OfType<garvotor_interface_drawable>()) {
        graphicToolFunctions.DrawObjectToDisplaylist(drawObject, this.TGL);
      }
      this.TGL.StopOverlayMode();
      this.TGL.StopHighlightMode();
      // Only the temporary graphics are redrawn, so the highlight appears without a full redraw.
      this.RedrawTemp();
    }

    /// <summary>
    /// Nulling the field makes the TGL getter build a fresh empty list, so the old list is dropped,
    /// not emptied, and any holder of it keeps its contents. Errors are ignored, but the temporary
    /// redraw still runs.
    /// </summary>
    public void UnhightlightAll() {

      try {
        this.TemporaryDisplayList = null;
        this.TGL.Clear();
      }
      catch { }
      this.RedrawTemp();
    }

    /// <summary>
    /// Same reset as UnhightlightAll, without the redraw.
    /// </summary>
    public void UnhightlightAllWithoutRedraw() {

      try {
        this.TemporaryDisplayList = null;
        this.TGL.Clear();
      }
      catch { }
    }

    /// <summary>
    /// Removes highlighting across all modules of the data source; only the temporary graphics are
    /// redrawn, and only on request.
    /// </summary>
    public void UnhightlightAllModules(bool redraw) {
      this.MainDataSource.UnhightlightAllModules();
      if (redraw) this.RedrawTemp();
    }

    /// <summary>
    /// Returns the owner cast to the connected-object interface, or null when the owner is missing
    /// or does not implement it.
    /// </summary>
    public IGraphicDataSourceConnectedObject GetConnectedObject() {
      var connectedmodule = this.OwnerModule as IGraphicDataSourceConnectedObject;
      if (connectedmodule != null) return connectedmodule;
      else return null;
    }

    /// <summary>
    /// Returns null when there is no connected object or no root node; otherwise it returns the
    /// root node's internal reference.
    /// </summary>
    public telsaLor.InterfaceReferenceGUID GetReferenceObject() {
      var rootnode = GetRootNode();

      if (rootnode == null) {
        return null;
      }
      return rootnode.GetInternalReference();
    }

    public solsaBex.isl_interface_commonData_ObjectNode GetRootNode() {
      var connectedmodule = GetConnectedObject();
      if (connectedmodule == null) {
        return null;
      }
      return connectedmodule.GetLayerRootNode();
    }
  } // Ende public class graphicDataSourceModule
}
