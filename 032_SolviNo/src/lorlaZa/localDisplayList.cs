/*
 * Defines the abstract drawing-command surface that 2D and 3D graphics producers call into. Most
 * members are virtual no-ops here that return null, false or a neutral value, so a concrete
 * display list overrides only what it supports. A few concrete 3D helpers build HelixToolkit
 * geometry, materials or billboard records from images, points, texts and prefab files. They then
 * hand the result to the abstract AddModelPrefab, AddPoints3D and AddBillboard3D methods. Lists
 * can be chained through ParentDisplayList, and the addition-layer flag and layer dictionary are
 * always resolved on the topmost list of that chain, so every list in one chain shares a single
 * copy of that state.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Media.Media3D;
using System.Windows.Media.Media3D;
using fennoNor.Extensions.Generic;
using HelixToolkit.Wpf.SharpDX;
using solvino.drareTra;
using SharpDX.Direct3D11;
using Point3D = System.Windows.Media.Media3D.Point3D;
using MeshGeometry3D = HelixToolkit.Wpf.SharpDX.MeshGeometry3D;
using Geometry3D = HelixToolkit.Wpf.SharpDX.Geometry3D;
using DiffuseMaterial = HelixToolkit.Wpf.SharpDX.DiffuseMaterial;

namespace lorlaZa
{
	/// <summary>
	/// Abstract only because AddModelPrefab (material overload), AddPoints3D, AddEdgeCollection3D
	/// and AddBillboard3D have no body; every other member has either a concrete body or an empty
	/// virtual default.
	/// </summary>
	public abstract class localDisplayList : garvotor_interface_drawable, solsaBex.garvotor_interface_graphic_displaylist, caldero.SerializationInterface
	{       
		/// <summary>
		/// Static, so one value is shared by every display list in the process; it starts false and
		/// nothing in this class reads or changes it afterwards.
		/// </summary>
		public static bool IsPrinting = false;
		/// <summary>
		/// Anchor of a text on a line (the matrixpoint of AddTextOnLine2D): 1-3 above the line, 4-6 on
		/// it; 1/4 at the start, 2 centred, 3 at the end.
		/// </summary>
		public enum textPositionOnLine
		{
			/// <summary>
			/// Only anchors 2, 3 and 4 have names; the other matrixpoint values described above
			/// must be passed as plain integers.
			/// </summary>
			middle_upper = 2,
			right_upper = 3,
			left_onLine = 4
		}
		/// <summary>
		/// These public flags start false and are never consulted inside this class, so setting
		/// them has no effect on the members shown here.
		/// </summary>
		public bool IsSpecialMode3D;
		public bool IsExportDWG;
		public bool IsDraggingActive;
        
        /// <summary>
        /// We should only use this if we know what we are doing, in normal cases, set this property on parent displaylist
        /// </summary>
        public localDisplayList ParentDisplayList { get; set; }
        /// <summary>
        /// Only the topmost list's copy is used through UseAdditionLayer; a list that has a parent
        /// never reads or writes its own copy while that parent is set.
        /// </summary>
        private bool _useAdditionLayer;                                        /// check if we are in "onlySelected" Mode and want to draw these objects

        /// <summary>
        /// _useAdditionLayer should only be set on parent display lists so that we know everything has to be redirected to 
        /// that particular / topmost display list. We always use the topmost parent(in time) because that is the one that 
        /// holds the current addition layers'.
        /// </summary>
        public bool UseAdditionLayer
        {
            // The root is looked up again on every access, so reassigning ParentDisplayList
            // immediately changes which flag this list reports, with no state copied across.
            get { return GetTopmostParentDisplayList()._useAdditionLayer; }  
            // Setting the value through any list in a chain writes the root's field, so all lists
            // under the same root see the change at once.
            set { GetTopmostParentDisplayList()._useAdditionLayer = value; } 
        }
        /// similar to _useAdditionLayer, we always use the topmost display list to get our current layers!
        private readonly ConcurrentDictionary<object, DrawingLayer> _currentAdditionLayers = new ConcurrentDictionary<object, DrawingLayer>();
        /// <summary>
        /// dictionary that stores the the currently active layer to which new DrawingObjects
        /// </summary>
        public ConcurrentDictionary<object, DrawingLayer> CurrentAdditionLayers
        {
            get
            {
                // Each instance allocates its own dictionary, but only the root's is handed out,
                // so layers added through a child land on the root; ConcurrentDictionary lets
                // several threads add or remove entries without extra locking.
                return GetTopmostParentDisplayList()._currentAdditionLayers;
            }
        }

        /// <summary>
        /// Protected because the class is abstract; no parent is set, so a new list acts as its own
        /// root until ParentDisplayList is assigned.
        /// </summary>
        protected localDisplayList() { }

        /// <summary>
        /// If this displayList is used as a child to another displayList, this walks up the parent chain to the topmost parent to have a strongly 
        /// related displaylist(.e.g. triangulation to a building surface)
        /// </summary>
        /// <returns></returns>
        public localDisplayList GetTopmostParentDisplayList()
        {
            // Starts at the parent rather than at this list, so a list without a parent skips the
            // loop and returns itself.
            var t = ParentDisplayList;
            while (t != null)
            {
                // Stops at the first ancestor without a parent. Example: for a chain C to B to A,
                // t is B, B has parent A, t becomes A, A has no parent, so A is returned. The
                // chain must end somewhere, because the loop only exits at a list with no parent.
                if (t.ParentDisplayList == null) return t;
                t = t.ParentDisplayList;
            }

            // Reached only when ParentDisplayList is null, so this list is the root.
            return this;
        }

        #region interface caldero.SerializationInterface:

		/// <summary>
		/// Adds nothing to the callback, so the base class persists no state; a subclass with data
		/// to save must override this.
		/// </summary>
		public virtual void DefineSerializationData(caldero.SerializationCallback cb)
			{
			}

		#endregion
        #region new 2016/2017 functions

		/// <summary>
		/// need this for display drawing statistics counter
		/// </summary>
		/// <param name="GL"></param>
		/// <returns></returns>
		public virtual bool drawObject(localDisplayList GL) { return false; }
		/// <summary>
		/// Like drawObject above, these members are empty here. Transforms are ignored, getters
		/// return fixed defaults and setters throw their value away, so assigning one of these
		/// properties has no effect unless a subclass overrides it.
		/// </summary>
		public virtual void Transform(galnono.transformationDefinitionBase transform) { }
		public virtual void TransformProject(galnono.transformationDefinitionBase transform) { }
		public virtual graphicDataSourceModule ModuleGraphic { get { return null; } set { } }
		public virtual solsaBex.isl_interface_commonData_ObjectNode CurrentObjectNode { get { return null; } set { } }
		public virtual bool UseForSelection { get { return false; } set { } }
		public virtual bool HasOwnTransformation { get { return false; } set { } }
		/// <summary>
		/// Null here, so callers reading Origin must handle a missing origin.
		/// </summary>
		public virtual GeometrieManager.GeoPoint Origin { get { return null; } set { } }
		/// <summary>
		/// Scale 1 and Rotation 0 are the neutral values, so code that multiplies or rotates by
		/// them leaves coordinates unchanged when no subclass overrides them.
		/// </summary>
		public virtual double Scale { get { return 1; } set { } }
		public virtual double Rotation { get { return 0; } set { } }
		public virtual bool PerformingHighlight { get { return false; } set { } }
		public virtual bool PerformingHighlightStandardMode { get { return false; } set { } }
		public virtual int PerformingHighlightIndex { get { return 0; } set { } }
		/// <summary>
		/// Both object lists are null rather than empty here, so enumerating them without a null
		/// check throws on a list type that does not override them.
		/// </summary>
		public virtual List<displayListVisibleObjectBase> listOfObjects { get { return null; } }
		public virtual List<displayListVisibleObjectBase> listOfObjects3D { get { return null; } }
		/// <summary>
		/// Adding or appending objects is silently dropped unless a subclass keeps a list.
		/// </summary>
		public virtual void AddToDisplaylist2D(displayListVisibleObjectBase obj) { }
		public virtual void AppendObjectsToList2D(List<displayListVisibleObjectBase> addlist) { }
		public virtual void AppendObjectsToList3D(List<displayListVisibleObjectBase> add3Dlist) { }
		/// <summary>
		/// The defaults of sideoffset 0, matrixpoint 5 and scalefactor 1 are only applied by an
		/// override; the base ignores all arguments.
		/// </summary>
		public virtual void SetViewportRectangle(solsaBex.InterfacePointBase p1, solsaBex.InterfacePointBase p2, double sideoffset = 0, int matrixpoint = 5, double scalefactor = 1) { }
		public virtual void ZoomToViewport() { }
		public virtual void SetPrintTempGraphicResetModule(graphicDataSourceModule graphicConnection) { }
		public virtual void Clear() { }
		public virtual void ClearAll() { }
		public virtual void ClearAndHighlightObject(garvotor_interface_drawable obj) { }
		public virtual void SetConnectedObject(object connobj) { }
		public virtual void SetNotificationObject(dalbetia.dalbetia_interface notificationobj) { }		
        /// <summary>
        /// Returns null here, so a caller that later passes this result to StopCoordSys2D hands
        /// back null.
        /// </summary>
        public virtual displayListStartCoordSys2D StartCoordSys2D(double originX, double originY, double rotation){ return null;}
		public virtual void StopCoordSys2D(displayListStartCoordSys2D laststart) { }
		public virtual void AddLineStyle(ObreDex.GARVOTORStyleLine style) { }
		public virtual void RemoveLineStyle() { }
		public virtual void AddLineTypeScale(double scale) { }		
		public virtual void RemoveLineTypeScale() { }	
		/// <summary>
		/// The triangulation, draw-on-top and coordinate-system switches below all take effect only
		/// in an override; calling them on the base changes nothing.
		/// </summary>
		public virtual void AddTriangulationAllways() { }
		public virtual void AddTriangulationOnly3D() { }		
		public virtual void AddTriangulationOnly2D() { }
		public virtual void StartDrawOnTopModule() { }		
		public virtual void StopDrawOnTopModule() { }		
		public virtual void StartDrawOnTopGlobal() { }		
		public virtual void StopDrawOnTopGlobal() { }
        public virtual void AddCoordSys(galnono.CoordinateSystemTool.CoordinateSystem3D coordsys) { }		
		public virtual void RemoveCoordSys() { }
		/// <summary>
		/// Meaning: All objects drawn from the connected objects and all subsequent objects belong to the group.
		/// Only useful for triangulation containers (or later also shapes).
		/// </summary>
		/// <param name="connectedobject"></param>
		public virtual displayObjectGroup StartGroup(object connectedobject){return null;}
		/// <summary>
		/// Like StartGroup, which returns null here, this does nothing until overridden.
		/// </summary>
		public virtual void StopGroup() { }
        /// <summary>
        /// The line-width setters, including the fixed presets and the save/restore pair, keep no
        /// value in the base, so RestoreLineWidth has nothing to return to.
        /// </summary>
        public virtual void AddLineWidth(double width) { }
		public virtual void AddStandardLineWidth() { }
		public virtual void AddTemporaryGraphicLineWidth() { }
		public virtual void AddDraggingGraphicLineWidth() { }
		public virtual void AddAdaptiveModeLineWidth() { }
		public virtual void SaveLineWidth() { }
		public virtual void RestoreLineWidth() { }
		/// <summary>
		/// Pens and brushes are accepted and ignored; no reference to them is kept.
		/// </summary>
		public virtual void AddPen(Pen pen) { }
		public virtual void AddPenBrush(Pen pen, Brush brush) { }
		public virtual void AddPenBrush(Pen pen, Brush brush, garvotor_customPenCap endcap) { }
		/// <summary>
		/// Colours come in 2D, 3D and 23D variants, each with a one-colour and a line/fill
		/// overload; none of them stores anything here.
		/// </summary>
		public virtual void AddColorDef(Color color) { }
		public virtual void AddColorDef3D(Color color) { }
		public virtual void AddColorDef23D(Color color) { }
		public virtual void AddColorDef(Color lineColor, Color fillColor) { }
		public virtual void AddColorDef3D(Color lineColor, Color fillColor) { }
		public virtual void AddColorDef23D(Color lineColor, Color fillColor) { }
		public virtual void AddColorDef(Color lineColor, Color fillColor, bool useInHighlightMode) { }
		/// <summary>
		/// Each blend mode has its own parameterless method rather than one method taking an enum,
		/// so a subclass must override each mode it supports; the rest stay no-ops.
		/// </summary>
		public virtual void AddBlendModeOff() { }
		public virtual void AddBlendModeClear() { }
		public virtual void AddBlendModeSrc() { }
		public virtual void AddBlendModeDst() { }
		public virtual void AddBlendModeSrcOver() { }
		public virtual void AddBlendModeDstOver() { }
		public virtual void AddBlendModeSrcIn() { }
		public virtual void AddBlendModeDstIn() { }
		public virtual void AddBlendModeSrcOut() { }
		public virtual void AddBlendModeDstOut() { }
		public virtual void AddBlendModeSrcATop() { }
		public virtual void AddBlendModeDstATop() { }
		public virtual void AddBlendModeXor() { }
		public virtual void AddBlendModePlus() { }
		public virtual void AddBlendModeModulate() { }
		public virtual void AddBlendModeScreen() { }
		public virtual void AddBlendModeOverlay() { }
		public virtual void AddBlendModeDarken() { }
		public virtual void AddBlendModeLighten() { }
		public virtual void AddBlendModeColorDodge() { }
		public virtual void AddBlendModeColorBurn() { }
		public virtual void AddBlendModeHardLight() { }
		public virtual void AddBlendModeSoftLight() { }
		public virtual void AddBlendModeDifference() { }
		public virtual void AddBlendModeExclusion() { }
		public virtual void AddBlendModeMultiply() { }
		public virtual void AddBlendModeHue() { }
		public virtual void AddBlendModeSaturation() { }
		public virtual void AddBlendModeColor() { }
		public virtual void AddBlendModeLuminosity() { }
		public virtual void AddHighlightColor() { }

		/// <summary>
		/// Overlay, background overlay and highlight modes have separate start and stop calls; all
		/// of them are empty here.
		/// </summary>
		public virtual void StartOverlayMode() {}
		public virtual void StartBackgroundOverlayMode() { }
		public virtual void StopOverlayMode() { }
		public virtual void StopBackgroundOverlayMode() { }
		public virtual void StartHighlightMode(bool standardMode = false) { }
		public virtual void StartHighlightModeWithBlur(bool standardMode = false) { }
		public virtual void StartSecondaryHighlightModeWithBlur() { }
		public virtual void AddHighlightBlurOn() { }
		public virtual void AddHighlightBlurOff() { }
		/// <summary>
		/// This overload selects a highlight by index, while the bool overloads above choose
		/// standard or non-standard mode; PerformingHighlightIndex still reports 0 here.
		/// </summary>
		public virtual void StartHighlightMode(int index) { }
		/// <summary>
		/// This allows continuing directly in the last "highlight mode".
		/// </summary>
		/// <returns></returns>
		public virtual bool ContinueLastHighlightMode() { return false; }
		public virtual void StopHighlightMode() { }
		public virtual void AddTransparencyActiveOn() { }
		public virtual void AddTransparencyActiveOff() { }
		/// <summary>
		/// Returns null here, so the height-colouring object a caller might keep for later use is
		/// absent.
		/// </summary>
		public virtual displayListTriangleModeHeight StartTriangleModeHeight(double minz, double maxz, Color col, displayListTriangleModeHeight.DisplayModeHeightType mode)	{return null;}
		public virtual void StopTriangleModeHeight() { }
		/// <summary>
		/// Takes a transparency value for the objects that follow; the base neither checks its
		/// range nor stores it.
		/// </summary>
		public virtual void StartTransparencyPercent(double value) {	}
		public virtual void StopTransparencyPercent() {	}
		public virtual void AddAdaptiveModesOff() { }
		public virtual void AddAdaptiveModesOn() { }
		/// <summary>
		/// when using this, make sure to reset this operation. On the latest,this will automatically be reset as soon as all objects are being drawn.
		/// </summary>
		/// <param name="sizemode"></param>
		/// <param name="textmode"></param>
		public virtual void AddAdaptiveModes(bool sizemode, bool textmode) { }
		/// <summary>
		/// when using this, make sure to reset this operation. On the latest,this will automatically be reset as soon as all objects are being drawn.
		/// </summary>
		/// <param name="border"></param>
		/// <param name="fill"></param>
		public virtual void AddBorderFillModes(bool border, bool fill) { }
		/// <summary>
		/// The NotChangeable variant and the highlight-aware overload are no-ops as well; only an
		/// override can make either one differ from AddBorderFillModes.
		/// </summary>
		public virtual void AddBorderFillModesNotChangeable(bool border, bool fill) { }
		public virtual void AddBorderFillModes(bool border, bool fill, bool useInHighlightMode) { }

        /// <summary>
        /// External images take a file path, while the internal ones below take an in-memory
        /// bitmap; the two corner pairs, alignment and flip flags are only used by an override.
        /// </summary>
        public virtual void AddImageExternal(double pax, double pay, double pex, double pey, int alignment, bool usealignment, bool flipaxisy, string filepath){}
		public virtual void AddImageExternalWithAngle(double pax, double pay, double pex, double pey, int alignment,double angle, double anglex, double angley, bool flipaxisy, string filepath){}

		public virtual void AddImageExternal(double pax, double pay, double pex, double pey, int alignment, bool usealignment, bool flipaxisy, string filepath, bool fixsize){}
		
		public virtual void AddImageInternal(double pax, double pay, double pex, double pey, int alignment, solsaBex.garvotor_interface_Bitmap bitmap, string displayName) { }

		public virtual void AddImageInternal(double pax, double pay, double pex, double pey, int alignment, bool usealignment, bool flipaxisy, solsaBex.garvotor_interface_Bitmap bitmap, bool fixsize, string displayName) { }

		public virtual void AddImageInternal(double pax, double pay, double pex, double pey, int alignment, double angle, double anglex, double angley, double opacity, solsaBex.garvotor_interface_Bitmap bitmap, string displayName) { }
		public virtual void AddImageInternalWithoutMode(double pax, double pay, double pex, double pey, int alignment, bool usealignment, bool flipaxisy, solsaBex.garvotor_interface_Bitmap bitmap, bool fixsize, double angle, string filePath, string displayName) { }

		/// <summary>
		/// Returns an empty SizeF, so text layout built on this measurement gets zero width and
		/// height from the base.
		/// </summary>
		public virtual SizeF MeasureText(double size,string text) {return new SizeF();}
		public virtual SizeF MeasureTextWithOffset(double size, string text) { return new SizeF(); }
		/// <summary>
		/// The out offset must be assigned before returning, so the base sets it to zero alongside
		/// the empty size.
		/// </summary>
		public virtual SizeF MeasureTextWithOffset(double size, string text, out SizeF textOffset) {
			textOffset = new SizeF(0, 0);
			return new SizeF();
		}

		/// <summary>
		/// Plain, fixed and styled text overloads differ in their parameters only; none of them
		/// draws anything here.
		/// </summary>
		public virtual void AddText2D(string text, double xc, double yc, double size) { }
		public virtual void AddText2D(string text, double xc, double yc, double size, double rotation) { }
		public virtual void AddText2D(string text, double xc, double yc, double size, double rotation, bool highlightRectangle) { }
		public virtual void AddFixedText2D(string text, double xc, double yc, double size, double rotation) { }
		public virtual void AddFixedText2D(string text, double xc, double yc, double size, double rotation, bool highlightRectangle) { }
		public virtual void AddTextWithStyle2D(string text, double xc, double yc, ObreDex.GARVOTORStyleText style, double rotation) { }
		public virtual void AddTextWithStyle2D(string text, double xc, double yc, ObreDex.GARVOTORStyleText style, double rotation, bool highlightRectangle) { }
		public virtual void AddTextWithStyleOrSize2D(string text, double xc, double yc, ObreDex.GARVOTORStyleText style, double size, double rotation) { }

		/// <summary>
		/// matrixpoint is an int; the textPositionOnLine values can be cast to it for the anchors
		/// they name.
		/// </summary>
		public virtual void AddTextOnLine2D(string text, double xa, double ya, double xe, double ye, double size, int matrixpoint, bool checkdirection) { }
		public virtual void AddTextOnLine2D(string text, double xa, double ya, double xe, double ye, double size, int matrixpoint, bool checkdirection, bool keepLineSide) { }

		public virtual void AddTextOnLine2D(string text, double xa, double ya, double xe, double ye, double size, double angle, int matrixpoint, bool checkdirection) { }
		public virtual void AddTextOnLine2D(string text, double xa, double ya, double xe, double ye, double size, double angle, int matrixpoint, bool checkdirection, bool highlightRectangle, bool keepLineSide) { }
		public virtual void AddTextOnLine2D(string text, double xa, double ya, double xe, double ye, ObreDex.GARVOTORStyleText style, int matrixpoint, bool checkdirection) { }

		public virtual void AddTextOnLine2D(string text, double xa, double ya, double xe, double ye, ObreDex.GARVOTORStyleText style, double angle, int matrixpoint, bool checkdirection) { }
		public virtual void AddTextOnLine2D(string text, double xa, double ya, double xe, double ye, ObreDex.GARVOTORStyleText style, double angle, int matrixpoint, bool checkdirection, bool highlightRectangle) { }

		/// <summary>
		/// The optional flags (keeplineside, highlightRectangle, isTextOnTop) only take effect in
		/// an override.
		/// </summary>
		public virtual void AddTextOnLine2D(string text, solsaBex.InterfacePointBase linepa, solsaBex.InterfacePointBase linepe, double size, int matrixpoint, bool checkdirection, bool keeplineside = false, bool highlightRectangle = true, bool isTextOnTop = true) { }		
		public virtual void AddTextOnLineWithStyleOrSize2D(string text, solsaBex.InterfacePointBase linepa, solsaBex.InterfacePointBase linepe, ObreDex.GARVOTORStyleText style, double size, int matrixpoint, bool checkdirection, bool keeplineside = false, bool highlightRectangle = true, bool isTextOnTop = true) { }
		public virtual void AddTextWithOffset2D(string text, double px, double py, double textangle, double offsetstart, double textsize) { }
		public virtual void AddTextWithOffset2D(string text, double px, double py, double textangle, double offsetstart, double textsize,bool highlightRectangle) { }
		/// <summary>
		/// The ref insert point is left as the caller passed it, because the base body never
		/// assigns it.
		/// </summary>
		public virtual void AddTextWithOffset2D(string text, double px, double py, double textangle, double offsetstart, double textsize, ref GeometrieManager.GeoPoint textinsertpoint) { }
		public virtual void AddTextWithOffset2D(string text, double px, double py, double textangle, double offsetstart, double textsize, ref GeometrieManager.GeoPoint textinsertpoint, bool highlightRectangle) { }

        /// <summary>
        /// Point-group points, plain 2D and 3D points and the geometric primitives that follow are
        /// all no-ops in this class.
        /// </summary>
        public virtual void AddPointGroupPoint(solsaBex.isl_interface_commonDataNamedPoint oiginal, double dm, string text, double textsize, double textx, double texty, double textrotation, double linewidth) { }
		public virtual void AddPoint2D(double px, double py, double diameter) { }
		public virtual void AddPoint2D(double px, double py, double diameter, double width) { }
		public virtual void AddPoint2D(solsaBex.InterfacePointBase vertex, double diameter, double width) { }
		public virtual void AddPoint3D(solsaBex.InterfacePointBase vertex, double diameter, double width) { }


		public virtual void AddPoint3D(double px, double py, double pz, double diameter) { }
		public virtual void AddPoint3D(double px, double py, double pz, double diameter, double width) { }
		public virtual void AddPoint3D(solsaBex.InterfacePointBase vertex, double diameter) { }

		public virtual void AddLine2D(double pax, double pay, double pex, double pey, double width) { }
		/// <summary>
		/// This is the only AddLine2D overload that returns the created object, and it returns null
		/// here, so callers must check before using it.
		/// </summary>
		public virtual displayObjectLine3D AddLine2D(double pax, double pay, double pex, double pey) {return null;}
		public virtual void AddLine2D(GeometrieManager.GeoLine line) {}
		public virtual void AddLine2D(GeometrieManager.GeoLine line, double width) {}
		public virtual void AddLine2D(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, double width) { }
		public virtual void AddArrow2D(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, double lineWidth, double capLength) { }
		public virtual void AddLine2D(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe){}
		public virtual void AddLine3D(double pax, double pay, double paz, double pex, double pey, double pez) { }
		public virtual void AddLine3D(double pax, double pay, double paz, double pex, double pey, double pez, double width) { }
		public virtual void AddLine3D(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe) { }
		public virtual void AddLine3D(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, bool display3D) { }
		public virtual void AddLine3D(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, double width, bool display3D) { }

		/// <summary>
		/// Triangles can be given as three interface points, three vector points or one triangle;
		/// the 2DONLY variants are meant for one view only and are no-ops here too.
		/// </summary>
		public virtual void AddTriangle3D(solsaBex.InterfacePointBase v1, solsaBex.InterfacePointBase v2, solsaBex.InterfacePointBase v3) { }
		public virtual void AddTriangle3D(valtenia.VectorGeometry.Point v1, valtenia.VectorGeometry.Point v2, valtenia.VectorGeometry.Point v3) { }
		public virtual void AddTriangle3D(valtenia.VectorGeometry.Triangle addtri) { }
		public virtual void AddTriangle2DONLY(valtenia.VectorGeometry.Triangle addtri) { }
		public virtual void AddTriangleWithColor2DONLY(valtenia.VectorGeometry.Triangle addtri, Color col) { }
		public virtual void AddShadedTriangle2DONLY(valtenia.VectorGeometry.Triangle addtri, Color coltri) { }
		/// <summary>
		/// The second overload adds a name flag and a text size defaulting to 1.0; neither overload
		/// is implemented in the base.
		/// </summary>
		public virtual void AddTriangulationContainer3D(zalroRia.TriangulationContainer container) { }
		public virtual void AddTriangulationContainer3D(zalroRia.TriangulationContainer container, bool drawName,double triangleNameTextSize = 1.0) { }
		/// <summary>
		/// The image is drawn as a textured rectangle in 3D rather than as a 2D image, and no group
		/// space is passed, so the default one is used.
		/// </summary>
		public void AddImage(string path, Transform3DGroup transform, float width, float height, object connectedObject)
		{
			// TextureModel.Create loads the file given by path; any failure is not caught here and
			// propagates to the caller.
			var textureModel = TextureModel.Create(path);

			// Halving the size centres the quad on the origin. Example: width 4 and height 2 give
			// hw 2 and hh 1, so the corners run from (-2,-1) to (2,1) in the z=0 plane.
			var hw = width / 2;
			var hh = height / 2;

			var mb = new MeshBuilder();
			// The corners run bottom-left, top-left, top-right, bottom-right, one fixed winding
			// order; the quad lies flat at z=0, and transform alone places, rotates and scales it
			// in the scene.
			mb.AddQuad(new SharpDX.Vector3(-hw, -hh, 0f), new SharpDX.Vector3(-hw, hh, 0f), new SharpDX.Vector3(hw, hh, 0f), new SharpDX.Vector3(hw, -hh, 0f));
			MeshGeometry3D mesh = mb.ToMesh();
				
			// The texture goes into the diffuse map, so the image colours the quad instead of a
			// plain diffuse colour.
			var mat = new DiffuseMaterial() { DiffuseMap = textureModel };

			// Passes the finished mesh and material to the abstract AddModelPrefab, so the
			// subclass decides how it is stored and drawn; the remaining options keep their
			// defaults.
			AddModelPrefab(transform, mesh, mat, connectedObject);
		}
		/// <summary>
		/// Same quad and material as the path overload, but the texture comes from an in-memory
		/// image, and a group space can be passed on.
		/// </summary>
		public void AddImage(Image image, Transform3DGroup transform, float width, float height,
			object connectedObject, alveRo.IGroupSpace groupSpace = null)
		{
			var stream = new MemoryStream();
			// The image is encoded as PNG into memory so that TextureModel can read it from a
			// stream without a temporary file.
			image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
			var textureModel = new TextureModel(stream,false);


			var hw = width / 2;
			var hh = height / 2;

			var mb = new MeshBuilder();
			mb.AddQuad(new SharpDX.Vector3(-hw, -hh, 0f), new SharpDX.Vector3(-hw, hh, 0f), new SharpDX.Vector3(hw, hh, 0f), new SharpDX.Vector3(hw, -hh, 0f));
			MeshGeometry3D mesh = mb.ToMesh();

			var mat = new DiffuseMaterial() { DiffuseMap = textureModel };

			// Unlike the path overload, this one forwards groupSpace.
			AddModelPrefab(transform, mesh, mat, connectedObject, groupSpace);
		}
        /// <summary>
        /// Converts the interface point with ToMediaPoint and wraps it into a one-element sequence,
        /// so single points reuse the batch path of the abstract AddPoints3D.
        /// </summary>
        public void AddPoint3D(solsaBex.InterfacePointBase point, float radius, System.Drawing.Color color, object connectedObject, alveRo.IGroupSpace groupSpace = null, bool basePlateRelevant = true)
		{
            this.AddPoints3D(point.ToMediaPoint().Yield(), radius, color, connectedObject, groupSpace, basePlateRelevant);
		}
		public void AddPoint3D(Point3D point, float radius, System.Drawing.Color color, object connectedObject, alveRo.IGroupSpace groupSpace = null, bool basePlateRelevant=true)
		{
		    // Named arguments keep groupSpace and basePlateRelevant in their correct places when
		    // calling the batch method.
		    this.AddPoints3D(point.Yield(), radius, color, connectedObject, groupSpace: groupSpace, basePlateRelevant: basePlateRelevant);
		}

	    /// <summary>
	    /// Each tuple pairs a label with its position; all labels share one scale, alignment and
	    /// group space, and they are sent to AddBillboard3D as texts only.
	    /// </summary>
	    public void AddTexts3D(IEnumerable<(string, Point3D)> texts, 
            object connectedObject, 
            float scale = 0.7f,
            HelixToolkit.Wpf.SharpDX.BillboardVerticalAlignment verticalAlignment = HelixToolkit.Wpf.SharpDX.BillboardVerticalAlignment.Bottom,
            HelixToolkit.Wpf.SharpDX.BillboardHorizontalAlignment horizontalAlignment = HelixToolkit.Wpf.SharpDX.BillboardHorizontalAlignment.Right,
            alveRo.IGroupSpace groupSpace = null)
	    {
            // Each label keeps both a single-precision Origin for rendering and the original
            // double-precision point, so large coordinates are not reduced to float precision. The
            // background is transparent. ToList runs the projection once and AsReadOnly hands out
            // a list the receiver cannot modify; an empty input yields an empty list that is still
            // passed on.
            var billboardTexts = texts.Select(t => new alveRo.ViewerTextInfo()
            {
                Text = t.Item1,
                VerticalAlignment = verticalAlignment,
                HorizontalAlignment = horizontalAlignment,
                Origin = t.Item2.ToVector3(),
                Scale = scale,
                Background = System.Windows.Media.Colors.Transparent.ToColor4(),
                OriginDoublePrecision = t.Item2,
            }).ToList().AsReadOnly();

	        // Texture and images are null because this call carries only text.
	        this.AddBillboard3D(billboardTexts, null, null, connectedObject, groupSpace);
	    }

	    public void AddText3D(string text, Point3D position, object connectedObject, float scale = 0.7f,
            HelixToolkit.Wpf.SharpDX.BillboardVerticalAlignment verticalAlignment = HelixToolkit.Wpf.SharpDX.BillboardVerticalAlignment.Bottom,
            HelixToolkit.Wpf.SharpDX.BillboardHorizontalAlignment horizontalAlignment = HelixToolkit.Wpf.SharpDX.BillboardHorizontalAlignment.Right,
            alveRo.IGroupSpace groupSpace = null)
	    {
	        // Wraps the single label in a one-element array so it follows the same path as
	        // batches.
	        this.AddTexts3D(new[] { (text, position) }, connectedObject, scale, verticalAlignment, horizontalAlignment, groupSpace);
	    }

	    public void AddBillboardImages3D(TextureModel texture, IReadOnlyList<alveRo.ViewerImageInfo> images, 
            object connectedTobject, alveRo.IGroupSpace groupSpace = null)
	    {
            // The counterpart of AddTexts3D: texts are null and all images share the one texture.
            this.AddBillboard3D(null, texture, images, connectedTobject, groupSpace);
	    }

	    /// <summary>
	    /// Defaults to Top vertical alignment, while the text helpers default to Bottom, so an
	    /// image placed at the same point as a label sits on the other side of it.
	    /// </summary>
	    public void AddBillboardImage3D(string path, Point3D position, object connectedObject, float scale = 0.7f, float width = 1f, float height = 1f,
            HelixToolkit.Wpf.SharpDX.BillboardVerticalAlignment verticalAlignment = HelixToolkit.Wpf.SharpDX.BillboardVerticalAlignment.Top,
            HelixToolkit.Wpf.SharpDX.BillboardHorizontalAlignment horizontalAlignment = HelixToolkit.Wpf.SharpDX.BillboardHorizontalAlignment.Right,
            alveRo.IGroupSpace groupSpace = null)
	    {
	        TextureModel texture;
	        // Unlike AddImage with a path, a load failure here is swallowed.
	        try
	        {
	            texture = TextureModel.Create(path);
	        }
	        catch
	        {
	            // On any load error nothing is added and the caller is not told.
	            return;
            }

	         // UV from (0,0) to (1,1) maps the whole texture onto the billboard; as with text, a
	         // float Position and a double-precision copy of the point are both kept.
	         var image = new alveRo.ViewerImageInfo()
            {
                Position = position.ToVector3(),
                VerticalAlignment = verticalAlignment,
                HorizontalAlignment = horizontalAlignment,
                UV_TopLeft = new SharpDX.Vector2(0, 0),
                UV_BottomRight = new SharpDX.Vector2(1, 1),
                Scale = scale,
                Width = width,
                Height = height,
                OriginDoublePrecision = position,
            };

	        // A read-only list of one entry, because the batch method expects a list.
	        var images = new List<alveRo.ViewerImageInfo> { image }.AsReadOnly();
	        // Goes through AddBillboardImages3D, so texts arrive at AddBillboard3D as null.
	        this.AddBillboardImages3D(texture, images, connectedObject, groupSpace);
	    }

	    /// <summary>
	    /// Same as the path overload, but there is no try/catch: the texture comes from the image
	    /// encoded as PNG in memory.
	    /// </summary>
	    public void AddBillboardImage3D(System.Drawing.Image image, Point3D position, object connectedObject, float scale = 0.7f, float width = 1f, float height = 1f,
            HelixToolkit.Wpf.SharpDX.BillboardVerticalAlignment verticalAlignment = HelixToolkit.Wpf.SharpDX.BillboardVerticalAlignment.Top,
            HelixToolkit.Wpf.SharpDX.BillboardHorizontalAlignment horizontalAlignment = HelixToolkit.Wpf.SharpDX.BillboardHorizontalAlignment.Right,
            alveRo.IGroupSpace groupSpace = null)
	    {
	        var stream = new MemoryStream();
	        image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
	        var textureModel = new TextureModel(stream, false);

	        // Same field values as the path overload, so both produce identical billboard
	        // placement for the same arguments.
	        var imageInfo = new alveRo.ViewerImageInfo()
	        {
	            Position = position.ToVector3(),
	            VerticalAlignment = verticalAlignment,
	            HorizontalAlignment = horizontalAlignment,
	            UV_TopLeft = new SharpDX.Vector2(0, 0),
	            UV_BottomRight = new SharpDX.Vector2(1, 1),
	            Scale = scale,
	            Width = width,
	            Height = height,
	            OriginDoublePrecision = position,
	        };

	        // A single-entry read-only list, passed on with the texture built above.
	        var images = new List<alveRo.ViewerImageInfo> { imageInfo }.AsReadOnly();
	        this.AddBillboardImages3D(textureModel, images, connectedObject, groupSpace);
	    }

        /// <summary>
        /// Loads an object file through PreFabCache, which yields its meshes and its own transform
        /// bundle, and adds every non-empty mesh through the material overload of AddModelPrefab.
        /// </summary>
        public void AddModelPrefab(Transform3DGroup transform, string objPath, object connectedObject, alveRo.IGroupSpace groupSpace = null, string postEffects = null, CullMode cullMode = CullMode.Back, bool flipNormals = false, int depthBias = -100)
        {
            List<MeshGeometryModel3D> meshes;
            solvino.lorlaZa.Transform3DBundle customCommands;
            // If the cache cannot provide the model, the method returns and adds nothing, with no
            // error raised.
            if (!solvino.lorlaZa.PreFabCache.TryGetOrLoadModel(objPath, out meshes, out customCommands))
            {
                return;
            }

            // The caller's group is cloned once, so the children added to each mesh's group below
            // come from the copy rather than from the object the caller holds.
            transform = transform.Clone();
            foreach (var m in meshes)
            {
                // Only MeshGeometry3D meshes without positions are skipped; geometry of any other
                // type is passed on whatever its size.
                if (m.Geometry is MeshGeometry3D mesh && mesh.Positions.Count == 0)
                    continue;

                // A fresh clone of the prefab's own transforms is made for every mesh, so the
                // meshes never share one group object.
                var collection = customCommands.ToGroup().Clone();
                // The caller's transforms are appended after the prefab's own, so in the combined
                // group the prefab's adjustments apply first and the caller's placement is applied
                // on top.
                foreach (var c in transform.Children)
                {
                    collection.Children.Add(c);
                }

                // Each mesh keeps the material it was loaded with.
                var mat = m?.Material;
                // Forwards every option unchanged, so cull mode, normal flipping and depth bias
                // are the same for all meshes of one prefab.
                AddModelPrefab(collection, m.Geometry, mat, connectedObject, groupSpace, postEffects, cullMode, flipNormals, depthBias);
            }
        }

        /// <summary>
        /// Convenience overload that turns a plain colour into a diffuse material and forwards all
        /// other arguments unchanged.
        /// </summary>
        public void AddModelPrefab(Transform3DGroup transform, Geometry3D model, System.Drawing.Color materialColor, object connectedObject, alveRo.IGroupSpace groupSpace = null, string postEffects = null, CullMode cullMode = CullMode.Back, bool flipNormals = false, int depthBias = -100)
        {
            // The alpha, red, green and blue bytes are copied one-to-one into a WPF colour and
            // then converted to the Color4 form the material uses, so transparency in
            // materialColor is kept.
            var diffuseMaterial = new DiffuseMaterial { DiffuseColor = System.Windows.Media.Color.FromArgb(materialColor.A, materialColor.R, materialColor.G, materialColor.B).ToColor4() };
            this.AddModelPrefab(transform, model, diffuseMaterial, connectedObject, groupSpace, postEffects, cullMode, flipNormals, depthBias);
        }

        /// <summary>
        /// The main 3D entry point that the image and prefab helpers above all end in; a subclass
        /// must implement it. The defaults are back-face culling, no flipped normals and a depth
        /// bias of -100.
        /// </summary>
        public abstract void AddModelPrefab(Transform3DGroup transform, Geometry3D model, HelixToolkit.Wpf.SharpDX.Material material, object connectedObject, alveRo.IGroupSpace groupSpace = null, string postEffects = null, CullMode cullMode = CullMode.Back, bool flipNormals = false, int depthBias = -100);
        /// <summary>
        /// Batch point entry used by both AddPoint3D helpers; basePlateRelevant defaults to true.
        /// </summary>
        public abstract void AddPoints3D(IEnumerable<Point3D> points, float radius, System.Drawing.Color color, object connectedObject, alveRo.IGroupSpace groupSpace = null, bool basePlateRelevant = true);
        /// <summary>
        /// Edge pairs are drawn as 3D segments; defaults are thickness 1, solid dash style, no
        /// arrow tips with tip size 0.04, fixed size, no x-ray and base-plate relevant. No helper
        /// in this class calls it.
        /// </summary>
        public abstract void AddEdgeCollection3D(IEnumerable<(Point3D, Point3D)> edges, System.Drawing.Color color, double thickness = 1.0, object connectedObject = null, alveRo.IGroupSpace groupSpace = null, DashStyle dashStyle = DashStyle.Solid, alveRo.ArrowTips arrowTip = alveRo.ArrowTips.None, double arrowTipSize = 0.04, bool fixedSize = true, bool xRay = false, bool basePlateRelevant = true);
        /// <summary>
        /// Shared entry for billboard texts and images; the helpers pass null for whichever of
        /// texts or images they do not use.
        /// </summary>
        public abstract void AddBillboard3D(IReadOnlyList<alveRo.ViewerTextInfo> texts, TextureModel texture, IReadOnlyList<alveRo.ViewerImageInfo> images, object connectedObject, alveRo.IGroupSpace groupSpace = null);

        /// <summary>
        /// The 3D-only triangulation variant takes opacity, a grouping type defaulting to Undefined
        /// and an extra z offset defaulting to 0; all are ignored by this empty body.
        /// </summary>
        public virtual void AddTriangulationContainer3DOnly3D(zalroRia.TriangulationContainer container, bool drawName, double opacity, object connectedObject, solvino.QuantityTypes drawGroupByType = solvino.QuantityTypes.Undefined, double additionalOffsetZ = 0 ) {}
		/// <summary>
		/// Returns null here, so callers must check the result before using the calculation object.
		/// </summary>
		public virtual displayObjectTriangleCalculation3D AddTriangulationCalculation3D(zalroRia.TriangulationNeighbourTool calculation,bool drawName=false, double triangleNameTextSize = 1.0){return null;}
		/// <summary>
		/// Rectangle, curve and polyline overloads differ only by width, fix and transparency
		/// parameters; none draws anything here.
		/// </summary>
		public virtual void AddRectangle(double xa, double ya, double xe, double ye){}
		public virtual void AddRectangle(double xa, double ya, double xe, double ye, double linewith){}
		public virtual void AddRectangleWithTransparency(double xa, double ya, double xe, double ye, double linewith, double transparency){}
		public virtual void AddCurve(galvoTo.IFToolClassComplexCurve curve){}
		public virtual void AddPolyline2D(GeometrieManager.GeoObjectPolyline pline,double width){}
		public virtual void AddPolyline2D(GeometrieManager.GeoObjectPolyline pline, double width, bool fix) {}
   	public virtual void AddPolyline2D(GeometrieManager.GeoObjectPolyline pline, double width, double transparency) { }
      public virtual void AddPolyline2DWithStandardHatch(GeometrieManager.GeoObjectPolyline pline, double width, double transparency) { }
		public virtual void AddPolyline2DWithTransparency(GeometrieManager.GeoObjectPolyline pline, double transparency) { }
		public virtual void AddPolyline2D(GeometrieManager.GeoObjectPolyline pline){}
		/// <summary>
		/// Takes an outline with holes, a width, a count, a colour and a transparency; the base
		/// uses none of them.
		/// </summary>
		public virtual void AddShadowPolyline2D(GeometrieManager.GeoObjectPolyline outline, List<GeometrieManager.GeoObjectPolyline> holes, double width, int count, Color col, double transparency) { }
		/// <summary>
		/// Returns null here; whether the call adds a new clipping polyline or removes toRemove is
		/// only decided by an override.
		/// </summary>
		public virtual displayObjectClippingPolyline2D AddOrRemoveClippingPolyline2D(GeometrieManager.GeoObjectPolyline pline, displayObjectClippingPolyline2D toRemove){return null;}
		public virtual void AddConnectedCurve2D(GeometrieManager.GeoConnectedCurve curve,double width,bool close) { }
		public virtual void AddConnectedCurve2D(GeometrieManager.GeoConnectedCurve curve, double width) { }
		public virtual void AddConnectedCurve2D(GeometrieManager.GeoConnectedCurve curve) { }
		/// <summary>
		/// The force flag concerns the colour definition in fill mode; with the base body it has no
		/// effect.
		/// </summary>
		public virtual void AddConnectedCurve2D(GeometrieManager.GeoConnectedCurve curve, bool forceCheckColorDefinitionAtFillMode) {}
		/// <summary>
		/// Area overloads take either polylines or connected curves, with holes as a list; the
		/// force flag defaults to false.
		/// </summary>
		public virtual void AddAreaWithHoles2D(GeometrieManager.GeoObjectPolyline outline, List<GeometrieManager.GeoObjectPolyline> holes, bool forceCheckColorDefinitionAtFillMode = false) { }
		public virtual void AddAreaWithHoles2D(GeometrieManager.GeoConnectedCurve outline, List<GeometrieManager.GeoConnectedCurve> holes, bool forceCheckColorDefinitionAtFillMode = false) {}

		/// <summary>
		/// Circle and arc overloads are empty here; every arc variant returns null instead of an
		/// arc object.
		/// </summary>
		public virtual void AddCircle2D(double xc, double yc, double radius, double width) {}
		public virtual void AddCircle2D(double xc, double yc, double radius) { }
		public virtual displayObjectArc2D AddArc2D(GeometrieManager.GeoArc arc) {return null;}
		public virtual displayObjectArc2D AddArc2D(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, double radius) { return null; }
		public virtual displayObjectArc2D AddArc2D(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, double radius, double width) {return null;}
		public virtual displayObjectArc2D AddArc2D(double xa, double ya, double xe, double ye, double radius) { return null; }
		public virtual displayObjectArc2D AddArc2D(double xa, double ya, double xe, double ye, double radius, double width) {return null;}
		public virtual void AddDirectDraw2D(garvotor_interface_drawable_directmode obj) { }
		/// <summary>
		/// The info-frame overloads add an anchor and a pixel offset step by step; the colour
		/// scheme is required in all three.
		/// </summary>
		public virtual void AddInfoTextFrame(string textstring, double textsize, double xpos, double ypos, drawDirectToCanvasTextFrame.ColorSchemeDefinition color) { }
		public virtual void AddInfoTextFrame(string textstring, double textsize, double xpos, double ypos, int matrixpoint, drawDirectToCanvasTextFrame.ColorSchemeDefinition color){}
		public virtual void AddInfoTextFrame(string textstring, double textsize, double xpos, double ypos, int offsetx, int offsety, int matrixpoint, drawDirectToCanvasTextFrame.ColorSchemeDefinition color) { }
		public virtual void AddDrawDirectToCanvas(solvino.lorlaZa.Interfaces.GraphicCanvasDrawingObjectInterface obj){}
		/// <summary>
		/// Returns null here, so the wrapper object for the nested list is absent unless a subclass
		/// creates one.
		/// </summary>
		public virtual displayObjectList AddDisplayList(localDisplayList displaylist){return null;}
		public virtual void AddDisplayList(localDisplayList displaylist, object connectedobj){}
		/// <summary>
		/// Buffered objects can be added with or without an immediate draw and removed again; all
		/// three calls do nothing in this class.
		/// </summary>
		public virtual void AddAndDrawBufferedObject(garvotor_interface_bufferedDrawable connectedobj) { }
		public virtual void AddBufferedObject(garvotor_interface_bufferedDrawable connectedobj){}
		public virtual void RemoveBufferedObject(garvotor_interface_bufferedDrawable connectedobj){}
		/// <summary>
		/// Every selection-layer overload returns null here, so callers must not assume a layer was
		/// created; the dwglayername defaults to an empty string.
		/// </summary>
		public virtual DrawingLayer AddSelectionLayerByObject(Object keyobject){return null;}
		public virtual DrawingLayer AddSelectionLayerByObject(Object keyobject, bool clearObjects) { return null; }
        public virtual DrawingLayer AddSelectionLayerByObject(Object keyobject, string name, string category, string module)
		{
			return null;
		}
		public virtual DrawingLayer AddSelectionAndDWGLayerByObject(Object keyobject, string name, string category, string module, string dwglayername = "")
		{
            return null;
		}
		/// <summary>
		/// Following objects are meant to go to the layers of the given keys, or to none with
		/// SetNoObjectsToSelectionLayer; the base records none of this.
		/// </summary>
		public virtual void SetFollowingObjectsToSelectionLayers(List<Object> keyobjectlist)
		{
		}
		public virtual void SetFollowingObjectsToSelectionLayer(Object keyobject){}
		public virtual void SetNoObjectsToSelectionLayer(){}
		/// <summary>
		/// Layer removal and visibility updates take effect only in an override.
		/// </summary>
		public virtual void RemoveLayerFromDisplayObjects(DrawingLayer delLayer) { }
		public virtual void RemoveLayerFromDisplayObjects(List<DrawingLayer> delLayers) { }
		public virtual void SetLayerVisibilityOnDisplayObject() { }
		/// <summary>
		/// Returns false and leaves minmax untouched here; an override is expected to fill the
		/// extents and report success.
		/// </summary>
		public virtual bool CallSetMinMax(graphicDataSourceModule.Extents2D minmax) {return false;}
		public virtual bool CalculateExtents(GeometrieManager.GeoExtents ext){
			// A fresh extents object is created on every call, so no bounds carry over from an
			// earlier calculation.
			var minmax=new graphicDataSourceModule.Extents2D();
			var getminmax=CallSetMinMax(minmax);
			// Both the minimum and the maximum corner are fed into ext, which may already hold
			// bounds from other sources; the result of CallSetMinMax does not change whether these
			// calls happen.
			var ok1=ext.ExtendByCoord(minmax.ExtentsMinX,minmax.ExtentsMinY);
			var ok2=ext.ExtendByCoord(minmax.ExtentsMaxX,minmax.ExtentsMaxY);
			// The answer comes from ext.IsValid() alone, checked after both corners have been
			// added.
			return ext.IsValid();
		}
		/// <summary>
		/// Both export-layer calls return null here, so callers get no layer info object unless a
		/// subclass supplies one.
		/// </summary>
		public virtual displayListExportLayerInfo AddExportLayerInfo(string objecttype, string layername,Color col) { return null; }
		public virtual displayListExportLayerInfo DisableExportLayerInfo(string objecttype) { return null; }
		#endregion
	}
}
