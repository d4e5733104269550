/*
 * Holds one drawing surface's geometry lists, its view state (base point, zoom, pan, clip bounds,
 * line widths) and a layer and type filter system that decides which objects count for selection.
 * The virtual drawing, measuring and transform methods do nothing here, return false or zero, or
 * pass coordinates through unchanged; a subclass supplies the real rendering. StartDrawing clears
 * the main, temporary and dragging lists and empties every layer's object list. Objects are then
 * added through the GLAdd methods, which forward to the current main list, and StopDrawing drops
 * layers that received nothing. DrawAllElements renders either just the overlay lists or the full
 * main list. The zoom methods put a window rectangle into the TempWindow fields, and
 * StopWindowMode or StopZoomAllMode turn it into new pan and zoom values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GeometrieManager;

namespace GraphicManager_EQPPLT
{
    public class GraphicCanvas
    {
        /// <summary>
        /// Must be set before DrawAllElements takes its full-redraw path, which reads its graphic
        /// mode to decide whether the module list is drawn after the main list.
        /// </summary>
        public GraphicManagerClass OwnGM = null;

        public static GraphicCanvas TESTGC = null;

        /// <summary>
        /// Set through the DC property; GC() uses it to create a Graphics on first use.
        /// </summary>
        private System.Windows.Forms.Control DrawControl = null;
		/// <summary>
		/// Cached by GC(), replaced by the Graphics passed to DrawAllElements in its overlay-only
		/// path, and read by LoadClipRegion and the parameterless CalculateOnePixelWidth.
		/// </summary>
		public System.Drawing.Graphics GraphicsControl = null;

		/// <summary>
		/// The main geometry list; it can be swapped through the GL setter or CreateNewMainGroup.
		/// </summary>
		private GMGeomList GeomList = null;

		/// <summary>
		/// The temporary and dragging lists are drawn only in the overlay-only path of
		/// DrawAllElements, each with the main list passed in.
		/// </summary>
		private GMGeomList TempGeomList = null;
		private GMGeomList DraggingGeomList = null;

        /// <summary>
        /// Drawn in the overlay-only path and also after the main list when the owner is in display
        /// mode.
        /// </summary>
        private GMGeomList ModuleGeomList = null;

		/// <summary>
		/// Target window size in pixels; the zoom-fit methods divide these by the selected extent,
		/// so they must hold the current window size before any zoom.
		/// </summary>
		public int DrawWindowWidth = 0;
		public int DrawWindowHeight = 0;

        /// <summary>
        /// Written by CalculateAndSetHighestBasePoint; unlike CalculateAndSetBasePoint, that method
        /// leaves GL's own coordinate system unchanged.
        /// </summary>
        public double HighestMainOffsetX = 0.0;
        public double HighestMainOffsetY = 0.0;
        public double HighestMainRotation = 0.0;

        /// <summary>
        /// View state, read and written through the properties below; the zoom methods update
        /// ZoomFactor and both pan values together.
        /// </summary>
        private double baseXCoord = 0; // Offset for Drawing
		private double baseYCoord = 0; // Offset for Drawing
		private double ZoomFactor = 1.0;
		private double PanFactorX = 0.0;
		private double PanFactorY = 0.0;

        public double HighlightPointX = 0.0;
        public double HighlightPointY = 0.0;
        public bool HighlightPointUse = false;

		/// <summary>
		/// Filled by LoadClipRegion and tested inclusively by IsInsideClip while clip control is
		/// on.
		/// </summary>
		public double ClipMinX = 0.0;
		public double ClipMinY = 0.0;
		public double ClipMaxX = 0.0;
		public double ClipMaxY = 0.0;
		private bool UseClipControl = true;

		private bool FillMode = true;
		private bool BorderlineMode = true;

		private bool CurrentDrawModeActive = true;
		private bool CurrentSelectionModeActive = true;

		/// <summary>
		/// The STANDARD copies keep the caller's chosen setting, while DrawAllElements temporarily
		/// forces UseAdaptiveSize and UseAdaptiveTextSize on for overlays and then restores them.
		/// </summary>
		public bool UseAdaptiveSize = true;
		public bool UseAdaptiveSizeSTANDARD = true;
		public bool UseAdaptiveTextSize = true;
		public bool UseAdaptiveTextSizeSTANDARD = true;

		public bool UseTextSizeControl = false;
		public bool UseTextDrawing = true;

		public bool IsUsed = true;
        public bool IsPrintable = true;

		/// <summary>
		/// Passed through GetPenWidthOrSize; with adaptive sizing the default 3 becomes three pixel
		/// widths in world units.
		/// </summary>
		public double SelectionWidth = 3;
		private bool SelectMode = false;

		private bool UseHighQuality = true;

		/// <summary>
		/// This flag, not UseHighQuality, decides whether DrawAllElements calls SetQualityHigh or
		/// SetQualityLow.
		/// </summary>
		public bool FlagUseHighQuality = false;

		public GraphicCanvas.DrawMode CurrentDrawMode = GraphicCanvas.DrawMode.Normal;

		/// <summary>
		/// When true, the overlay-only mode falls through to a full redraw.
		/// </summary>
		public bool OneRedrawCall = false;

		/// <summary>
		/// Window-space corners of the rectangle to fit; they may be given in any order because the
		/// Stop*Mode methods sort them with Min and Max.
		/// </summary>
		public float TempWindowMinX = 0;
		public float TempWindowMinY = 0;
		public float TempWindowMaxX = 0;
		public float TempWindowMaxY = 0;

		private GraphicCanvas.PenTypes CurrentPenType = GraphicCanvas.PenTypes.PenBlack;
		public System.Drawing.Pen UserPen = new System.Drawing.Pen(Color.Black,1);

		private GraphicCanvas.BrushTypes CurrentBrushTypeOne = GraphicCanvas.BrushTypes.BrushBlack;
		private GraphicCanvas.BrushTypes CurrentBrushTypeTwo = GraphicCanvas.BrushTypes.BrushBlack;
		public System.Drawing.Brush UserBrush = Brushes.Black;

		/// <summary>
		/// When on, DrawAllElements recomputes the geometry border before each full redraw.
		/// </summary>
		private bool isSizeCalculationOn = false;

		/// <summary>
		/// Stored already divided by the factor. Example: with factor 20, setting CurrentWidth to 2
		/// stores 0.1, and reading returns 0.1.
		/// </summary>
		private double lineCurrentWidth = (double)0.1;
		private double lineCurrentWidthFactor = (double)20;
		/// <summary>
		/// Chooses how the base point Y and the zoom-all pan Y are derived.
		/// </summary>
		public bool UseHeightNegation = true;

		public bool UseSelectionLayer = false;
		public bool UseAdditionLayer = false;

        /// <summary>
        /// OnOneLayer accepts an object found on any selection layer; OnAllLayers requires it on
        /// every one.
        /// </summary>
        public GraphicCanvas.SelectionLayerMode CurrentSelectionLayerMode = GraphicCanvas.SelectionLayerMode.OnOneLayer;

		/// <summary>
		/// Each layer is stored under the caller's key object, and that same object is kept in the
		/// layer's Key so RemoveUnusedLayers can find the entry again.
		/// </summary>
		public Dictionary<object,GraphicCanvas.DrawingLayer> GlobalLayerTable = new Dictionary<object,GraphicCanvas.DrawingLayer>();

		public string LastSelectionString = "";

		/// <summary>
		/// Selection layers limit which objects pass IsObjectInCurrentLayersAndTypes;
		/// AddObjectToLayers fills every addition layer; objects on display layers are excluded
		/// from selection.
		/// </summary>
		public List<GraphicCanvas.DrawingLayer> CurrentSelectionLayers = new List<GraphicCanvas.DrawingLayer>();
		public List<GraphicCanvas.DrawingLayer> CurrentAdditionLayers = new List<GraphicCanvas.DrawingLayer>();

		public List<GraphicCanvas.DrawingLayer> CurrentDisplayLayers = new List<GraphicCanvas.DrawingLayer>();

		private bool UseSelectionByType = false;
		/// <summary>
		/// Each type is stored as both key and value, so adding the same type twice throws.
		/// </summary>
		private Dictionary<System.Type,System.Type> SelectionByTypeTable = new Dictionary<System.Type,System.Type>();

		public List<CoordSystem> CoordSystemStack = new List<CoordSystem>();

		/// <summary>
		/// Each list gets a back-reference to this canvas through its GC field.
		/// </summary>
		public GraphicCanvas()
		{
			GeomList = new GMGeomList();
			GeomList.GC = this;
			TempGeomList = new GMGeomList();
			TempGeomList.GC = this;
			DraggingGeomList = new GMGeomList();
			DraggingGeomList.GC = this;
			ModuleGeomList = new GMGeomList();
			ModuleGeomList.GC = this;
		}

		public virtual void SetBackgroundColor(Color col)
		{
		}

		/// <summary>
		/// With clip control off, IsInsideClip accepts every point.
		/// </summary>
		public void SetClipControlOff()
		{
			UseClipControl = false;
		}
		public void SetClipControlOn()
		{
			UseClipControl = true;
		}

		public virtual System.Drawing.Graphics GetGraphics()
		{
			return null;
		}

		/// <summary>
		/// Setting a new control does not clear the cached Graphics, so GC() keeps returning the
		/// Graphics made for the earlier control once one exists.
		/// </summary>
		public System.Windows.Forms.Control DC
		{
			set
			{
				DrawControl = value;
			}
		}
		/// <summary>
		/// Creates the Graphics from the control only on the first call; DC must be set before that
		/// call.
		/// </summary>
		public System.Drawing.Graphics GC()
		{
			if(GraphicsControl == null)
			{
				GraphicsControl = DrawControl.CreateGraphics();
			}
			return GraphicsControl;
		}
		/// <summary>
		/// The setter stores the list as given and does not set its GC back-reference, unlike
		/// CreateNewMainGroup.
		/// </summary>
		public GMGeomList GL
		{
			get
			{
				return GeomList;
			}
			set
			{
				GeomList = value;
			}
		}
		public GMGeomList TGL
		{
			get
			{
				return TempGeomList;
			}
		}
		public GMGeomList DGL
		{
			get
			{
				return DraggingGeomList;
			}
		}
		public GMGeomList MGL
		{
			get
			{
				return ModuleGeomList;
			}
		}

		/// <summary>
		/// The module list is not cleared here. Layers stay registered with empty object lists, so
		/// StopDrawing can tell which ones received objects in this pass.
		/// </summary>
		public void StartDrawing()
		{
            GL.GLInit();
            TGL.GLInit();	
            DGL.GLInit();
			InitLayerObjectlists();
		}
		/// <summary>
		/// Must follow a StartDrawing pass; any layer that got no objects since then is removed
		/// from the table.
		/// </summary>
		public void StopDrawing()
		{
			RemoveUnusedLayers();
		}

		public double BaseXCoord
		{
			get
			{
				return baseXCoord;
			}
			set
			{
				baseXCoord = value;
			}
		}
		public double BaseYCoord
		{
			get
			{
				return baseYCoord;
			}
			set
			{
				baseYCoord = value;
			}		
		}
		public double ZOOMFactor
		{
			get
			{
				return ZoomFactor;
			}
			set
			{
				ZoomFactor = value;
			}		
		}
		public double PANFactorX
		{
			get
			{
				return PanFactorX;
			}
			set
			{
				PanFactorX = value;
			}		
		}
		public double PANFactorY
		{
			get
			{
				return PanFactorY;
			}
			set
			{
				PanFactorY = value;
			}		
		}

		public double CurrentWidth
		{
			get
			{
				return lineCurrentWidth;
			}
			set
			{
				lineCurrentWidth = value / lineCurrentWidthFactor;
			}
		}
		/// <summary>
		/// Changing the factor affects only later CurrentWidth assignments; the width already
		/// stored is not rescaled.
		/// </summary>
		public double CurrentWidthFactor
		{
			get
			{
				return lineCurrentWidthFactor;
			}
			set
			{
				lineCurrentWidthFactor = value;
			}
		}
        /// <summary>
        /// CalculateMYFactor divides the X value by the Y value; with X 2 and Y 4 it returns 0.5.
        /// </summary>
        private double masstabValueX = 1.0;
        public double MasstabValueX
        {
            get { return masstabValueX; }
            set { masstabValueX = value; }
        }
        private double masstabValueY = 1.0;
        public double MasstabValueY
        {
            get { return masstabValueY; }
            set { masstabValueY = value; }
        }
		public string HighlightString = "";
		/// <summary>
		/// FactorTenPixels is the world width of ten pixels, set by LoadClipRegion; OnePixelWidth
		/// is set by CalculateOnePixelWidth and scales pen widths and text sizes.
		/// </summary>
		public double FactorTenPixels = 1.0;
		public double OnePixelWidth = 1.0;

		/// <summary>
		/// Maps window points (0,0) and (1,1) to world space and keeps only the X distance. With no
		/// Graphics, or if a transform throws, the previous value stays. With the pass-through base
		/// transforms the result is 1.
		/// </summary>
		public void CalculateOnePixelWidth()
		{
            try
            {
                if (GraphicsControl != null)
                {
                    double xWorld1, yWorld1;
                    TransformFromWindowToWorld(0, 0, out xWorld1, out yWorld1);
                    double xWorld2, yWorld2;
                    TransformFromWindowToWorld(1, 1, out xWorld2, out yWorld2);
                    OnePixelWidth = Math.Abs(xWorld2 - xWorld1);
                }
            }
            catch
            {
            }
		}
		/// <summary>
		/// Returns the value instead of storing it, and gives 1.0 when gp is null or a transform
		/// throws.
		/// </summary>
		public double CalculateOnePixelWidth(Graphics gp)
		{
            double val = 1.0;
            try
            {
                if (gp != null)
                {
                    double xWorld1, yWorld1;
                    TransformFromWindowToWorld(0, 0, out xWorld1, out yWorld1, gp);
                    double xWorld2, yWorld2;
                    TransformFromWindowToWorld(1, 1, out xWorld2, out yWorld2, gp);
                    val = Math.Abs(xWorld2 - xWorld1);
                }
            }
            catch
            {
            }
            return val;
		}
		public void SetUseAdaptiveSize(bool value)
		{
			UseAdaptiveSize = value;
			UseAdaptiveSizeSTANDARD = value;
		}
		public void SetUseAdaptiveTextSize(bool value)
		{
			UseAdaptiveTextSize = value;
			UseAdaptiveTextSizeSTANDARD = value;
		}
		public void SetUseTextSizeControl(bool value)
		{
			UseTextSizeControl = value;
		}
		public void SetUseTextDrawing(bool value)
		{
			UseTextDrawing = value;
		}

		/// <summary>
		/// Scales SelectionWidth with the same rule as pen widths.
		/// </summary>
		public float GetSelectionWidthOrSize(double oldwidth)
		{
			return (float)GetPenWidthOrSize(SelectionWidth);
		}
		/// <summary>
		/// With adaptive sizing, widths below 1.01 count as tenths of a pixel. Example: with
		/// OnePixelWidth 0.5, width 1 gives 0.05 and width 2 gives 1.0. Without adaptive sizing the
		/// width is returned as given.
		/// </summary>
		public float GetPenWidthOrSize(double oldwidth)
		{
			if(UseAdaptiveSize == true)
			{
				if(oldwidth < 1.01)
				{
					return (float)(OnePixelWidth * oldwidth / 10);
				}
				return (float)(OnePixelWidth * oldwidth);
			}
			else
			{
				return (float)oldwidth;
			}
		}
		/// <summary>
		/// Always scales by OnePixelWidth, whatever UseAdaptiveTextSize holds.
		/// </summary>
		public float GetTextSize(double oldwidth)
		{
			return (float)(OnePixelWidth * oldwidth);
		}

		/// <summary>
		/// Bounds are inclusive. Because the clip box is shifted by the main offset, the point must
		/// be in that same shifted frame.
		/// </summary>
		public bool IsInsideClip(double xc, double yc)
		{
			bool resultbool = false;

			if(UseClipControl == true)
			{
				if(xc >= ClipMinX && xc <= ClipMaxX && yc >= ClipMinY && yc <= ClipMaxY)
				{
					resultbool = true;
				}
			}
			else
			{
				resultbool = true;
			}

			return resultbool;
		}
		/// <summary>
		/// Requires GraphicsControl to be set. The ten-pixel width is measured before the clip box
		/// is shifted by GL's main offset, so the shift does not affect it.
		/// </summary>
		public void LoadClipRegion()
		{
			ClipMinX = GraphicsControl.VisibleClipBounds.X;
			ClipMinY = GraphicsControl.VisibleClipBounds.Y;
			ClipMaxX = GraphicsControl.VisibleClipBounds.X + GraphicsControl.VisibleClipBounds.Width;
			ClipMaxY = GraphicsControl.VisibleClipBounds.Y + GraphicsControl.VisibleClipBounds.Height;

			double xworld1 = 0.0;
			double xworld2 = 0.0;
			double yworld = 0.0;

			TransformFromWindowToWorld(0,0,out xworld1,out yworld);
			TransformFromWindowToWorld(10,0,out xworld2,out yworld);
			FactorTenPixels = Math.Abs(xworld2 - xworld1);

            ClipMinX += GL.LocalCoordSystem.MainOffsetX;
            ClipMinY += GL.LocalCoordSystem.MainOffsetY;
            ClipMaxX += GL.LocalCoordSystem.MainOffsetX;
            ClipMaxY += GL.LocalCoordSystem.MainOffsetY;
        }

		public double CalculateMYFactor()
		{
			return (MasstabValueX / MasstabValueY);
		}
		/// <summary>
		/// Recomputes GL's extent, then puts GL's main offset at the minimum corner. With height
		/// negation off, Y becomes maxY + minY; with Y from 10 to 50 that gives 60.
		/// </summary>
		public void CalculateAndSetBasePoint()
		{
			bool wert1 = GL.CalculateGeomBorder();

			if(UseHeightNegation == true)
			{
				GL.LocalCoordSystem.MainOffsetX = GL.GetMinX();
				GL.LocalCoordSystem.MainOffsetY = GL.GetMinY();
			}
			else
			{
				GL.LocalCoordSystem.MainOffsetX = GL.GetMinX();
				GL.LocalCoordSystem.MainOffsetY = GL.GetMaxY() + GL.GetMinY();
			}
		}
        /// <summary>
        /// Uses the same rule as CalculateAndSetBasePoint but writes the Highest fields instead of
        /// GL's coordinate system.
        /// </summary>
        public void CalculateAndSetHighestBasePoint()
        {
			CalculateGeomBorder();

			if(UseHeightNegation == true)
			{
                HighestMainOffsetX = GL.GetMinX();
                HighestMainOffsetY = GL.GetMinY();
			}
			else
			{
                HighestMainOffsetX = GL.GetMinX();
                HighestMainOffsetY = GL.GetMaxY() + GL.GetMinY();
			}
        }

		public void SetFillMode(bool value)
		{
			FillMode = value;
		}
		public bool GetFillMode()
		{
			return FillMode;
		}
		public void SetBorderlineMode(bool value)
		{
			BorderlineMode = value;
		}
		public bool GetBorderlineMode()
		{
			return BorderlineMode;
		}
		public void SetSelectMode(bool value)
		{
			SelectMode = value;
		}
		public bool GetSelectMode()
		{
			return SelectMode;
		}
		public void SetCurrentDrawModeActive(bool value)
		{
			CurrentDrawModeActive = value;
		}
		public bool GetCurrentDrawModeActive()
		{
			return CurrentDrawModeActive;
		}
		public void SetCurrentSelectionModeActive(bool value)
		{
			CurrentSelectionModeActive = value;
		}
		public bool GetCurrentSelectionModeActive()
		{
			return CurrentSelectionModeActive;
		}

		public void SetHighQualityOn()
		{
			FlagUseHighQuality = true;
		}
		public void SetHighQualityOff()
		{
			FlagUseHighQuality = false;
		}
		public void SetHighQuality(bool value)
		{
			UseHighQuality = value;
		}

		public void SetDrawMode(GraphicCanvas.DrawMode mode)
		{
			CurrentDrawMode = mode;
		}

		public void StartWindowMode()
		{
			CurrentDrawMode = GraphicCanvas.DrawMode.WindowMode;
		}
		/// <summary>
		/// Rectangles of 3 pixels or less on either side are ignored. Otherwise the scale is the
		/// smaller window-to-selection ratio, so the whole selection fits, and the other axis is
		/// centred. Example: window 800x600, selection 200x100 at (100,50), pan 0: scale is
		/// min(4,6)=4, pan X is -400, pan Y is -200+(600-400)/2=-100, and zoom is multiplied by 4.
		/// </summary>
		public void StopWindowMode()
		{
			CurrentDrawMode = GraphicCanvas.DrawMode.Normal;

			double a1 = Math.Min(TempWindowMinX,TempWindowMaxX);
			double b1 = Math.Min(TempWindowMinY,TempWindowMaxY);
			double a2 = Math.Max(TempWindowMinX,TempWindowMaxX);
			double b2 = Math.Max(TempWindowMinY,TempWindowMaxY);

			if(a2-a1 > 3 && b2-b1 > 3)
			{
				double scalefactor = Math.Min(((double)DrawWindowWidth/Math.Abs(a2-a1)),((double)DrawWindowHeight/Math.Abs(b2-b1)));

				PANFactorX = (PANFactorX - a1) * scalefactor;
				PANFactorY = (PANFactorY - b1) * scalefactor;

				ZoomFactor *= scalefactor;

				PANFactorX += (((double)DrawWindowWidth - Math.Abs(a2-a1) * scalefactor)/2.0);
				PANFactorY += (((double)DrawWindowHeight - Math.Abs(b2-b1) * scalefactor)/2.0);
			}
		}
		/// <summary>
		/// Sets zoom absolutely and derives pan from the origin rather than the old pan. A
		/// zero-size axis gives an infinite ratio, so Min picks the other axis. If the scale is at
		/// most 1e-5, infinite, or NaN, no comparison passes and the view is left unchanged.
		/// </summary>
		public void StopZoomAllMode()
		{
			double scalefactor = 0;

			CurrentDrawMode = GraphicCanvas.DrawMode.Normal;

			double a1 = Math.Min(TempWindowMinX,TempWindowMaxX);
			double b1 = Math.Min(TempWindowMinY,TempWindowMaxY);
			double a2 = Math.Max(TempWindowMinX,TempWindowMaxX);
			double b2 = Math.Max(TempWindowMinY,TempWindowMaxY);

			scalefactor = Math.Min(((double)DrawWindowWidth/Math.Abs(a2-a1)),((double)DrawWindowHeight/Math.Abs(b2-b1)));

            if (Math.Abs(scalefactor) > 1e-5)
            {
                if (Math.Abs(scalefactor) < 1.7976931348623158e+307)
                {
                    if (UseHeightNegation == true)
                    {
                        PANFactorX = (0.0 - a1) * scalefactor;
                        PANFactorY = (0.0 - b1) * scalefactor;
                    }
                    else
                    {
                        PANFactorX = (0.0 - a1) * scalefactor;
                        // With height negation off, the Y pan is negated and then shifted by the
                        // scaled extent height.
                        PANFactorY = (0.0 + b1) * scalefactor * -1.0;
                        PANFactorY += Math.Abs(b2 - b1) * scalefactor;
                    }

                    ZoomFactor = scalefactor;

                    PANFactorX += (((double)DrawWindowWidth - Math.Abs(a2 - a1) * scalefactor) / 2.0);
                    PANFactorY += (((double)DrawWindowHeight - Math.Abs(b2 - b1) * scalefactor) / 2.0);
                }
            }
		}

		/// <summary>
		/// Fits GL's stored extent, so that extent must be current, for example after
		/// CalculateGeomBorder. The corners go through the subclass's world-to-window transform for
		/// gp.
		/// </summary>
		public void ZoomAll(Graphics gp)
		{
			double a1 = GL.GetMinX();
			double b1 = GL.GetMinY();
			double a2 = GL.GetMaxX();
			double b2 = GL.GetMaxY();

			TransformFromWorldToWindow(a1,b1,out a1,out b1,gp);
			TransformFromWorldToWindow(a2,b2,out a2,out b2,gp);

			TempWindowMinX = (float)a1;
			TempWindowMinY = (float)b1;
			TempWindowMaxX = (float)a2;
			TempWindowMaxY = (float)b2;

			StopZoomAllMode();
		}
		/// <summary>
		/// Sorts the two points into minimum and maximum corners before fitting them like ZoomAll.
		/// </summary>
		public void ZoomToExtents(Graphics gp, GeometrieManager.GeoPoint p1, GeometrieManager.GeoPoint p2)
		{
			double a1 = 0, a2 = 0, b1 = 0, b2 = 0;
			if (p1.X < p2.X)
			{
				a1 = p1.X;
				a2 = p2.X;
			}
			else
			{
				a1 = p2.X;
				a2 = p1.X;
			}
			if (p1.Y < p2.Y)
			{
				b1 = p1.Y;
				b2 = p2.Y;
			}
			else
			{
				b1 = p2.Y;
				b2 = p1.Y;
			}

			TransformFromWorldToWindow(a1, b1, out a1, out b1, gp);
			TransformFromWorldToWindow(a2, b2, out a2, out b2, gp);

			TempWindowMinX = (float)a1;
			TempWindowMinY = (float)b1;
			TempWindowMaxX = (float)a2;
			TempWindowMaxY = (float)b2;

			StopZoomAllMode();
		}
		/// <summary>
		/// Works like ZoomAll(gp), but first grows GL's extent on every side by offset pixels, so
		/// the geometry keeps a gap from the window edge.
		/// </summary>
		public void ZoomAll(Graphics gp, int offset)
		{
			// The margin is kept in world units as a double, so a pixel width below 1 world unit
			// still gives a non-zero margin. Example: a pixel width of 0.4 and an offset of 10
			// give a margin of 4.
			double margin = CalculateOnePixelWidth(gp) * offset;

			double a1 = GL.GetMinX() - margin;
			double b1 = GL.GetMinY() - margin;
			double a2 = GL.GetMaxX() + margin;
			double b2 = GL.GetMaxY() + margin;

		 	TransformFromWorldToWindow(a1,b1,out a1,out b1,gp);
			TransformFromWorldToWindow(a2,b2,out a2,out b2,gp);

			TempWindowMinX = (float)a1;
			TempWindowMinY = (float)b1;
			TempWindowMaxX = (float)a2;
			TempWindowMaxY = (float)b2;

			StopZoomAllMode();
		}

		public bool IsSizeCalculationOn()
		{
			return isSizeCalculationOn;
		}
		public void SetSizeCalculationOff()
		{
			isSizeCalculationOn = false;
		}
		public void SetSizeCalculationOn()
		{
			isSizeCalculationOn = true;
		}

		public GraphicCanvas.PenTypes GetCurrentPenType()
		{
			return CurrentPenType;
		}
		/// <summary>
		/// Each single-type setter calls the matching virtual so a subclass can rebuild its pen or
		/// brush.
		/// </summary>
		public void SetCurrentPenType(GraphicCanvas.PenTypes type)
		{
			CurrentPenType = type;
			SetPen();
		}
		public GraphicCanvas.BrushTypes GetCurrentBrushTypeOne()
		{
			return CurrentBrushTypeOne;
		}
		public void SetCurrentBrushTypeOne(GraphicCanvas.BrushTypes type)
		{
			CurrentBrushTypeOne = type;
			SetBrush();
		}
		public GraphicCanvas.BrushTypes GetCurrentBrushTypeTwo()
		{
			return CurrentBrushTypeTwo;
		}
		public void SetCurrentBrushTypeTwo(GraphicCanvas.BrushTypes type)
		{
			CurrentBrushTypeTwo = type;
			SetBrush();
		}
		/// <summary>
		/// Sets both brush types without calling SetBrush.
		/// </summary>
		public void SetCurrentBrushTypeGradient(GraphicCanvas.BrushTypes typeone, GraphicCanvas.BrushTypes typetwo)
		{
			CurrentBrushTypeOne = typeone;
			CurrentBrushTypeTwo = typetwo;
		}

		/// <summary>
		/// Recomputes GL's extent but returns GL.DrawData, not the border calculation's result.
		/// </summary>
		public bool CalculateGeomBorder()
		{
			bool wert1 = GL.CalculateGeomBorder();

			return GL.DrawData;
		}
		public void DrawAllElements()
		{
		}

		/// <summary>
		/// Draws nothing unless the canvas is both used and printable. In overlay-only mode it
		/// draws just the temporary, dragging and module lists onto graph and returns, without Init
		/// or a main-list redraw. Otherwise it initialises, sets quality, optionally recomputes the
		/// border, resets the transform and draws the main list.
		/// </summary>
		public void DrawAllElements(System.Drawing.Graphics graph)
		{
            if (IsUsed == true && IsPrintable == true)
            {
                if (CurrentDrawMode == GraphicCanvas.DrawMode.OnlyTemp && OneRedrawCall == false)
                {
                    GraphicsControl = graph;

                    // The settings are saved here so the overlay-only forcing below does not carry
                    // over into later full redraws.
                    bool bakUseAdaptiveSize = UseAdaptiveSize;
                    bool bakUseAdaptiveTextSize = UseAdaptiveTextSize;
                    bool bakCurrentDrawModeActive = GetCurrentDrawModeActive();

                    UseAdaptiveSize = true;
                    UseAdaptiveTextSize = true;
                    SetCurrentDrawModeActive(true);
                    TempGeomList.DrawTemp(this, GeomList);
                    DraggingGeomList.DrawTemp(this, GeomList);
                    ModuleGeomList.DrawTemp(this, GeomList);

                    UseAdaptiveSize = bakUseAdaptiveSize;
                    UseAdaptiveTextSize = bakUseAdaptiveTextSize;
                    SetCurrentDrawModeActive(bakCurrentDrawModeActive);
                    return;
                }

                Init(graph);

                if (FlagUseHighQuality == true)
                {
                    SetQualityHigh();
                }
                else
                {
                    SetQualityLow();
                }

                if (IsSizeCalculationOn() == true)
                {
                    bool wert12 = CalculateGeomBorder();
                }
                ResetTransform();
                GeomList.Draw(this);
                // OwnGM must be non-null here.
                if (OwnGM.UseGraphicMode == GraphicManagerClass.GraphicMode.DisplayMode)
                {
                    ModuleGeomList.DrawTemp(this, GeomList);
                }
            }
		}

		/// <summary>
		/// Draws a fixed pattern of grey rectangles, a fan of lines from the left edge to
		/// (1000,1000) every 20 units, and a borderless rectangle. It leaves the border mode, pen
		/// and brush changed afterwards.
		/// </summary>
		public void DrawTestElements(System.Drawing.Graphics graph)
		{
			Init(graph);

			float xsizenew = (float)0.0;
			float ysizenew = (float)0.0;
			GetSize(out xsizenew,out ysizenew);

			SetBorderlineMode(true);
			SetCurrentPenType(GraphicCanvas.PenTypes.PenDarkGray);
			SetCurrentBrushTypeOne(GraphicCanvas.BrushTypes.BrushLightGray);
			DrawRectangle(100,100,200,200);
			SetCurrentBrushTypeOne(GraphicCanvas.BrushTypes.BrushDarkGray);

			for(int i1 = 0; i1 < 1000; i1 += 20)
			{
				bool bline = DrawLine(0,i1,1000,1000);
			}

			int rechts = 1;
			for(int i1 = 10; i1 < 65; i1 += 5)
			{
				for(int i2 = 10; i2 < 10000; i2 += 100)
				{
				}
				rechts += i1 + 2;
			}

			SetCurrentPenType(GraphicCanvas.PenTypes.PenBlack);
			SetCurrentBrushTypeOne(GraphicCanvas.BrushTypes.BrushLightGray);
			DrawRectangle(250,100,350,200);

			SetBorderlineMode(false);
			DrawRectangle(400,100,500,200);
		}

		/// <summary>
		/// Clears only GL's inner collection, unlike StartDrawing, which calls GLInit on three
		/// lists and clears layer contents.
		/// </summary>
		public void GLInit()
		{
            GL.GL.Clear();
        }
		public GMGeomList GLAddGroup()
		{
			return GL.GLAddGroup();
		}
		public GMGeomList GLInsertGroup()
		{
			return GL.GLInsertGroup();
		}
        /// <summary>
        /// Replaces the main list with a fresh, back-linked one; the temporary, dragging and module
        /// lists are kept.
        /// </summary>
        public GMGeomList CreateNewMainGroup()
        {
            GL = new GMGeomList();
            GL.GC = this;
            return GL;
        }

		/// <summary>
		/// Every GLAdd method below forwards to whichever list GL currently holds, so after
		/// CreateNewMainGroup new objects land in the new list; returned objects are discarded.
		/// </summary>
		public void GLAddPBModes(GraphicCanvas.PenTypes pentype, GraphicCanvas.BrushTypes brushtype)
		{
			GL.GLAddPBModes(pentype,brushtype);
		}
		public void GLAddPBUser(System.Drawing.Pen pentype, System.Drawing.Brush brushtype)
		{
			GL.GLAddPBUser(pentype,brushtype);
		}
		public void GLAddBFModes(bool bordermode, bool fillmode)
		{
			GL.GLAddBFModes(bordermode,fillmode);
		}

        public void GLAddLine(GeometrieManager.GeoLine line)
        {
            GL.GLAddLine(line);
        }
		public void GLAddLine(double pax, double pay, double pex, double pey)
		{
			GL.GLAddLine(pax,pay,pex,pey);
		}
		public void GLAddLine(double pax, double pay, double pex, double pey, double width)
		{
            GMGeomLine line = GL.GLAddLine(pax, pay, pex, pey, width);
		}
		public void GLAddArc(double pax, double pay, double pex, double pey, double radius)
		{
            GL.GLAddArc(pax, pay, pex, pey, radius);
		}
		public void GLAddCircle(double px, double py, double radius)
		{
			GMGeomBase circle = GL.GLAddCircle(px,py,radius);
		}
        public void GLAddPolyline(GeometrieManager.GeoObjectPolyline pline)
        {
            GL.GLAddPolyline(pline);
        }
        public void GLAddPolyline(GeometrieManager.GeoObjectPolyline pline, double width)
        {
            GMGeomPolyline polyline = GL.GLAddPolyline(pline, width);
        }
        public void GLAddRectCoord(double pax, double pay, double pex, double pey)
		{
			GMGeomRectangle rect = GL.GLAddRectCoord(pax,pay,pex,pey);
		}
		public void GLAddRectSize(double px, double py, double sizex, double sizey)
		{
            GL.GLAddRectSize(px, py, sizex, sizey);
		}
		public void GLAddText(double px, double py, double size, string text)
		{
			GL.GLAddText(px,py,size,text);
		}
        public void GLAddText(double px, double py, double size, string text, GMGeomText.Alignment format)
        {
            GL.GLAddText(px, py, size, text, format);
        }
        public void GLAddText(double px, double py, double size, double angle, string text)
		{
			GL.GLAddText(px,py,size,angle,text);
        }
        public void GLAddText(double px, double py, double size, double angle, string text, GMGeomText.Alignment format)
        {
            GL.GLAddText(px, py, size, angle, text, format);
        }
        public void GLAddText(double pxa, double pya, double pxe, double pye, double size, string text)
		{
			GL.GLAddText(pxa,pya,pxe,pye,size,text);
		}
        public void GLAddText(double pxa, double pya, double pxe, double pye, double size, string text, GMGeomText.Alignment format)
        {
            GL.GLAddText(pxa, pya, pxe, pye, size, text, format);
        }
        public void GLAddText(double pxa, double pya, double pxe, double pye, double size, double angle, string text)
		{
			GL.GLAddText(pxa,pya,pxe,pye,size,angle,text);
        }
        public void GLAddText(double pxa, double pya, double pxe, double pye, double size, double angle, string text, GMGeomText.Alignment format)
        {
            GL.GLAddText(pxa, pya, pxe, pye, size, angle, text, format);
        }

        public void GLAddPoint(double px, double py, double size)
		{
			GMGeomPoint pointobj = GL.GLAddPoint(px,py,size);
		}
		public void GLSetConnectedObject(object conobj)
		{
			GL.GLSetConnectedObject(conobj);
		}

		/// <summary>
		/// The base measuring methods return an empty SizeF.
		/// </summary>
		public virtual System.Drawing.SizeF MeasureText(double size, string text)
		{
			return new SizeF();
		}
		public virtual System.Drawing.SizeF MeasureTextSimple(double size, string text)
		{
			return new SizeF();
		}
		public virtual System.Drawing.SizeF MeasureTextPrinting(double size, string text)
		{
			return new SizeF();
		}

		// needs to override for class graphics or graphics2D
		public virtual void Init(System.Drawing.Graphics graph)
		{
		}
		/// <summary>
		/// The base transform methods do nothing, and the coordinate conversions below copy input
		/// to output unchanged.
		/// </summary>
		public virtual void ResetTransform()
		{
		}
		public virtual void InitTransform()
		{
		}
		public virtual void AppendTransform()
		{
		}
		public virtual void TransformFromWindowToWorld(double xc, double yc, out double xcworld, out double ycworld, System.Drawing.Graphics gp)
		{
			xcworld = xc;
			ycworld = yc;
		}
		public virtual void TransformFromWindowToWorld(double xc, double yc, out double xcworld, out double ycworld)
		{
			xcworld = xc;
			ycworld = yc;
		}
		public virtual void TransformFromScreenToWorld(double xc, double yc, out double xcworld, out double ycworld)
		{
			xcworld = xc;
			ycworld = yc;
		}
		public virtual void TransformFromWorldToWindow(double xc, double yc, out double xcworld, out double ycworld)
		{
			xcworld = xc;
			ycworld = yc;
		}
		public virtual void TransformFromWorldToWindow(double xc, double yc, out double xcworld, out double ycworld, System.Drawing.Graphics gp)
		{
			xcworld = xc;
			ycworld = yc;
		}

		// needs to override for class graphics or graphics2D
		public virtual bool DrawLine(double pax, double pay, double pex, double pey)
		{
			return false;
		}
		/// <summary>
		/// The base drawing methods draw nothing; those returning bool return false.
		/// </summary>
		public virtual bool DrawLine(double pax, double pay, double pex, double pey, double width)
		{
			return false;
        }
        public virtual void DrawArc(double pax, double pay, double pex, double pey, double radius, double arcangle, double width)
        {
        }
        public virtual bool DrawCircle(double px, double py, double radius,double width)
		{
			return false;
		}
		public virtual void DrawRectangle(double pax, double pay, double pex, double pey)
		{
		}
		public virtual void DrawRectangle(double pax, double pay, double pex, double pey, double width)
		{
		}
		public virtual void DrawText(double px, double py, double size, double angle, string text, GMGeomText.Alignment format)
		{
		}
		public virtual void DrawText(double pxa, double pya, double pxe, double pye, double size,  double angle, string text, GMGeomText.Alignment format, bool checkSize)
		{
		}
		public virtual void DrawTextV2(double pxa, double pya, double pxe, double pye, double size, double angle, string text, GMGeomText.Alignment format)
		{
		}
        public virtual bool DrawPolyline(GeometrieManager.GeoObjectPolyline pline, double width)
        {
            return false;
        }

        public virtual bool DrawTriangle(GMGeomTriangle tri, double width)
		{
			return false;
		}
		public virtual bool DrawConnectedCurve(GeometrieManager.GeoConnectedCurve ccurve, double width)
		{
			return false;
		}

		public virtual void DrawBitmap(double pax, double pay, double pex, double pey, double angle, double anglex, double angley, double opacity, System.Drawing.Bitmap image)
		{
		}

		/// <summary>
		/// The base version reports a size of zero.
		/// </summary>
		public virtual void GetSize(out float xsize, out float ysize)
		{
			xsize = (float)0.0;
			ysize = (float)0.0;
		}
		/// <summary>
		/// Called by the pen and brush setters; the base versions do nothing.
		/// </summary>
		public virtual void SetPen()
		{
		}
		public virtual void SetBrush()
		{
		}
		public virtual void SetQualityHigh()
		{
		}
		public virtual void SetQualityLow()
		{
		}

		/// <summary>
		/// Static, so the group list and the open group are shared by every canvas. A group's Index
		/// equals its position in this list.
		/// </summary>
		public static List<GraphicCanvas.DrawingGroup> DrawingGroupList = new List<GraphicCanvas.DrawingGroup>();
		public static GraphicCanvas.DrawingGroup CurrentDrawingGroup = null;
        /// <summary>
        /// A group passed in is returned as itself; other objects are looked up by GroupINDEX, and
        /// a negative index gives null.
        /// </summary>
        public static GraphicCanvas.DrawingGroup GetObjectDrawingGroup(GMGeomBase checkobj)
        {
            GraphicCanvas.DrawingGroup obj = null;
            if(checkobj is GraphicCanvas.DrawingGroup)
            {
                obj = (GraphicCanvas.DrawingGroup)checkobj;
            }
            else if(checkobj.GroupINDEX >= 0)
            {
                obj = GraphicCanvas.DrawingGroupList[checkobj.GroupINDEX];
            }
            return obj;
        }
		/// <summary>
		/// Any group already open is replaced without being removed; it stays in the list.
		/// </summary>
		public static void DrawingGroupSTART()
		{
			CurrentDrawingGroup = new GraphicCanvas.DrawingGroup();
			CurrentDrawingGroup.Index = DrawingGroupList.Count;
			GraphicCanvas.DrawingGroupList.Add(CurrentDrawingGroup);
		}
		public static void DrawingGroupSTOP()
		{
			CurrentDrawingGroup = null;
		}
		/// <summary>
		/// Does nothing when no group is open; otherwise it records the group's index on the object
		/// so GetObjectDrawingGroup can find it.
		/// </summary>
		public static void DrawingGroupADD(GMGeomBase addobj)
		{
			if(CurrentDrawingGroup != null)
			{
				CurrentDrawingGroup.ObjectList.Add(addobj);
				addobj.GroupINDEX = CurrentDrawingGroup.Index;
			}
		}

		/// <summary>
		/// Returns distinct, non-empty categories sorted with the default string comparer.
		/// </summary>
		public List<string> GetLayerCategoryList()
		{
			List<string> liste = new List<string>();

			foreach(GraphicCanvas.DrawingLayer actlayer in GlobalLayerTable.Values)
			{
				if(actlayer.Category.Length > 0)
				{
					if(!liste.Contains(actlayer.Category))
					{
						liste.Add(actlayer.Category);
					}
				}
			}

			liste.Sort();

			return liste;
		}
		public List<string> GetLayerNamesList()
		{
			List<string> liste = new List<string>();

			foreach(GraphicCanvas.DrawingLayer actlayer in GlobalLayerTable.Values)
			{
				if(actlayer.Name.Length > 0)
				{
					if(!liste.Contains(actlayer.Name))
					{
						liste.Add(actlayer.Name);
					}
				}
			}

			liste.Sort();

			return liste;
		}
		/// <summary>
		/// Matches layers whose Category compares equal to the given one, skipping unnamed layers,
		/// and returns distinct sorted names.
		/// </summary>
		public List<string> GetLayerNamesListByCategory(string category)
		{
			List<string> liste = new List<string>();

			foreach(GraphicCanvas.DrawingLayer actlayer in GlobalLayerTable.Values)
			{
				if(actlayer.Name.Length > 0)
				{
					if(actlayer.Category.CompareTo(category) == 0)
					{
						if(!liste.Contains(actlayer.Name))
						{
							liste.Add(actlayer.Name);
						}
					}
				}
			}

			liste.Sort();

			return liste;
		}

		public void InitLayerObjectlists()
		{
			foreach(GraphicCanvas.DrawingLayer actlayer in GlobalLayerTable.Values)
			{
				actlayer.ObjectList.Clear();
			}
		}
		/// <summary>
		/// Collects first and removes afterwards, because changing the dictionary while enumerating
		/// its Values throws. Removal uses Key, which matches the dictionary key set when the layer
		/// was registered.
		/// </summary>
		public void RemoveUnusedLayers()
		{
			List<GraphicCanvas.DrawingLayer> removelist = new List<GraphicCanvas.DrawingLayer>();

			foreach(GraphicCanvas.DrawingLayer actlayer in GlobalLayerTable.Values)
			{
				if(actlayer.ObjectList.Count < 1)
				{
					removelist.Add(actlayer);
				}
			}

			foreach(GraphicCanvas.DrawingLayer removelayer in removelist)
			{
				bool removewert1 = GlobalLayerTable.Remove(removelayer.Key);
			}
		}

		public void AddSelectionLayerByObject(object keyobject)
		{
			AddSelectionLayerByObject(keyobject,"","");
		}
		/// <summary>
		/// An existing key is left unchanged, including its name and category.
		/// </summary>
		public void AddSelectionLayerByObject(object keyobject, string name, string category)
		{
			if(GlobalLayerTable.ContainsKey(keyobject) == false)
			{
				GraphicCanvas.DrawingLayer actlayer = new GraphicCanvas.DrawingLayer();
				actlayer.Name = name;
				actlayer.Category = category;
				actlayer.Key = keyobject;

				GlobalLayerTable.Add(keyobject,actlayer);
			}
		}

		/// <summary>
		/// The key must already be registered, or the indexer throws. From now on,
		/// AddObjectToLayers also puts objects on this layer.
		/// </summary>
		public void SetFollowingObjectsToSelectionLayer(object keyobject)
		{
			GraphicCanvas.DrawingLayer actsllayer = GlobalLayerTable[keyobject];

			if(CurrentAdditionLayers.Contains(actsllayer) == false)
			{
				CurrentAdditionLayers.Add(actsllayer);

				UseAdditionLayer = true;
			}
		}
		/// <summary>
		/// UseAdditionLayer stays true even if this empties the list; AddObjectToLayers then loops
		/// over nothing.
		/// </summary>
		public void RemoveSetFollowingSelectionLayer(object keyobject)
		{
			GraphicCanvas.DrawingLayer actsllayer = GlobalLayerTable[keyobject];

			if(CurrentAdditionLayers.Contains(actsllayer) == true)
			{
				bool removewert1 = CurrentAdditionLayers.Remove(actsllayer);
			}
		}
		public void SetNoObjectsToSelectionLayer()
		{
			CurrentAdditionLayers.Clear();

			UseAdditionLayer = false;
		}

		/// <summary>
		/// A null key is ignored and an unregistered key throws; adding any layer turns selection
		/// layers on.
		/// </summary>
		public void SetSelectionLayerOn(object keyobject)
		{
			if(keyobject != null)
			{
				GraphicCanvas.DrawingLayer actsllayer = GlobalLayerTable[keyobject];

				if(CurrentSelectionLayers.Contains(actsllayer) == false)
				{
					CurrentSelectionLayers.Add(actsllayer);

					UseSelectionLayer = true;
				}
			}
		}
		public void SetDisplayLayerOn(object keyobject)
		{
			if(keyobject != null)
			{
				GraphicCanvas.DrawingLayer actsllayer = GlobalLayerTable[keyobject];

				if(CurrentDisplayLayers.Contains(actsllayer) == false)
				{
					CurrentDisplayLayers.Add(actsllayer);
				}
			}
		}

		/// <summary>
		/// Also resets the layer mode to OnOneLayer.
		/// </summary>
		public void SetSelectionLayerOff()
		{
			CurrentSelectionLayers.Clear();

			UseSelectionLayer = false;
			CurrentSelectionLayerMode = GraphicCanvas.SelectionLayerMode.OnOneLayer;
		}
		public void SetDisplayLayerOff()
		{
			CurrentDisplayLayers.Clear();
		}

		/// <summary>
		/// First the connected object must pass the type filter. Then, when selection layers are
		/// on, the object must be on any one or on every selection layer. Example: with two layers
		/// and the object on one, OnOneLayer passes but OnAllLayers fails, since 1 &lt; 2. With an
		/// empty layer list, OnAllLayers passes because 0 &gt;= 0. Passing objects found on a
		/// display layer are rejected.
		/// </summary>
		public bool IsObjectInCurrentLayersAndTypes(GMGeomBase checkobj, bool checkVisibility)
		{
			bool resultbool = true;

			if(UseSelectionLayer == true)
			{
				resultbool = false;

				if(IsObjectInSelectionByType(checkobj.GetConnectedObject()) == true)
				{
					if(CurrentSelectionLayerMode == GraphicCanvas.SelectionLayerMode.OnAllLayers)
					{
						int hitcount = 0;

						foreach(GraphicCanvas.DrawingLayer actlayer in CurrentSelectionLayers)
						{
							if(actlayer.ObjectList.ContainsKey(checkobj))
							{
								hitcount++;
							}
						}

						if(hitcount >= CurrentSelectionLayers.Count)
						{
							resultbool = true;
						}
					}
					else
					{
						foreach(GraphicCanvas.DrawingLayer actlayer in CurrentSelectionLayers)
						{
							if(actlayer.ObjectList.ContainsKey(checkobj))
							{
								resultbool = true;
								break;
							}
						}
					}
				}
			}
			else
			{
				resultbool = IsObjectInSelectionByType(checkobj.GetConnectedObject());
			}

			if(resultbool == true)
			{
				// When it is on a display layer
				if(IsObjectOnCurrentDisplayLayers(checkobj) == true)
				{
					resultbool = false;
				}
			}

			return resultbool;
		}
		public bool IsObjectOnCurrentDisplayLayers(GMGeomBase checkobj)
		{
			bool resultbool = false;

			foreach(GraphicCanvas.DrawingLayer actlayer in CurrentDisplayLayers)
			{
				if(actlayer.ObjectList.ContainsKey(checkobj))
				{
					resultbool = true;
					break;
				}
			}

			return resultbool;
		}
		/// <summary>
		/// Compares each stored geometry's connected object with Equals. The break leaves only the
		/// inner loop, but the result stays true once set.
		/// </summary>
		public bool IsOConnectedbjectOnCurrentDisplayLayers(object checkobj)
		{
			bool resultbool = false;

			foreach(GraphicCanvas.DrawingLayer actlayer in CurrentDisplayLayers)
			{
				foreach(object oldobj in actlayer.ObjectList.Keys)
				{
					if(oldobj is GMGeomBase)
					{
						if(((GMGeomBase)oldobj).ConnectedObject != null)
						{
							if(((GMGeomBase)oldobj).ConnectedObject.Equals(checkobj))
							{
								resultbool = true;
								break;
							}
						}
					}
				}
			}

			return resultbool;
		}

		/// <summary>
		/// The layer's AddObject uses Dictionary.Add, so adding the same object twice while a layer
		/// is active throws. Geometry objects are also added to the open drawing group, if there is
		/// one.
		/// </summary>
		public void AddObjectToLayers(object addobj)
		{
			if(UseAdditionLayer == true)
			{
				for(int i1 = 0; i1 < CurrentAdditionLayers.Count; i1++)
				{
					CurrentAdditionLayers[i1].AddObject(addobj);
				}
			}

			if(addobj is GMGeomBase)
			{
				DrawingGroupADD((GMGeomBase)addobj);
			}
		}

		public void InitSelectionByType()
		{
			SetSelectionByTypeOff();
			SelectionByTypeTable.Clear();
		}
		public void SetSelectionByTypeOn()
		{
			UseSelectionByType = true;
		}
		public void SetSelectionByTypeOff()
		{
			UseSelectionByType = false;
		}
		/// <summary>
		/// Adding a type already present throws; each add turns the filter on.
		/// </summary>
		public void AddSelectionByType(System.Type addtype)
		{
			SelectionByTypeTable.Add(addtype,addtype);

			SetSelectionByTypeOn();
		}
		/// <summary>
		/// Registers the object's runtime type.
		/// </summary>
		public void AddSelectionByTypeObject(object selobj)
		{
			System.Type addtype = selobj.GetType();

			SelectionByTypeTable.Add(addtype,addtype);

			SetSelectionByTypeOn();
		}
		/// <summary>
		/// With the filter off, everything passes; with it on, null fails. Otherwise an exact type
		/// or a subclass passes: a filter holding type B accepts an object of class D derived from
		/// B. IsSubclassOf is false for interfaces, so interface types never match a class.
		/// </summary>
		public bool IsObjectInSelectionByType(object checkobj)
		{
			bool resultbool = true;

			if(UseSelectionByType == true)
			{
				if(checkobj != null)
				{
					resultbool = false;

					foreach(System.Type actSelType in SelectionByTypeTable.Values)
					{
						if(checkobj.GetType().Equals(actSelType))
						{
							resultbool = true;
							break;
						}
						if(checkobj.GetType().IsSubclassOf(actSelType))
						{
							resultbool = true;
							break;
						}
					}
				}
				else
				{
					resultbool = false;
				}
			}
			else
			{
				resultbool = true;
			}

			return resultbool;
		}

		public enum SelectionLayerMode
		{
			OnOneLayer,
			OnAllLayers
		}

		public enum PenTypes
		{
			PenUser,
			PenWhite,
			PenLightGray,
			PenDarkGray,
			PenBlack,
			PenRed,
			PenGreen,
			PenYellow,
			PenMagenta,
			PenBlue
		}

		public enum BrushTypes
		{
			BrushUser,
			BrushWhite,
			BrushLightGray,
			BrushDarkGray,
			BrushBlack,
			BrushLightGreen,
			BrushLightPink,
			BrushWhiteSmoke,
			BrushRed,
			BrushGreen,
			BrushYellow,
			BrushMagenta
		}

		/// <summary>
		/// DrawAllElements checks OnlyTemp, and StartWindowMode and the Stop methods switch between
		/// WindowMode and Normal.
		/// </summary>
		public enum DrawMode
		{
			Normal,
			OnlyTemp,
			PanningMode,
			WindowMode,
			ZoomWheelMode
		}

		/// <summary>
		/// ObjectList is used as a set, with null values; membership is tested with ContainsKey.
		/// </summary>
		public class DrawingLayer : GMGeomBase
		{
			public object Key = null;
			public string Name = "";
			public string Category = "";
			public Dictionary<object,object> ObjectList = new Dictionary<object,object>();

			public DrawingLayer()
			{
			}

			public void AddObject(object addobj)
			{
				ObjectList.Add(addobj,null);
			}
		}
		/// <summary>
		/// Index stays -1 until DrawingGroupSTART sets it to the group's position in the static
		/// list.
		/// </summary>
		public class DrawingGroup : GMGeomBase
		{
			public List<GMGeomBase> ObjectList = new List<GMGeomBase>();
			public int Index = -1;

			public DrawingGroup()
			{
			}
		}
	}
}
