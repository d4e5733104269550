using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GeometrieManager;

namespace GraphicManager_TORBEDEX
{
    /// <summary>
    /// Class holding a graphic for the EQ Manager project
    /// </summary>
    public class GraphicCanvas
    {        
        #region members

        /// <summary>
        /// Class holding a graphic DrawingGroup for the graphic Library
        /// This class is used to start a group of new objects.
        /// A DrawingGroup is not a GMGeomList obect (every object has a group index)
        /// </summary>
        public class DrawingGroup :GMGeomBase
        {            
            public List<GMGeomBase> ObjectList = new List<GMGeomBase>();
            public Int32 Index = -1;
        }
        
        /// <summary>
        /// Class holding a graphic DrawingLayer for the graphic Library
        /// </summary>
        public class DrawingLayer : GMGeomBase
        {            
            public String Name = "";
            public String Category = "";
            public Object Key = null;
            public Dictionary<Object,Object> ObjectList = new Dictionary<Object,Object>();
        

            /// <summary>
            /// Add object to object list
            /// </summary>
            /// <param name="addobj"></param>
            public void AddObject(Object addobj)
            {
                ObjectList.Add(addobj, null);
            }
        
        }

        
        /// <summary>
        /// Single grephic window mode 
        /// </summary>
        public enum DrawMode
        {
            Normal,
            OnlyTemp,
            DragMode,
            WindowMode
        }
        /// <summary>
        /// Selection Layer aktiv modes
        /// </summary>
        public enum SelectionLayerMode
        {
            OnOneLayer,
            OnAllLayers
        }


        /// <summary>
        /// Pen types form the standard coloring pen list
        /// </summary>
        public enum PenTypes
        {
            PenUser,PenWhite,PenLightGray,PenDarkGray,PenBlack,PenRed,PenGreen,PenYellow,PenMagenta,PenBlue
        }
        /// <summary>
        /// Brush types form the standard coloring brush list
        /// </summary>
        public enum BrushTypes
        {
            BrushUser,BrushWhite,BrushLightGray,BrushDarkGray,BrushBlack,BrushLightGreen,BrushLightPink,
            BrushWhiteSmoke,BrushRed,BrushGreen,BrushYellow,BrushMagenta
        }


        /// <summary>
        /// test gc
        /// </summary>
        public static GraphicCanvas TESTGC = null;

        /// <summary>
        /// reference to global part of interface        
        /// </summary>
        public GraphicManagerClass OwnGM = null;
        /// <summary>
        /// flag to indictae use of clipping
        /// </summary>
        private bool UseClipping = true;
        
        /// <summary>
        /// active draw container control
        /// </summary>
        private Control DrawControl = null;    
        /// <summary>
        /// active graphics instance for DC
        /// </summary>
        public Graphics GraphicsControl = null;

        /// <summary>
        /// flag indicated USED
        /// </summary>
        public bool IsUsed = true;

        /// <summary>
        /// flag indicating printable object
        /// </summary>
        public bool IsPrintable = true;
        /// <summary>
        /// List with master objects
        /// </summary>
        private GMGeomList TheList = null;
        /// <summary>
        /// List with active temporary objects
        /// </summary>
        private GMGeomList TempList = null;
        /// <summary>
        /// List with active driving objects
        /// </summary>
        private GMGeomList DrivingList = null;
        /// <summary>
        /// List with active map objects
        /// </summary>
        private GMGeomList MapList = null;


        /// <summary>
        /// width of container
        /// </summary>
        public Int32 DrawWindowWidth = 0;
        /// <summary>
        /// height of container
        /// </summary>
        public Int32 DrawWindowHeight = 0;

        /// <summary>
        /// highest main offset x value
        /// </summary>
        public Double HighestMainOffsetX = 0.0;
        /// <summary>
        /// highest main offset y value
        /// </summary>
        public Double HighestMainOffsetY = 0.0;

        public Double HighestMainRotation = 0.0;

        /// <summary>
        /// global base point
        /// </summary>
        private Double BASEx1 = 0.0;
        /// <summary>
        /// global base point
        /// </summary>
        private Double BASEy1 = 0.0;
        /// <summary>
        /// global zoom factor
        /// </summary>
        private Double ZOOM1 = 1.0;
        /// <summary>
        /// global pan factors
        /// </summary>
        private Double PANx1 = 0.0;
        /// <summary>
        /// global pan factors
        /// </summary>
        private Double PANy1 = 0.0;

        public Pen UserPen = new Pen(Color.Black, 1.0f);
        public Brush UserBrush = Brushes.Black;

        private Double DrawLineWidth = 0.1;
        private Double WidthFactor = 20.0;
        public bool UseHeightNegation = true;
        public String LastSelectionString = "";
        public List<CoordSystem> CoordSystemStack = new List<CoordSystem>();

        private Double masstabWertX = 1.0;
        private Double masstabWertY = 1.0;

        public Double HighlightPointX = 0.0;
        public Double HighlightPointY = 0.0;
        public Boolean HighlightPointUse = false;
        public String HighlightString = "";
        public Double ClipMinX = 0.0;
        public Double ClipMinY = 0.0;
        public Double ClipMaxX = 0.0;
        public Double ClipMaxY = 0.0;
        /// <summary>
        /// factor of ten pixels in the unit of the objects
        /// used to calculate the size of texts
        /// </summary>
        public Double FactorTenPixels = 1.0;


        public Boolean UseAdaptiveSizeSTANDARD = false;
        public Double OnePixelWidth = 1.0;
        /// <summary>
        /// control flag
        /// </summary>
        public Boolean UseAdaptiveSize = false;
        public Boolean UseAdaptiveTextSize = false;
        public Boolean UseAdaptiveTextSizeSTANDARD = false;
        public Boolean UseTextSizeControl = false;
        
        public Boolean UseTextDrawing = true;


        private Boolean FillMode = true;
        private Boolean BorderlineMode = true;
        
        private Boolean SelectMode = false;
        private Boolean CurrentDrawModeActive = true;
        private Boolean CurrentSelectionMode = true;


        /// <summary>
        /// selection identification width
        /// </summary>
        public Double SelectionWidth = 3.0;

        /// <summary>
        /// flag to use high quality rendering, mainly for bitmaps
        /// </summary>
        public Boolean FlagUseHighQuality = false;

        private Boolean DrawSecondPart = true;

        /// <summary>
        /// draw mode
        /// </summary>
        public DrawMode CurrentDrawMode = DrawMode.Normal;

        public Boolean OneRedrawCall = false;
        public Single TempWindowMinX = 0.0f;
        public Single TempWindowMinY = 0.0f;
        public Single TempWindowMaxX = 0.0f;
        public Single TempWindowMaxY = 0.0f;
                   

        private Boolean SizeCalculation = false;

        private PenTypes CurrentPenType = PenTypes.PenBlack;
        private BrushTypes CurrentBrushTypeONE = BrushTypes.BrushBlack;        
        private BrushTypes CurrentBrushTypeTWO = BrushTypes.BrushBlack;


        /// <summary>
        /// list with drawing groups
        /// </summary>
        public static List<DrawingGroup> DrawingGroupList = new List<DrawingGroup>();
        
        /// <summary>
        /// current drawing group used for addition objects into a temp group
        /// </summary>
        public static DrawingGroup CurrentDrawingGroup = null;

        /// <summary>
        /// complete layer table containing ALL created layer at program start
        /// </summary>
        public Dictionary<Object,DrawingLayer> GlobalLayerTable = new Dictionary<object, DrawingLayer>();

        /// <summary>
        /// flag to use selection layers
        /// </summary>
        public Boolean UseSelectionLayer = false;
        /// <summary>
        /// flag to use addition layers
        /// </summary>
        public Boolean UseAdditionLayer = false;
        /// <summary>
        /// flag tell sel layer mode
        /// </summary>
        public SelectionLayerMode CurrentSelectionLayerMode = SelectionLayerMode.OnOneLayer;


        /// <summary>
        /// list of selection layers
        /// </summary>
        public List<DrawingLayer> CurrentSelectionLayers = new List<DrawingLayer>();
        /// <summary>
        /// list of addition layers        
        /// </summary>
        public List<DrawingLayer> CurrentAdditionLayers = new List<DrawingLayer>();

        /// <summary>
        /// list of display layer
        /// </summary>
        public List<DrawingLayer> CurrentDisplayLayers = new List<DrawingLayer>();
        
        /// <summary>
        /// selections by selection table with type as index
        /// </summary>
        private Dictionary<Type, Type> SELECTIONTABLE = new Dictionary<Type, Type>();
        /// <summary>
        /// flag inidicating a selection on
        /// </summary>
        private Boolean SELECTIONON = false;

        #endregion

        #region general, init, gci
                        
        /// <summary>
        /// constructor of this class
        /// </summary>
        public GraphicCanvas()
        {
            //create object lists
            TheList = new GMGeomList();
            TheList.GC = this;
            TempList = new GMGeomList();
            TempList.GC = this;
            DrivingList = new GMGeomList();
            DrivingList.GC = this;
            MapList = new GMGeomList();
            MapList.GC = this;
        }

        /// <summary>
        /// setting the back ground color 
        /// </summary>
        /// <param name="col"></param>
        public virtual void SetBackgroundColor(Color col)
        {
        }

        /// <summary>
        /// switch off clipping
        /// </summary>
        public void SetClipControlOff()
        {
            //flag set
            UseClipping = false;
        }

        /// <summary>
        /// switch on clipping
        /// </summary>
        public void SetClipControlOn()
        {
            //flag set
            UseClipping = true;
        }



        /// <summary>
        /// uses a container control as draw window
        /// for all drawing operations
        /// </summary>
        public virtual Graphics GetGraphics()
        {
            return null;
        }


        /// <summary>
        /// write accessor for draw control
        /// </summary>
        public Control DC
        {
            set
            {
                DrawControl = value;
            }
        }

        /// <summary>
        /// get accessor for actual graphics
        /// </summary>
        /// <returns></returns>
        public Graphics GC()
        {
            // The graphics object is created once from the draw control and then reused. DC must
            // be set before the first call if GraphicsControl is still null.
            if (GraphicsControl == null)
                GraphicsControl = DrawControl.CreateGraphics();

            return GraphicsControl;
        }

        /// <summary>
        /// this is the surrounding list with all objects
        /// </summary>
        public GMGeomList GL
        {
            get
            {
                return TheList;                
            }

            set
            {
                TheList = value;
            }
        }

        /// <summary>
        /// this is the surrounding list with all active temp objects
        /// </summary>
        public GMGeomList TGL
        {
            get
            {
                return TempList;
            }            
        }

        /// <summary>
        /// this is the surrounding list with all driving objects
        /// </summary>
        public GMGeomList DGL
        {
            get
            {
                return DrivingList;
            }    
        }
        
        /// <summary>
        /// this is the surrounding list with all map objects
        /// </summary>
        public GMGeomList MGL
        {
            get
            {
                return MapList;
            }
        }

        /// <summary>
        /// invokes the start draw operatiopn for the master list
        /// </summary>
        public void StartDrawing()
        {
            // The map list is not reset here, so map objects survive a new drawing pass.
            GL.GLInit();
            TGL.GLInit();
            DGL.GLInit();

            //init layer
            InitLayerObjectlists();
        }
      
        /// <summary>
        /// stop drawing of master list
        /// </summary>
        public void StopDrawing()
        {
            // A layer that got no objects between StartDrawing and StopDrawing is removed from the
            // global table.
            RemoveUnusedLayers();
        }
   
        #endregion

        #region basic control

        /// <summary>
        /// write accessor for member
        /// BASEx1
        /// </summary>
        public Double BaseXCoord
        {
            get
            {
                return BASEx1;
            }
            set
            {
                BASEx1 = value;
            }
        }

        /// <summary>
        /// write accessor for member
        /// BASEy1
        /// </summary>
        public Double BaseYCoord
        {
            get
            {
               return BASEy1;
            }
            set
            {
                BASEy1 = value;
            }
        }

        /// <summary>
        /// write accessor for member
        /// ZOOM1
        /// </summary>
        public Double ZOOMFactor
        {
            get
            {
                return ZOOM1;
            }
            set
            {
                ZOOM1 = value;
            }
        }

        /// <summary>
        /// write accessor for member
        /// PANx1
        /// </summary>
        public Double PANFactorX
        {
            get
            {
                return PANx1;
            }
            set
            {
                PANx1 = value;
            }
        }

        /// <summary>
        /// write accessor for member
        /// PANy1
        /// </summary>
        public Double PANFactorY
        {
            get
            {
                return PANy1;
            }
            set
            {
                PANy1 = value;
            }
        }


        /// <summary>
        /// write accessor for drawLineWidth
        /// </summary>
        public Double CurrentWidth
        {
            get
            {
               return DrawLineWidth;
            }
            set
            {
                // The stored width is the given value divided by the width factor, so changing
                // CurrentWidthFactor later does not rescale the stored width. Example: 2.0 / 20 =
                // 0.1.
                DrawLineWidth = value / WidthFactor;
            }
        }

        /// <summary>
        /// write accessor for WidthFactor
        /// </summary>
        public Double CurrentWidthFactor
        {
            get
            {
                return WidthFactor;
            }
            set
            {
                WidthFactor = value;
            }
        }

        /// <summary>
        /// write accessor for MasstabValueX
        /// </summary>
        public Double MasstabValueX
        {
            get
            {
                return masstabWertX;
            }
            set
            {
                masstabWertX = value;
            }
        }
        /// <summary>
        /// write accessor for MasstabValueY
        /// </summary>
        public Double MasstabValueY
        {
            get
            {
                return masstabWertY;
            }
            set
            {
                masstabWertY = value;
            }
        }



        /// <summary>
        /// calculates the pixel width
        /// </summary>
        public void CalculateOnePixelWidth()
        {
            // The pixel width is only recalculated when a graphics object exists; otherwise
            // OnePixelWidth keeps its last value (1.0 at start).
            if (GraphicsControl != null)
            {
                try
                {
                    Double X1, Y1, X2, Y2;
                    // One window pixel is measured as the x distance between window points (0,0)
                    // and (1,1) in world units. Exceptions in the transform keep the old value.
                    TransformFromWindowToWorld(0, 0, out X1, out Y1);
                    TransformFromWindowToWorld(1, 1, out X2, out Y2);
                    OnePixelWidth = Math.Abs(X2 - X1);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// calculates the pixel width
        /// </summary>
        public Double CalculateOnePixelWidth(Graphics gp)
        {
            // If gp is null or the transform throws, 1.0 is returned as a neutral width.
            Double onepxw = 1.0;
            try
            {
                if (gp != null)
                {
                    Double X1, Y1, X2, Y2;
                    TransformFromWindowToWorld(0, 0, out X1, out Y1, gp);
                    TransformFromWindowToWorld(1, 1, out X2, out Y2, gp);
                    onepxw = Math.Abs(X2 - X1);
                }
            }
            catch
            {
            }
            return onepxw;
        }

        /// <summary>
        /// sets the use adaptive size flag
        /// </summary>
        /// <param name="value"></param>
        public void SetUseAdaptiveSize(Boolean value)
        {
            UseAdaptiveSize = value;
            UseAdaptiveSizeSTANDARD = value;
        }

        /// <summary>
        /// sets the use adaptive text size flag
        /// </summary>
        /// <param name="value"></param>
        public void SetUseAdaptiveTextSize(Boolean value)
        {
            UseAdaptiveTextSize = value;
            UseAdaptiveTextSizeSTANDARD = value;
        }

        /// <summary>
        /// sets the use text size control
        /// </summary>
        /// <param name="value"></param>
        public void SetUseTextSizeControl(Boolean value)
        {
            UseTextSizeControl = value;
        }

        /// <summary>
        /// sets the use text drawing control
        /// </summary>
        /// <param name="value"></param>
        public void SetUseTextDrawing(Boolean value)
        {
            UseTextDrawing = value;
        }
        
        /// <summary>
        /// calculates the display selectionwidth size of an object selection width
        /// </summary>
        /// <param name="oldwidth"></param>        
        public Single GetSelectionWidthOrSize(Double oldwidth)
        {
            // The passed width is ignored; the selection width always comes from SelectionWidth.
            return GetPenWidthOrSize(SelectionWidth);                
        }


        /// <summary>
        /// calculates the display line width and text size of an object with a given width
        /// including the size adaption or not
        /// </summary>
        /// <param name="oldwidth"></param>        
        public Single GetPenWidthOrSize(Double oldwidth)
        {
            Single newwidth = 0.0f;
            Boolean asize;

            //check adaption
            asize = UseAdaptiveSize;
            // With adaptive size, the width is measured in screen pixels. Values up to 1.01 count
            // as tenths of a pixel: 0.5 gives OnePixelWidth * 0.05, while 3 gives OnePixelWidth *
            // 3.
            if (asize)
            {
                //check object size
                if (oldwidth < 1.01)
                {
                    newwidth = (Single)(OnePixelWidth * oldwidth / 10.0);
                }
                else
                {
                    newwidth = (Single)(OnePixelWidth * oldwidth);
                }
            }
            else
            {
                //use the object property
                newwidth = (Single)oldwidth;
            }
            
            return newwidth;
        }

        /// <summary>
        /// calculates the display text size of an object with a given width
        /// </summary>
        /// <param name="oldwidth"></param>        
        public Single GetTextSize(Double oldwidth)
        {
            Single newwidth = 0.0f;

            // The text size is always scaled by the pixel width, with no adaptive flag involved.
            newwidth = (Single)(OnePixelWidth * oldwidth);
            
            return newwidth;
        }


        


        #endregion

        #region drawing


        /// <summary>
        /// checks a point if it is inside the clip region
        /// (always true if clipping is switched off)
        /// </summary>
        public Boolean IsInsideClip(Double xc, Double yc)
        {
            // With clipping off, every point counts as inside. The bounds are inclusive.
            return (   
                     !UseClipping
                     || ((xc >= ClipMinX)
                           && (xc <= ClipMaxX) 
                           && (yc >= ClipMinY) 
                           && (yc <= ClipMaxY)));
        }

        /// <summary>
        /// update clip region
        /// </summary>
        public void LoadClipRegion()
        {
            Double X1, Y1, X2, Y2;
            
            // This needs GraphicsControl to be set. The bounds are in the units of the graphics
            // object's current transform.
            ClipMaxY = GraphicsControl.VisibleClipBounds.Y + GraphicsControl.VisibleClipBounds.Height;
            ClipMinX = GraphicsControl.VisibleClipBounds.X;
            ClipMinY = GraphicsControl.VisibleClipBounds.Y;
            ClipMaxX = GraphicsControl.VisibleClipBounds.X + GraphicsControl.VisibleClipBounds.Width;

            TransformFromWindowToWorld(0, 0, out X1, out Y1);
            // FactorTenPixels is the world width of ten window pixels along x, taken before the
            // clip bounds are shifted.
            TransformFromWindowToWorld(10, 0, out X2, out Y2);

            FactorTenPixels = Math.Abs(X2 - X1);

            //increase values for line width compensation
            ClipMinX = ClipMinX + GL.LocalCoordSystem.MainOffsetX;
            ClipMinY = ClipMinY + GL.LocalCoordSystem.MainOffsetY;
            ClipMaxX = ClipMaxX + GL.LocalCoordSystem.MainOffsetX;
            ClipMaxY = ClipMaxY + GL.LocalCoordSystem.MainOffsetY;
        }


        /// <summary>
        /// calcuates the dimension factor x/y        
        /// </summary>
        public Double CalculateMYFactor()
        {
            Double ret;

            //calc each
            ret = masstabWertX / masstabWertY;

            //return
            return ret;
        }

        #endregion
        
        #region Coordinate System Support


        /// <summary>
        /// sets the new base coordinate as current bottom left value
        /// </summary>
        public void CalculateAndSetBasePoint()
        {
            //calculate the borders first
            GL.CalculateGeomBorder();

            //always check this option with geometrie
            if (UseHeightNegation)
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
        /// sets the new base coordinate as current bottom left value
        /// </summary>
        public void CalculateAndSetHighestBasePoint()
        {
            //calculate the borders first
            CalculateGeomBorder();

            //always check this option with geometrie
            if (UseHeightNegation)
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
        #endregion

        #region draw parms

        /// <summary>
        /// sets the option to fill or outline(no fill) 
        /// </summary>
        /// <param name="value"></param>
        public void SetFillMode(Boolean value)
        {
            FillMode = value;
        }

        /// <summary>
        /// gets the used mode of fill or outline(no fill) 
        /// </summary>
        public Boolean GetFillMode()
        {
            return FillMode;
        }

        /// <summary>
        /// sets the option to use borders
        /// </summary>
        /// <param name="value"></param>
        public void SetBorderlineMode(Boolean value)
        {
            BorderlineMode = value;
        }

        /// <summary>
        /// gets the option to use borders
        /// </summary>
        public Boolean GetBorderlineMode()
        {
            return BorderlineMode;
        }

        /// <summary>
        /// sets the option to use selection mode
        /// </summary>
        /// <param name="value"></param>
        public void SetSelectMode(Boolean value)
        {
            SelectMode = value;
        }

        /// <summary>
        /// gets the flag of selection mode
        /// </summary>
        public Boolean GetSelectMode()
        {
            return SelectMode;
        }

        /// <summary>
        /// sets the current draw mode bool value
        /// </summary>
        /// <param name="value"></param>
        public void SetCurrentDrawModeActive(Boolean value)
        {
            CurrentDrawModeActive = value;
        }

        /// <summary>
        /// gets the current draw mode bool value
        /// </summary>
        public Boolean GetCurrentDrawModeActive()
        {
            return CurrentDrawModeActive;
        }

        /// <summary>
        /// sets the current selection mode bool value
        /// </summary>
        /// <param name="value"></param>
        public void SetCurrentSelectionModeActive(Boolean value)
        {
            CurrentSelectionMode = value;
        }

        /// <summary>
        /// gets the current selection mode bool value
        /// </summary>
        public Boolean GetCurrentSelectionModeActive()
        {
            return CurrentSelectionMode;
        }

        /// <summary>
        /// sets the drawring quality
        /// </summary>
        public void SetHighQualityOn()
        {
            FlagUseHighQuality = true;
        }

        /// <summary>
        /// sets the drawring quality
        /// </summary>
        public void SetHighQualityOff()
        {
            FlagUseHighQuality = false;
        }

        /// <summary>
        /// sets the drawring quality with a bool value true/false
        /// </summary>
        public void SetHighQuality(Boolean value)
        {
            // This sets DrawSecondPart, not FlagUseHighQuality, so it does not affect the quality
            // chosen in DrawAllElements.
            DrawSecondPart = value;
        }

        /// <summary>
        /// sets drawing mode
        /// </summary>
        /// <param Name="mode"></param>
        public void SetDrawMode(DrawMode mode)
        {
            CurrentDrawMode = mode;
        }

        /// <summary>
        /// sets window mode
        /// </summary>
        public void StartWindowMode()
        {
            CurrentDrawMode = DrawMode.WindowMode;
        }

        /// <summary>
        /// stop window mode
        /// </summary>
        public void StopWindowMode()
        {
            Double TempWindowMinxAdjust;
            Double TempWindowMinyAdjust;
            Double TempWindowMaxxAdjust;
            Double TempWindowMaxyAdjust;
            Boolean useit;
            Double factor;

            //rest mode
            CurrentDrawMode = DrawMode.Normal;
            //determine xiv value
            TempWindowMinxAdjust = Math.Min(TempWindowMinX, TempWindowMaxX);
            TempWindowMaxxAdjust = Math.Max(TempWindowMinX, TempWindowMaxX);
            //determine ynv value
            TempWindowMinyAdjust = Math.Min(TempWindowMinY, TempWindowMaxY);
            TempWindowMaxyAdjust = Math.Max(TempWindowMinY, TempWindowMaxY);
            
            //useit : dimension is greater than 3 deg?
            useit = ((TempWindowMaxxAdjust-TempWindowMinxAdjust)>3.0)
                    && ((TempWindowMaxyAdjust-TempWindowMinyAdjust)>3.0);
        
            //check useit
            if (useit)
            {
                //claculate factor
                factor = Math.Min(DrawWindowWidth / Math.Abs(TempWindowMaxxAdjust - TempWindowMinxAdjust),
                                  DrawWindowHeight / Math.Abs(TempWindowMaxyAdjust - TempWindowMinyAdjust));


                //do it
                PANFactorX = (PANFactorX - TempWindowMinxAdjust) * factor;
                PANFactorY = (PANFactorY - TempWindowMinyAdjust) * factor;
                // The zoom factor is multiplied, never replaced, because the window was measured
                // in pixels of the current view.
                ZOOMFactor = ZOOMFactor * factor;

                //set base point to x middle of frame
                PANFactorX = PANFactorX + (DrawWindowWidth - Math.Abs(TempWindowMaxxAdjust - TempWindowMinxAdjust) * factor) / 2.0;
                //set base point to y middle of frame
                PANFactorY = PANFactorY + (DrawWindowHeight - Math.Abs(TempWindowMaxyAdjust - TempWindowMinyAdjust) * factor) / 2.0;
            }
            
        }

        /// <summary>
        /// stop zoom all and calculate display factors
        /// </summary>
        public void StopZoomAllMode()
        {
            Double factor;
            Double X1, Y1, X2, Y2;
            Boolean useit;

            //reset mode
            CurrentDrawMode = DrawMode.Normal;

            //compute one activation value
            X1 = Math.Min(TempWindowMinX, TempWindowMaxX);
            //activation value for y
            Y1 = Math.Min(TempWindowMinY, TempWindowMaxY);
            X2 = Math.Max(TempWindowMinX, TempWindowMaxX);
            Y2 = Math.Max(TempWindowMinY, TempWindowMaxY);

            // A zero width or height gives an infinite ratio (double division by zero), and both
            // zero gives NaN; the range check below then rejects the factor.
            factor = Math.Min(DrawWindowWidth / Math.Abs(X2 - X1),
                              DrawWindowHeight / Math.Abs(Y2 - Y1));

            //check for a usable factor
            useit = (Math.Abs(factor) > 0.00001) && (Math.Abs(factor) < 1.7976931348623158e+307);

            if (useit)
            {
                //do it
                PANFactorX = (0 - X1) * factor;
                // Without height negation the y axis runs the other way. The pan is then taken
                // from the negated minimum plus the full scaled height.
                if (UseHeightNegation)
                {
                    PANFactorY = (0 - Y1) * factor;
                }
                else
                {
                    PANFactorY = (0 + Y1) * factor * -1.0;
                    PANFactorY = PANFactorY + Math.Abs(Y2 - Y1) * factor;
                }

                // The zoom is set only after both pans are computed; the centering below also uses
                // the new factor.
                ZOOMFactor = factor;

                //set base point to x middle of frame
                PANFactorX = PANFactorX + (DrawWindowWidth - Math.Abs(X2 - X1) * factor) / 2.0;
                //set base point to y middle of frame
                PANFactorY = PANFactorY + (DrawWindowHeight - Math.Abs(Y2 - Y1) * factor) / 2.0;
            }
        }
        
        /// <summary>
        /// makes a zoom maximal change if each object on display
        /// windows to see all the drawing
        /// </summary>
        /// <param name="gp"></param>
        public void ZoomAll(Graphics gp)
        {
            // The extents come from the last border calculation of the master list. If GL has no
            // geometry, they are whatever GMGeomList reports for an empty list.
            Double min_x = GL.GetMinX();
            Double min_y = GL.GetMinY();
            Double max_x = GL.GetMaxX();            
            Double max_y = GL.GetMaxY();   

            // The corners are transformed with the current view before the zoom, as
            // StopZoomAllMode expects window coordinates.
            TransformFromWorldToWindow(min_x, min_y, out min_x, out min_y, gp);

            TransformFromWorldToWindow(max_x, max_y, out max_x, out max_y, gp);

            
            // The conversion to float can lose precision for very large window coordinates.
            TempWindowMinX = (float)min_x;
            TempWindowMinY = (float)min_y;
            TempWindowMaxX = (float)max_x;
            TempWindowMaxY = (float)max_y;           
            StopZoomAllMode();
            
        }

        /// <summary>
        /// makes a zoom to the extents given by two points
        /// </summary>
        /// <param name="gp"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        public void ZoomToExtents(Graphics gp, GeoPoint p1, GeoPoint p2)
        {
            bool invert;
            Double xmin, ymin, xmax, ymax;

            //order x values
            if (p1.X < p2.X)
            {
                xmin = p1.X;
                xmax = p2.X;
            }
            else
            {
                xmin = p2.X;
                xmax = p1.X;
            }

            //order y values
            invert = p1.Y < p2.Y;
            if (invert)
            {
                ymin = p1.Y;
                ymax = p2.Y;
            }
            else
            {
                ymin = p2.Y;
                ymax = p1.Y;
            }

            // After the transform the y values may swap order; StopZoomAllMode orders them again
            // with Min and Max.
            TransformFromWorldToWindow(xmin, ymin, out xmin, out ymin, gp);
            TransformFromWorldToWindow(xmax, ymax, out xmax, out ymax, gp);


            TempWindowMinX = (float)xmin;
            TempWindowMinY = (float)ymin;
            TempWindowMaxX = (float)xmax;
            TempWindowMaxY = (float)ymax;

            StopZoomAllMode();
        }


        /// <summary>
        /// makes a zoom maximal change if each object on display
        /// windows to see all the drawing
        /// </summary>
        /// <param name="gp"></param>
        /// <param name="offset">offset in pixel</param>
        public void ZoomAll(Graphics gp,int offset)
        {
            // The margin is kept in world units as a double, so a pixel width under one world
            // unit still gives a margin; e.g. 0.25 * 10 gives 2.5.
            Double margin = CalculateOnePixelWidth(gp) * offset;

            // The margin is added in world units on every side before the transform into window
            // coordinates.
            Double min_x = GL.GetMinX()-margin;
            Double min_y = GL.GetMinY()-margin;
            Double max_x = GL.GetMaxX()+margin;
            Double max_y = GL.GetMaxY()+margin;

            TransformFromWorldToWindow(min_x, min_y, out min_x, out min_y, gp);

            TransformFromWorldToWindow(max_x, max_y, out max_x, out max_y, gp);


            TempWindowMinX = (float)min_x;
            TempWindowMinY = (float)min_y;
            TempWindowMaxX = (float)max_x;
            TempWindowMaxY = (float)max_y;
            StopZoomAllMode();

        }

        
        /// <summary>
        /// is size calculation on
        /// </summary>
        /// <returns></returns>
        public Boolean IsSizeCalculationOn()
        {
            return SizeCalculation;
        }

        /// <summary>
        /// switch off size calculation
        /// </summary>
        public void SetSizeCalculationOff()
        {
            SizeCalculation = false;
        }

        /// <summary>
        /// switch on size calculation
        /// </summary>
        public void SetSizeCalculationOn()
        {
            SizeCalculation = true;
        }


        #endregion
                
        #region gedraw commands

        /// <summary>
        /// gets the current pen type
        /// </summary>
        /// <returns></returns>
        public PenTypes GetCurrentPenType()
        {
            return CurrentPenType;
        }
        /// <summary>
        /// sets the current pen type
        /// </summary>
        /// <param name="type"></param>
        public void SetCurrentPenType(PenTypes type)
        {
            CurrentPenType = type;
            // The concrete canvas applies the new pen at once; the brush setters below do the
            // same.
            SetPen();
        }


        /// <summary>
        /// gets the current brush type ONE
        /// </summary>
        /// <returns></returns>
        public BrushTypes GetCurrentBrushTypeOne()
        {
            return CurrentBrushTypeONE;
        }
        /// <summary>
        /// sets the current brush type ONE
        /// </summary>
        /// <param name="type"></param>
        public void SetCurrentBrushTypeOne(BrushTypes type)
        {
            CurrentBrushTypeONE = type;
            SetBrush();
        }

        /// <summary>
        /// gets the current brush type TWO
        /// </summary>
        /// <returns></returns>
        public BrushTypes GetCurrentBrushTypeTwo()
        {
            return CurrentBrushTypeTWO;
        }
        /// <summary>
        /// sets the current brush type TWO
        /// </summary>
        /// <param name="type"></param>
        public void SetCurrentBrushTypeTwo(BrushTypes type)
        {
            CurrentBrushTypeTWO = type;
            SetBrush();
        }
   

        /// <summary>
        /// sets the brush types for gradient color lines
        /// </summary>
        /// <param name="typeone"></param>
        /// <param name="typetwo"></param>
        public void SetCurrentBrushTypeGradient(BrushTypes typeone, BrushTypes typetwo)
        {            
            // Both brush types are stored without calling SetBrush, so the concrete brush changes
            // only on a later SetBrush call.
            CurrentBrushTypeONE = typeone;
            CurrentBrushTypeTWO = typetwo;            
        }


        #endregion

        #region geom basic drawing
                

        /// <summary>
        /// check of geom list and create a border line
        /// for each geometrie in the list
        /// </summary>
        /// <returns></returns>
        public Boolean CalculateGeomBorder()
        {            
            this.GL.CalculateGeomBorder();
            return this.GL.DrawData;
        }


        #endregion

        #region drawAll


        /// <summary>
        /// draws all lists without a given graphics object (no operation in this canvas)
        /// </summary>
        public void DrawAllElements()
        {
        }

        /// <summary>
        /// draws all lists with a given graphics object
        /// </summary>
        /// <param name="graph"></param>
        public void DrawAllElements(Graphics graph)
        {
            Boolean UseAdaptiveSizeSAV;
            Boolean UseAdaptiveTextSizeSAV;
            Boolean DrawModeActiveSAV;

            //only used and printable canvases are drawn
            if (IsUsed && IsPrintable)
            {
                // In OnlyTemp mode, only the temporary, driving and map lists are redrawn over the
                // existing picture. OneRedrawCall forces one full redraw instead.
                if ((CurrentDrawMode == DrawMode.OnlyTemp) && (OneRedrawCall == false))
                {
                    // The passed graphics object replaces the stored one, so later GC() calls
                    // return this graphics object.
                    GraphicsControl = graph;

                    //save settings
                    UseAdaptiveSizeSAV = UseAdaptiveSize;
                    UseAdaptiveTextSizeSAV = UseAdaptiveTextSize;
                    DrawModeActiveSAV = GetCurrentDrawModeActive();

                    UseAdaptiveSize = true;
                    UseAdaptiveTextSize = true;
                    SetCurrentDrawModeActive(true);

                    //draw temporary lists
                    TempList.DrawTemp(this, TheList);
                    DrivingList.DrawTemp(this, TheList);
                    MapList.DrawTemp(this, TheList);

                    //restore settings
                    UseAdaptiveSize = UseAdaptiveSizeSAV;
                    UseAdaptiveTextSize = UseAdaptiveTextSizeSAV;
                    SetCurrentDrawModeActive(DrawModeActiveSAV);
                }
                else
                {
                    // In the full redraw, Init and the quality setting must come before any
                    // drawing, because the concrete canvas prepares the graphics there.
                    Init(graph);

                    //select quality
                    if (FlagUseHighQuality)
                    {
                        SetQualityHigh();
                    }
                    else
                    {
                        SetQualityLow();
                    }

                    //check size calculation
                    if (IsSizeCalculationOn())
                    {
                        CalculateGeomBorder();
                    }

                    ResetTransform();

                    //draw all
                    TheList.Draw(this);

                    //check and 
                    if (OwnGM.UseGraphicMode == GraphicManagerClass.GraphicMode.DisplayMode)
                    {
                        // In display mode, the map list is drawn over the master list after it.
                        MapList.DrawTemp(this, TheList);
                    }
                }
            }
        }

         
        /// <summary>
        /// draw a couple of test objects
        /// </summary>
        /// <param name="graph"></param>
        public void DrawTestElements(Graphics graph)
        {
            Int32 ypos;
            Single xsize, ysize;

            Init(graph);
            GetSize(out xsize, out ysize);

            //enable border lines
            SetBorderlineMode(true);

            //lines
            SetCurrentPenType(PenTypes.PenDarkGray);

            //set light gray and draw
            SetCurrentBrushTypeOne(BrushTypes.BrushLightGray);
            DrawRectangle(100, 100, 200, 200);

            //set dark gray
            SetCurrentBrushTypeOne(BrushTypes.BrushDarkGray);

            ypos = 0;
            while (ypos < 1000)
            {
                DrawLine(0, ypos, 1000, 1000);
                ypos = ypos + 20;
            }

            //load black pen and set border for fill
            SetCurrentPenType(PenTypes.PenBlack);
            SetCurrentBrushTypeOne(BrushTypes.BrushLightGray);
            DrawRectangle(250, 100, 350, 200);

            //disable border lines
            SetBorderlineMode(false);
            DrawRectangle(400, 100, 500, 200);
        }


        #endregion


        #region geom list drawing methods


        /// <summary>
        /// clears the object list of the master list
        /// </summary>
        public void GLInit()
        {
            // Only the object list of the master list is cleared; the temp, driving and map lists
            // are not touched.
            GL.GL.Clear();
        }
        /// <summary>
        /// calls the add group command in the master list
        /// </summary>
        public GMGeomList GLAddGroup()
        {
            return GL.GLAddGroup();
        }
        /// <summary>
        /// calls the ins group command in the master list
        /// </summary>
        public GMGeomList GLInsertGroup()
        {
            return GL.GLInsertGroup();
        }

        /// <summary>
        /// create a new master group an copy it to the top of redo list
        /// </summary>
        /// <returns></returns>        
        public GMGeomList CreateNewMainGroup()
        {
            GMGeomList hgl;                        

                //create new master list
                GL = new GMGeomList();

                //set graphics canvas
                GL.GC = this;

                //get value from gui
                hgl = GL;

            

            //give back
            return hgl;
        }

        /// <summary>
        /// add commands for pen with netgeos standards
        /// </summary>
        public void GLAddPBModes(PenTypes pentype, BrushTypes brushtype)
        {
            GL.GLAddPBModes(pentype, brushtype);
        }

        /// <summary>
        /// add commands for pen or brush with user standards
        /// </summary>
        public void GLAddPBUser(Pen pentype, Brush brushtype)
        {
            GL.GLAddPBUser(pentype, brushtype);
        }

        /// <summary>
        /// add commands for pen with netgeos standards
        /// </summary>
        public void GLAddBFModes(Boolean bordermode, Boolean fillmode)
        {
            GL.GLAddBFModes(bordermode, fillmode);
        }

        /// <summary>
        /// add commands for a geoline
        /// </summary>
        /// <param name="line"></param>
        public void GLAddLine(GeoLine line)
        {
            GL.GLAddLine(line);
        }


        /// <summary>
        /// add commands for a line
        /// </summary>
        /// <param name="pax"></param>
        public void GLAddLine(Double pax, Double pay, Double pex, Double pey)
        {
            GL.GLAddLine(pax, pay, pex, pey);
        }

        /// <summary>
        /// add commands for a line
        /// </summary>
        /// <param name="pax"></param>
        public void GLAddLine(Double pax, Double pay, Double pex, Double pey, Double width)
        {
            GL.GLAddLine(pax, pay, pex, pey, width);
        }

        /// <summary>
        /// add commands for an arc conected by three polyline points
        /// </summary>
        /// <param name="pax"></param>
        /// <param name="pay"></param>
        /// <param name="pex"></param>
        /// <param name="pey"></param>
        /// <param name="radius"></param>        
        public void GLAddArc(Double pax, Double pay, Double pex, Double pey, Double radius)
        {
            GL.GLAddArc(pax, pay, pex, pey, radius);
        }

        /// <summary>
        /// add commands for a circle
        /// </summary>
        /// <param name="px"></param>
        /// <param name="py"></param>
        /// <param name="radius"></param>
        public void GLAddCircle(Double px, Double py, Double radius)
        {
            GL.GLAddCircle(px, py, radius);
        }

        /// <summary>
        /// add commands for a polyline
        /// </summary>
        /// <param name="pline"></param>        
        public void GLAddPolyline(GeoObjectPolyline pline)
        {
            GL.GLAddPolyline(pline);
        }

        /// <summary>
        /// add commands for a polyline
        /// </summary>
        /// <param name="pline"></param>        
        /// <param name="width"></param>
        public void GLAddPolyline(GeoObjectPolyline pline, Double width)
        {
            GL.GLAddPolyline(pline, width);
        }

        /// <summary>
        /// add commands for a rectangle by coordinates
        /// </summary>
        /// <param name="pax"></param>
        public void GLAddRectCoord(Double pax, Double pay, Double pex, Double pey)
        {
            GL.GLAddRectCoord(pax, pay, pex, pey);
        }


        /// <summary>
        /// add commands for a rectangle by sizes
        /// </summary>
        /// <param name="px"></param>
        /// <param name="py"></param>
        /// <param name="sizex"></param>
        /// <param name="sizey"></param>
        public void GLAddRectSize(Double px, Double py, Double sizex, Double sizey)
        {
            GL.GLAddRectSize(px, py, sizex, sizey);
        }

        /// <summary>
        /// add commands for a text
        /// </summary>
        /// <param name="px"></param>
        /// <param name="py"></param>
        /// <param name="size"></param>
        /// <param name="text"></param>        
        public void GLAddText(Double px, Double py, Double size, String text)
        {
            GL.GLAddText(px, py, size, text);
        }

        /// <summary>
        /// add commands for a text
        /// </summary>
        /// <param name="px"></param>
        /// <param name="py"></param>
        /// <param name="size"></param>
        /// <param name="text"></param>        
        /// <param name="format"></param>
        public void GLAddText(Double px, Double py, Double size, String text, GMGeomText.Alignment format)
        {
            GL.GLAddText(px, py, size, text, format);
        }

        /// <summary>
        /// add commands for a text
        /// </summary>
        /// <param name="px"></param>
        /// <param name="py"></param>
        /// <param name="size"></param>
        /// <param name="angle"></param>
        /// <param name="text"></param>        
        public void GLAddText(Double px, Double py, Double size, Double angle, String text)
        {
            GL.GLAddText(px, py, size, angle,text);
        }

        /// <summary>
        /// add commands for a text
        /// </summary>
        /// <param name="px"></param>
        /// <param name="py"></param>
        /// <param name="size"></param>
        /// <param name="angle"></param>
        /// <param name="text"></param>       
        /// <param name="format"></param>
        public void GLAddText(Double px, Double py, Double size, Double angle, String text, GMGeomText.Alignment format)
        {
            GL.GLAddText(px, py, size, angle, text,format);
        }

        /// <summary>
        /// add commands for a text
        /// </summary>
        /// <param name="pxa"></param>
        /// <param name="pya"></param>
        /// <param name="pxe"></param>
        /// <param name="pye"></param>
        /// <param name="size"></param>
        /// <param name="text"></param>        
        public void GLAddText(Double pxa, Double pya, Double pxe, Double pye, Double size, String text)
        {
            GL.GLAddText(pxa, pya, pxe, pye, size, text);
        }

        /// <summary>
        /// add commands for a text
        /// </summary>
        /// <param name="pxa"></param>
        /// <param name="pya"></param>
        /// <param name="pxe"></param>
        /// <param name="pye"></param>
        /// <param name="size"></param>
        /// <param name="text"></param>        
        /// <param name="format"></param>
        public void GLAddText(Double pxa, Double pya, Double pxe, Double pye, Double size, String text, GMGeomText.Alignment format)
        {
            GL.GLAddText(pxa, pya, pxe, pye, size, text, format);
        }

        /// <summary>
        /// add commands for a text
        /// </summary>
        /// <param name="pxa"></param>
        /// <param name="pya"></param>
        /// <param name="pxe"></param>
        /// <param name="pye"></param>
        /// <param name="size"></param>
        /// <param name="angle"></param>
        /// <param name="text"></param>        
        public void GLAddText(Double pxa, Double pya, Double pxe, Double pye, Double size, Double angle, String text)
        {
            GL.GLAddText(pxa, pya, pxe, pye, size, angle, text);
        }
        /// <summary>
        /// add commands for a text
        /// </summary>
        /// <param name="pxa"></param>
        /// <param name="pya"></param>
        /// <param name="pxe"></param>
        /// <param name="pye"></param>
        /// <param name="size"></param>
        /// <param name="angle"></param>
        /// <param name="text"></param>        
        /// <param name="format"></param>
        public void GLAddText(Double pxa, Double pya, Double pxe, Double pye, Double size, Double angle, String text, GMGeomText.Alignment format)
        {
            GL.GLAddText(pxa, pya, pxe, pye, size, angle, text, format);
        }

        /// <summary>
        /// add a mark
        /// </summary>
        /// <param name="px"></param>
        /// <param name="py"></param>
        /// <param name="size"></param>
        public void GLAddPoint(Double px, Double py, Double size)
        {
            GL.GLAddPoint(px, py, size);
        }

        /// <summary>
        /// connects a performed list with an object by an generic type
        /// </summary>
        /// <param name="conobj"></param>
        public void GLSetConnectedObject(Object conobj)
        {
            GL.GLSetConnectedObject(conobj);
        }


        #endregion

        #region methods of canvas object


        /// <summary>
        /// measures the dimension in x/y for a text
        /// </summary>
        /// <param name="size"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public virtual SizeF MeasureText(Double size, String text)
        {
            return new SizeF();
        }
        /// <summary>
        /// measures the dimension in x/y for a text with a simple messurement for standard buttons
        /// it used the winform calculation
        /// </summary>
        /// <param name="size"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public virtual SizeF MeasureTextSimple(Double size, String text)
        {
            return new SizeF();
        }


        /// <summary>
        /// measures the dimension in x/y for a text with a simple messurement for standard buttons
        /// for the printing control
        /// </summary>
        /// <param name="size"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public virtual SizeF MeasureTextPrinting(Double size, String text)
        {
            return new SizeF();
        }


        /// <summary>
        /// opens the graphic line control function
        /// </summary>
        /// <param name="graph"></param>
        public virtual void Init(Graphics graph)
        {
        }

        /// <summary>
        /// close the graphic canvas
        /// </summary>
        public virtual void ResetTransform()
        {
        }

        /// <summary>
        /// init second part
        /// </summary>
        public virtual void InitTransform()
        {
        }

        /// <summary>
        /// init second part
        /// </summary>
        public virtual void AppendTransform()
        {
        }

        /// <summary>
        /// transformes a pixel coordinate in the screen to a world coordinate
        /// </summary>
        /// <param name="xc">x component of pixel vector</param>
        /// <param name="yc">y component of pixel vector</param>
        /// <param name="xcworld">x world coordinate</param>
        /// <param name="ycworld">y world coordinate</param>
        public virtual void TransformFromWindowToWorld(Double xc, Double yc, out Double xcworld, out Double ycworld, Graphics gp)
        {
            xcworld=xc;
            ycworld=yc;
        }

        /// <summary>
        /// transformes a pixel coordinate in the screen to a world coordinate
        /// </summary>
        /// <param name="xc">x component of pixel vector</param>
        /// <param name="yc">y component of pixel vector</param>
        /// <param name="xcworld">x world coordinate</param>
        /// <param name="ycworld">y world coordinate</param>
        public virtual void TransformFromWindowToWorld(Double xc, Double yc, out Double xcworld, out Double ycworld)
        {
            xcworld = xc;
            ycworld = yc;
        }

        /// <summary>
        /// transformes a pixel coordinate in the screen to a world coordinate
        /// </summary>
        /// <param name="xc">x component of pixel vector</param>
        /// <param name="yc">y component of pixel vector</param>
        /// <param name="xcworld">x world coordinate</param>
        /// <param name="ycworld">y world coordinate</param>
        public virtual void TransformFromScreenToWorld(Double xc, Double yc, out Double xcworld, out Double ycworld)
        {
            xcworld = xc;
            ycworld = yc;
        }


        /// <summary>
        /// transformes a a world coordinate to pixel coordinate in the screen
        /// </summary>
        /// <param name="xc">x component of world coordinate vector</param>
        /// <param name="yc">y component of world coordinate vector</param>
        /// <param name="xcworld">x pixel coordinate</param>
        /// <param name="ycworld">y pixel coordinate</param>
        public virtual void TransformFromWorldToWindow(Double xc, Double yc, out Double xcworld, out Double ycworld)
        {
            xcworld = xc;
            ycworld = yc;
        }


        /// <summary>
        /// transformes a a world coordinate to pixel coordinate in the screen
        /// </summary>
        /// <param name="xc">x component of world coordinate vector</param>
        /// <param name="yc">y component of world coordinate vector</param>
        /// <param name="xcworld">x pixel coordinate</param>
        /// <param name="ycworld">y pixel coordinate</param>
        public virtual void TransformFromWorldToWindow(Double xc, Double yc, out Double xcworld, out Double ycworld, Graphics gp)
        {
            xcworld = xc;
            ycworld = yc;
        }

        /// <summary>
        /// draws a line in the active graphic from pax,pay to pex,pey
        /// </summary>
        /// <param name="pax"></param>
        /// <param name="pay"></param>
        /// <param name="pex"></param>
        /// <param name="pey"></param>        
        public virtual Boolean DrawLine(Double pax, Double pay, Double pex, Double pey)
        {
            return false;
        }

        /// <summary>
        /// draws a wide line in the active graphic from pax,pay to pex,pey
        /// </summary>
        /// <param name="pax"></param>
        /// <param name="pay"></param>
        /// <param name="pex"></param>
        /// <param name="pey"></param>
        /// <param name="width"></param>
        public virtual Boolean DrawLine(Double pax, Double pay, Double pex, Double pey, Double width)
        {
            return false;
        }



        /// <summary>
        /// draws a circle in the active graphic
        /// </summary>
        /// <param name="px"></param>
        /// <param name="py"></param>
        /// <param name="radius"></param>
        /// <param name="width"></param>
        public virtual Boolean DrawCircle(Double px, Double py, Double radius, Double width)
        {
            return false;
        }

        /// <summary>
        /// draws a rectangle in the active graphic from pax,pay to pex,pey
        /// </summary>
        /// <param name="pax"></param>
        /// <param name="pay"></param>
        /// <param name="pex"></param>
        /// <param name="pey"></param>        
        public virtual void DrawRectangle(Double pax, Double pay, Double pex, Double pey)
        {            
        }

        /// <summary>
        /// draws a wide rectangle in the active graphic from pax,pay to pex,pey
        /// </summary>
        /// <param name="pax"></param>
        /// <param name="pay"></param>
        /// <param name="pex"></param>
        /// <param name="pey"></param>
        /// <param name="width"></param>
        public virtual void DrawRectangle(Double pax, Double pay, Double pex, Double pey, Double width)
        {
        }


        
        /// <summary>
        /// draws a line text in the active graphic from pax,pay to pex,pey
        /// </summary>
        /// <param name="px"></param>
        /// <param name="py"></param>        
        /// <param name="size"></param>        
        /// <param name="angle"></param>        
        /// <param name="text"></param>
        /// <param name="format"></param>        
        public virtual void DrawText(Double px, Double py, Double size, Double angle, String text, GMGeomText.Alignment format)
        {
        }

        /// <summary>
        /// draws a line text in the active graphic from pax,pay to pex,pey
        /// </summary>
        /// <param name="pxa"></param>
        /// <param name="pya"></param>
        /// <param name="pxe"></param>
        /// <param name="pye"></param>
        /// <param name="size"></param>        
        /// <param name="angle"></param>        
        /// <param name="text"></param>        
        /// <param name="format"></param>        
        /// <param name="checkSize"></param>        
        public virtual void DrawText(Double pxa, Double pya, Double pxe, Double pye, Double size, Double angle, String text, GMGeomText.Alignment format, Boolean checkSize)
        {
        }

        /// <summary>
        /// draws a line text in the active graphic from pax,pay to pex,pey
        /// in a second try
        /// </summary>
        /// <param name="pxa"></param>
        /// <param name="pya"></param>
        /// <param name="pxe"></param>
        /// <param name="pye"></param>
        /// <param name="size"></param>        
        /// <param name="angle"></param>        
        /// <param name="text"></param>        
        /// <param name="format"></param>        
        public virtual void DrawTextV2(Double pxa, Double pya, Double pxe, Double pye, Double size, Double angle, String text, GMGeomText.Alignment format)
        {
        }


   

        /// <summary>
        /// draws an arc in the active graphic children with par value
        /// Error in drawing can produce an exception
        /// </summary>
        /// <param name="pax">absolute x coordinate</param>
        /// <param name="pay">absolute y coordinate</param>
        /// <param name="pex">end x coordinate</param>
        /// <param name="pey">gipper x coordinate</param>
        /// <param name="radius">arc radius</param>
        /// <param name="arcangle">arc angle</param>
        /// <param name="width">linewidth</param>
        public virtual void DrawArc(double pax, double pay, double pex, double pey, double radius, double arcangle, double width)
        {            
        }


        /// <summary>
        /// draw the polyline
        /// </summary>
        /// <param name="pline"></param>
        public virtual Boolean DrawPolyline(GeoObjectPolyline pline, Double width)
        {
            return false;
        }



        /// <summary>
        /// draw a triangle
        /// </summary>
        /// <param name="tri">geomtriangle objtct</param>
        /// <param name="width">width of triangle</param>
        /// <returns>true if ok</returns>
        public virtual Boolean DrawTriangle(GMGeomTriangle tri, Double width)
        {
            return false;
        }

        /// <summary>
        /// draw a oconnected curve drawing
        /// </summary>
        /// <param name="ccurve">connected curve</param>        
        /// <param name="width">width of objects</param>
        /// <returns>true if ok</returns>
        public virtual Boolean DrawConnectedCurve(GeoConnectedCurve ccurve, Double width)
        {
            return false;
        }

        /// <summary>
        /// draw an image with the image useing opacity
        /// </summary>
        /// <param name="pax">start point on screen</param>
        /// <param name="pay">start point on screen</param>
        /// <param name="pex">end point on screen</param>
        /// <param name="pey">end point on screen</param>
        /// <param name="angle">view angle (aus master bild)</param>
        /// <param name="anglex">horizontal angle measured to x-axis (absolut)</param>
        /// <param name="angley">vert angle measured to y-axis (absolut)</param>
        /// <param name="opacity">opacity of the image (streuung)</param>
        /// <param name="image">image itself</param>
        public virtual void DrawBitmap(Double pax, Double pay, Double pex, Double pey, Double angle, Double anglex, Double angley, Double opacity, System.Drawing.Bitmap image)
        {
        }


        /// <summary>
        /// gets the drawing size in pixel of the active drawing
        /// </summary>
        /// <param name="xsize"></param>
        /// <param name="ysize"></param>
        public virtual void GetSize(out Single xsize, out Single ysize)
        {
            xsize = 0;
            ysize = 0;
            
        }
        /// <summary>
        /// switches the pen in the graphic canvas        
        /// </summary>
        public virtual void SetPen()
        {                        
        }


        /// <summary>
        /// switches the brush in the graphic canvas        
        /// </summary>
        public virtual void SetBrush()
        {
        }


        /// <summary>
        /// set the quality of the graphic output high
        /// </summary>
        public virtual void SetQualityHigh()
        {
        }

        /// <summary>
        /// set the quality of the graphic output simple
        /// </summary>
        public virtual void SetQualityLow()
        {
        }


        #endregion

        #region drawingGroups + layers


        /// <summary>
        /// returns the group from an object
        /// </summary>
        /// <param name="checkobj"></param>
        /// <returns></returns>
        public static DrawingGroup GetObjectDrawingGroup(GMGeomBase checkobj)
        {
            DrawingGroup actgroup;

            
            // A group is its own group. Other objects are looked up by index, so GroupINDEX must
            // be a valid index in the static list or the lookup throws.
            if (checkobj is GraphicCanvas.DrawingGroup)
            {
                actgroup = (DrawingGroup)checkobj;
            }
            else if (checkobj.GroupINDEX >= 0)
            {
                actgroup = DrawingGroupList[checkobj.GroupINDEX];
            }
            else
            {
                actgroup = null;
            }
            

            //give back
            return actgroup;
        }

        /// <summary>
        /// starts a drawing group an inti it with default attributes
        /// </summary>
        public static void DrawingGroupSTART()
        {
            //create new
            CurrentDrawingGroup = new DrawingGroup();

            //set index
            CurrentDrawingGroup.Index = DrawingGroupList.Count;
            
            //add new to
            DrawingGroupList.Add(CurrentDrawingGroup);
        }

        /// <summary>
        /// stops a drawing group
        /// </summary>
        public static void DrawingGroupSTOP()
        {
            //store group in list of current groups
            CurrentDrawingGroup = null;
        }


        /// <summary>
        /// adds an object to a drawing group
        /// </summary>
        public static void DrawingGroupADD(GMGeomBase addobj)
        {
            if (CurrentDrawingGroup != null)
            {
                // ObjectList is never created in the shown code, so it must be set before objects
                // are added to a group.
                CurrentDrawingGroup.ObjectList.Add(addobj);

                //set index
                addobj.GroupINDEX = CurrentDrawingGroup.Index;            
            }
        }

        #endregion

        #region drawingLayers + layer commands

        /// <summary>
        /// get all layer categories in a list collection
        /// </summary>
        /// <returns></returns>
        public List<String> GetLayerCategoryList()
        {
            List<String> nv = new List<String>();
            foreach (DrawingLayer valx in GlobalLayerTable.Values)
            {
                // A layer with a null category throws here. Empty categories are skipped, and
                // duplicates are listed once.
                if (valx.Category.Length > 0)
                {
                    if (!nv.Contains(valx.Category))
                    {
                        nv.Add(valx.Category);
                    }
                }
            }
            //soert
            nv.Sort();
            //return
            return nv;
        }

        /// <summary>
        /// get all layer names in a list collection
        /// </summary>
        /// <returns></returns>
        public List<String> GetLayerNamesList()
        {
            List<String> nv = new List<String>();
            foreach (DrawingLayer valx in GlobalLayerTable.Values)
            {
                if (valx.Name.Length > 0)
                {
                    if (!nv.Contains(valx.Name))
                    {
                        nv.Add(valx.Name);
                    }
                }
            }
            //soert
            nv.Sort();
            //return
            return nv;
        }

        /// <summary>
        /// get all layer names in a list collection
        /// with a category filter
        /// </summary>
        /// <returns></returns>
        public List<String> GetLayerNamesListByCategory(String category)
        {
            List<String> nv = new List<String>();
            foreach (DrawingLayer valx in GlobalLayerTable.Values)
            {
                if (valx.Name.Length > 0)
                {
                    // A layer is compared by its category with exact ordinal-culture CompareTo; a
                    // null category throws.
                    if (valx.Category.CompareTo(category) == 0)
                    {
                        if (!nv.Contains(valx.Name))
                        {
                            nv.Add(valx.Name);
                        }
                    }
                }
            }
            //soert
            nv.Sort();
            //return
            return nv;
        }

        /// <summary>
        /// init object lists
        /// </summary>
        public void InitLayerObjectlists()
        {
            foreach (DrawingLayer ly in GlobalLayerTable.Values)
            {
                ly.ObjectList.Clear();
            }
        }

        /// <summary>
        /// removes layers with no object collection, 
        /// used to cleanup every second
        /// </summary>
        public void RemoveUnusedLayers()
        {
            List<DrawingLayer> removelist=new List<DrawingLayer>();
            foreach (DrawingLayer ly in GlobalLayerTable.Values)
            {
                // Layers are collected first and removed afterwards, because a Dictionary cannot
                // be changed while it is being enumerated.
                if (ly.ObjectList.Count < 1)
                {
                    removelist.Add(ly);
                }
            }
            foreach (DrawingLayer rly in removelist)
            {
                // The layer is removed by its own Key, which is the same key it was added under.
                GlobalLayerTable.Remove(rly.Key);
            }
        }


        /// <summary>
        /// creates a selection layer using vailabel data
        /// </summary>
        /// <param name="keyobject"></param>
        public void AddSelectionLayerByObject( Object keyobject)
        {
            AddSelectionLayerByObject(keyobject, "", "");
        }

        /// <summary>
        /// create a selection layer
        /// </summary>
        /// <param name="keyobject"></param>
        /// <param name="name"></param>
        /// <param name="category"></param>
        public void AddSelectionLayerByObject( Object keyobject, String name, String category)
        {
            DrawingLayer addlayer;

            //check layer does not already exsist
            if (GlobalLayerTable.ContainsKey(keyobject) == false)
            {
                //create new layer
                addlayer = new DrawingLayer();

                //set layer data
                addlayer.Name = name;
                addlayer.Category = category;
                addlayer.Key = keyobject;                                

                //add it to table
                GlobalLayerTable.Add(keyobject, addlayer);
            }
        }

        /// <summary>
        /// makes the layer for the following objects to the active
        /// addition Layer
        /// </summary>
        /// <param name="keyobject"></param>
        public void SetFollowingObjectsToSelectionLayer(Object keyobject)
        {
            DrawingLayer layer;                        
            
            //get layer
            layer = GlobalLayerTable[keyobject];

            //check layer is not acitve
            if (CurrentAdditionLayers.Contains(layer) == false)
            {
                CurrentAdditionLayers.Add(layer);
                UseAdditionLayer = true;
            }
        }

        /// <summary>
        /// checks the layer for the previous set addition layer      
        /// </summary>
        /// <param name="keyobject"></param>
        public void RemoveSetFollowingSelectionLayer(Object keyobject)
        {
            DrawingLayer layer;

            //get layer
            layer = GlobalLayerTable[keyobject];

            //check layer is acitve
            if (CurrentAdditionLayers.Contains(layer) == true)
            {
                //removed from selection layers
                CurrentAdditionLayers.Remove(layer);
            }
        }

        /// <summary>
        /// set no objects to the selection layer(clear)
        /// </summary>
        public void SetNoObjectsToSelectionLayer()
        {
            //clear list
            CurrentAdditionLayers.Clear();
            UseAdditionLayer = false;
        }

        /// <summary>
        /// add objects as selection layer
        /// </summary>
        /// <param name="keyobject"></param>
        public void SetSelectionLayerOn(Object keyobject)
        {
            DrawingLayer layer;

            //basic check
            if (keyobject != null)
            {
                //get layer
                layer = GlobalLayerTable[keyobject];

                //check layer is not acitve
                if (CurrentSelectionLayers.Contains(layer) == false)
                {
                    //activate selection layer
                    UseSelectionLayer = true;

                    //add active selection objects lists
                        CurrentSelectionLayers.Add(layer);                                    
                }
            }
        }

        /// <summary>
        /// create a display layer
        /// </summary>
        /// <param name="keyobject"></param>
        public void SetDisplayLayerOn(Object keyobject)
        {
            DrawingLayer layer;

            //basic check 
            if (keyobject != null)
            {
                //get layer
                layer = GlobalLayerTable[keyobject];

                //check layer is not acitve
                if (CurrentDisplayLayers.Contains(layer) == false)
                {
                    //add active display objects lists
                        CurrentDisplayLayers.Add(layer);
                }
            }
        }

        /// <summary>
        /// deactivate selection layer
        /// </summary>
        public void SetSelectionLayerOff()
        {
            //remove all selection layer objects
            CurrentSelectionLayers.Clear();

            //deactivate selection layer
            UseSelectionLayer = false;

            //selection mode for multiple
            CurrentSelectionLayerMode = SelectionLayerMode.OnOneLayer;
        }

        /// <summary>
        /// remove all display layer
        /// </summary>
        public void SetDisplayLayerOff()
        {
                    //remove all display layer objects
                    CurrentDisplayLayers.Clear();
        }





        /// <summary>
        /// calc if an object is in selection layers
        /// </summary>
        /// <param name="checkobj"></param>
        /// <param name="checkVisibility"></param>
        /// <returns></returns>
        public Boolean IsObjectInCurrentLayersAndTypes(GMGeomBase checkobj, Boolean checkVisibility)
        {
            Boolean ns,ns1;
            Int32 counter;

            //default
            ns = true;

            //check selection layer                    
            if (UseSelectionLayer == false)
            {
                //check if inside which type in selection list
                ns = IsObjectInSelectionByType(checkobj.GetConnectedObject());
            }
            else
            {
                //default
                ns = false;

                //check the type selection first
                ns1 = IsObjectInSelectionByType(checkobj.GetConnectedObject());

                if (ns1 == true)
                {
                    // On all layers, the object must be in every selection layer. With no
                    // selection layers, 0 >= 0 gives true.
                    if (CurrentSelectionLayerMode == SelectionLayerMode.OnAllLayers)
                    {
                        //default
                        counter = 0;

                        //check selection layers
                        foreach (DrawingLayer layerx in CurrentSelectionLayers)
                        {
                            // Layer lookup is by the geometry object itself, not by its connected
                            // object.
                            if (layerx.ObjectList.ContainsKey(checkobj))
                            {
                                counter++;
                            }
                        }

                        //check if all match
                        if (counter >= CurrentSelectionLayers.Count)
                        {
                            ns = true;
                        }
                    }
                    else
                    {
                        //check if one layer matches
                        foreach (DrawingLayer layerx in CurrentSelectionLayers)
                        {
                            if (layerx.ObjectList.ContainsKey(checkobj))
                            {
                                ns = true;
                                break;
                            }
                        }
                    }
                }
            }

            //objects on the display layers are excluded
            if (ns == true)
            {
                if (IsObjectOnCurrentDisplayLayers(checkobj))
                {
                    ns = false;
                }
            }

            return ns;
        }

        /// <summary>
        /// check if an object is on one of the current display layers
        /// </summary>
        /// <param name="checkobj"></param>
        /// <returns></returns>
        public Boolean IsObjectOnCurrentDisplayLayers(GMGeomBase checkobj)
        {
            Boolean ns;

            //default
            ns = false;

            foreach (DrawingLayer layerx in CurrentDisplayLayers)
            {
                if (layerx.ObjectList.ContainsKey(checkobj))
                {
                    ns = true;
                    break;
                }
            }
            //give back
            return  ns;
        }


        /// <summary>
        /// check if an object is connected to an object on the current display layers
        /// </summary>
        /// <param name="checkobj"></param>
        /// <returns></returns>
        public Boolean IsOConnectedbjectOnCurrentDisplayLayers(Object checkobj)
        {
            Boolean ns;

            //default
            ns = false;
                                        
            foreach (DrawingLayer layerx in CurrentDisplayLayers)
            {
                //ckeck each
                foreach (Object layertemp in layerx.ObjectList.Keys)
                {
                    //check type
                    if (layertemp is GMGeomBase)
                    {
                        if (((GMGeomBase)layertemp).ConnectedObject != null)
                        {
                            if (((GMGeomBase)layertemp).ConnectedObject.Equals(checkobj) == true)
                            {
                                ns = true;
                                break;
                            }
                        }
                    }

                }

            }
            //give back
            return ns;
        }

        /// <summary>
        /// adds object to the layers that are selected
        /// </summary>
        /// <param name="addobj"></param>
        public void AddObjectToLayers(Object addobj)
        {
            int counter=0;
            DrawingLayer addlayer;
        
            // The object goes to every active addition layer. It throws on a duplicate, because
            // AddObject uses Dictionary.Add.
            if (UseAdditionLayer == true)
            {
                //do each
                while(true)
                {
                    if (counter >= CurrentAdditionLayers.Count)
                    {
                        break;
                    }

                    //get value from list
                    addlayer = CurrentAdditionLayers[counter];
                    //add object to layer
                    addlayer.AddObject(addobj);

                    counter++;                
                }
            }

            // Geometry objects are also put into the current drawing group, if one was started.
            if (addobj is GMGeomBase)
            {
                DrawingGroupADD((GMGeomBase)addobj);
            }

        }



        #endregion

        #region object type selection

        /// <summary>
        /// inti th type selecion table and turn it off
        /// </summary>
        public void InitSelectionByType()
        {
            //default
            SetSelectionByTypeOff();
            // Clearing the table after switching off leaves an empty, inactive filter; every
            // object then passes.
            SELECTIONTABLE.Clear();
        }


        /// <summary>
        /// switch on selection by type
        /// </summary>
        public void SetSelectionByTypeOn()
        {
            SELECTIONON = true;            
        }

        /// <summary>
        /// switch off selection by type
        /// </summary>
        public void SetSelectionByTypeOff()
        {
            SELECTIONON = false;            
        }

        /// <summary>
        /// add a new option to the table
        /// </summary>
        /// <param name="addtype"></param>
        public void AddSelectionByType(Type addtype)
        {            
            //add lists
            SELECTIONTABLE.Add(addtype, addtype);

            //set selection by type on
            SetSelectionByTypeOn();
        }

        /// <summary>
        /// adds a selection by type bya object
        /// </summary>
        /// <param name="selobj"></param>
        public void AddSelectionByTypeObject(Object selobj)
        {
            Type addtype;        

                // A null object throws here. The exact runtime type is added, and a duplicate type
                // throws.
                addtype = selobj.GetType();                                            
                //add lists
                SELECTIONTABLE.Add(addtype, addtype);

                //set selection by type on
                SetSelectionByTypeOn();            
            
        }

        /// <summary>
        /// check if an object was inside a typelist
        /// </summary>
        /// <param name="checkobj"></param>
        /// <returns></returns>
        public Boolean IsObjectInSelectionByType(Object checkobj)
        {
            Boolean found;
            Boolean act;            

            //check status
            act = SELECTIONON;

            //check with table or bypass check
            if (act == true)
            {
                if (checkobj != null)
                {
                    //boolean for found
                    found = false;

                    //check each collection type
                    foreach (Type typex in this.SELECTIONTABLE.Values)
                    {
                        //check same type
                        if (checkobj.GetType().Equals(typex) == true)
                        {
                            //found exact one
                            found = true;
                            break;
                        }
                        else
                        {
                            //check subclass test
                            // (here base classes will be selectedd as with a subset of the types also...)
                            if (checkobj.GetType().IsSubclassOf(typex) == true)
                            {
                                //found a base class   
                                found = true;
                                break;
                            }
                        }                        
                    }
                }
                else
                {
                    //default is error
                    found = false;
                }
            }
            else
            {
                //no type selection active
                found = true;
            }
            return found;
        }


        #endregion
    }
}
