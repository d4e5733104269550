using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using galnono.CoordinateSystemTool;
using lorlaZa.ImplementationSKIA;
using garvotor_interface_SkiaControl=lorlaZa.ImplementationSKIA.garvotor_interface_SkiaControl;
using MainInputHandler = solvino.lorlaZa.InputHandler.InputHandler;
using SharpDX.Direct3D11;
using SkiaSharp;
using SkiaSharp.Views.Desktop;
using System.ComponentModel.DataAnnotations;
using static solvino.lorlaZa.graphicDataSourceModule;
using static solvino.lorlaZa.Interfaces;
using GeometrieManager;
using solvino.lorlaZa.InputHandler;

namespace lorlaZa
{
    public class SkiaGraphicDataView : graphicDataView
    {
        private garvotor_interface_SkiaControl _connectedControl;
        public double OnePixelSizeWCS { get; set; } = 1;
        private graphicDataSource _graphicConnection;
        internal SkiaVisibilityCheckGraphic VisibilityHelper = new SkiaVisibilityCheckGraphic();
        public BackgroundModes BackgroundMode;

        public CoordinateSystemStack CoordsysStack = new CoordinateSystemStack();
        public Extents2D ExtentsViewWCS = new Extents2D();
        public Extents2D ExtentsGraphicWCS;
        public Extents2D BoundingBoxControlVCS = new Extents2D();

        public double WorldToViewScale = 1;

        public bool FLAG_HasRotation = false;
        public double RotationAngle = 0;
        public double IN_RotationSIN, IN_RotationCOS, OUT_RotationSIN, OUT_RotationCOS;

        public SkiaGraphicDataView(graphicDataSource datasource,garvotor_interface_SkiaControl control)
        {
            _graphicConnection = datasource;
            _connectedControl = control;
        }

        public graphicDataSource GraphicConnection => _graphicConnection;

        public bool IsPanningActive { get; set; }
        public bool IsZoomByWindowActive { get; set; }

        public bool IsZoomByWheelActive { get; set; }
        public double ZoomByWheelStartPointX { get; set; }
        public double ZoomByWheelStartPointY { get; set; }
        public double ZoomByWheelEndPointX { get; set; }
        public double ZoomByWheelEndPointY { get; set; }
        public int ZoomByWindowStartX { get; set; }
        public int ZoomByWindowStartY { get; set; }
        public int ZoomByWindowStopX { get; set; }
        public int ZoomByWindowStopY { get; set; }

        public int PanningStartX { get; set; }
        public int PanningStartY { get; set; }
        public int PanningLastX { get; set; }
        public int PanningLastY { get; set; }
        public int PanningStopX { get; set; }
        public int PanningStopY { get; set; }

        public bool IsPrintingMode { get; set; }

        public enum BackgroundModes
        {
            None, Printing, Transparent
        }

        public enum RedrawModeDefinition
        {
            Standard, ZoomIN, ZoomOUT
        }
        public RedrawModeDefinition CurrentRedrawMode;

        public double LastDrawingTimeMS;

        /// <summary>
        /// Without UseGlobalTextFactor the factor is always 1; the stored value is then kept but
        /// not used.
        /// </summary>
        public override float ViewTextSizeFactor
        {
            get
            {
                float fa = 1;
                if (UseGlobalTextFactor)
                {
                    fa = _viewTextSizeFactor;
                }

                return fa;
            }
            set
            {
                _viewTextSizeFactor = value;
            }
        }
        public class ViewFunctionZoomAll : ViewFunctionBase
        {
            private SkiaGraphicDataView _view;
            public ViewFunctionZoomAll(SkiaGraphicDataView view)
            {
                _view = view;
            }

            public override bool ViewFunction()
            {
                _view.InternalZoomAll();
                return true;
            }
        }
        public class ViewFunctionZoomOut : ViewFunctionBase
        {
            private SkiaGraphicDataView _view;
            public ViewFunctionZoomOut(SkiaGraphicDataView view)
            {
                _view = view;
            }

            public override bool ViewFunction()
            {
                _view.InternalZoomOut();
                return true;
            }
        }
        public class ViewFunctionZoomToExtents : ViewFunctionBase
        {
            private SkiaGraphicDataView _view;
            private GeoExtents _extents;
            public ViewFunctionZoomToExtents(SkiaGraphicDataView view,GeoExtents extents)
            {
                _view = view;
                _extents=extents;
            }

            public override bool ViewFunction()
            {
                _view.InternalZoomToExtents(_extents);
                return true;
            }
        }

        public void ResetFlags()
        {
            IsPanningActive = false;
            IsZoomByWindowActive = false;
            IsZoomByWheelActive = false;
        }
        public void ResetZoomByWheel()
        {
            IsZoomByWheelActive = false;
        }

        public override Bitmap GetCurrentDisplayBitmap()
        {
            return _connectedControl.GetCurrentDisplayBitmap();
        }
        public override System.Windows.Forms.Control GetGraphicControl()
        {
            return _connectedControl.GetGraphicControl();
        }
        public override void SetFocusToControl()
        {
            _connectedControl.SetFocusToControl();
        }
        public override SizeF MeasureText(double size, string text)
        {
            return _connectedControl.MeasureText(size,text);
        }
        public override SizeF MeasureTextWCS(double size, string text)
        {
            return SkiaCanvas.MeasureTextWCS(size, text);
        }
        public override SizeF MeasureTextWithOffset(double size, string text)
        {
            return SkiaCanvas.MeasureTextWithOffset(size,text);
        }
        public override SizeF MeasureTextWithOffset(double size, string text, out SizeF textOffset)
        {
            return SkiaCanvas.MeasureTextWithOffset(size,text,out textOffset);
        }
        public override double CalculateOnePixelSize()
		{
            return OnePixelSizeWCS;
        }

        /// <summary>
        /// With visibility checking off, everything counts as visible, including hidden or
        /// layer-hidden objects. In ZoomOUT mode the drawn state is read but ignored, so the object
        /// is always reported visible.
        /// </summary>
        public bool CheckVisibleBySettings(displayListVisibleObjectBase obj)
        {
            if (ExtentsViewWCS.VisibilityCheckActive == false)
            {
                return true;
            }
             
            if (obj.GetIsVisible() == false)
            {
                return false;
            }
            if (obj.GetIsVisibleByLayer() == false)
            {
                return false;
            }

            if (CurrentRedrawMode == RedrawModeDefinition.ZoomIN)
            {
                if (obj.GetIsVisibleAndDrawn() == false)
                {
		        return false;
	            }
            }
            else if (CurrentRedrawMode == RedrawModeDefinition.ZoomOUT)
            {
                var tmpres = obj.GetIsVisibleAndDrawn();
                return true;
            }

            return true;
        }

        internal override void CancelCurrentPaintLoop()
        {
            _connectedControl.CancelCurrentPaintLoop();
        }

        internal override void LockGraphicUpdate()
        {
            _connectedControl.LockGraphicUpdate();
        }

        internal override void UnlockGraphicUpdate()
        {
            _connectedControl.UnlockGraphicUpdate();
        }

        internal override void PushViewFunctionBefore(ViewFunctionBase funobj)
        {
            _connectedControl.PushViewFunctionBefore(funobj);
        }

		internal override void PushViewFunctionAfter(ViewFunctionBase funobj)
		{
			_connectedControl.PushViewFunctionAfter(funobj);
		}

		/// <summary>
		/// Does nothing when global visibility checking is on and only the 3D view is active.
		/// Otherwise it reloads the full graphic extents and resets the redraw mode before drawing
		/// starts.
		/// </summary>
		public override void RedrawAll()
        {
            if (IsGlobalVisibilityCheckEnabled == true)
            {
                if (graphicDataSource.GetCurrentActiveView()==graphicDataSource.CurrentActiveViewDefinition.Only3D)
                {
                    return;
                }
            }
            ExtentsGraphicWCS = _graphicConnection.CompleteGraphicExtents2D;
            CurrentRedrawMode = RedrawModeDefinition.Standard;
            RedrawByTask();
        }

        public override void RegenerateGraphicControl()
        {
            _connectedControl.RegenerateControl();
        }
        public override void RedrawTemp()
        {
            _connectedControl.RedrawTemp();
        }

        public override void GetScreenExtentsInWorldcoordinates(GeoExtents ext)
		{
            ext.MinPoint.X = ExtentsViewWCS.ExtentsMinX;
            ext.MinPoint.Y = ExtentsViewWCS.ExtentsMinY;
            ext.MaxPoint.X = ExtentsViewWCS.ExtentsMaxX;
            ext.MaxPoint.Y = ExtentsViewWCS.ExtentsMaxY;
        }

        /// <summary>
        /// The values are percent of the current view size. Example: with a view 200 units wide,
        /// xvalue 10 moves by 20 units.
        /// </summary>
        public override void PanningByPercent(double xvalue, double yvalue)
        {
            GeoExtents ext = new GeoExtents();
            GetScreenExtentsInWorldcoordinates(ext);
            double dx = (ext.GetWidth() / 100f) * xvalue;
            double dy = (ext.GetHeight() / 100f) * yvalue;
            ext.MoveByOffset(dx, dy);
            ZoomToExtents(ext);
        }

        /// <summary>
        /// The zoom is queued to run before the redraw, so it uses the extents refreshed in
        /// RedrawAll.
        /// </summary>
        public override void ZoomAll()
        {
            ViewFunctionZoomAll zoomallview = new ViewFunctionZoomAll(this);
            PushViewFunctionBefore(zoomallview);
            RedrawAll();
        }

        /// <summary>
        /// Fits the whole graphic while keeping the pinned center behavior; it needs
        /// ExtentsGraphicWCS set by RedrawAll first.
        /// </summary>
        public void InternalZoomAll()
        {
            CurrentRedrawMode = RedrawModeDefinition.Standard;
            ExtentsViewWCS.PinnedCenterExtentsFitIn(ExtentsGraphicWCS);    
            CalculateTransformations(); 
        }

        public override void ZoomOut()
        {
            ViewFunctionZoomOut zoomoutview = new ViewFunctionZoomOut(this);
            PushViewFunctionBefore(zoomoutview);
            RedrawAll();
        }
        private void InternalZoomOut()
        {
            InternalZoomByFactor(1.2);
        }

        /// <summary>
        /// The cached sine and cosine values are kept, but with the flag off both rotation methods
        /// leave points untouched.
        /// </summary>
        public void SetRotationOFF()
        {
            FLAG_HasRotation = false;
            RotationAngle = 0;
        }
        /// <summary>
        /// The IN values rotate by +angle and the OUT values by -angle, so CalculateRotationOUT
        /// undoes CalculateRotationIN about the same center. The angle is passed straight to
        /// Math.Sin and Math.Cos, so it is in radians.
        /// </summary>
        public void SetRotationAngle(double angle)
        {
            FLAG_HasRotation = true;
            RotationAngle = angle;
            IN_RotationSIN = System.Math.Sin(angle);
            IN_RotationCOS = System.Math.Cos(angle);
            OUT_RotationSIN = System.Math.Sin(angle*-1);
            OUT_RotationCOS = System.Math.Cos(angle*-1);
        }
        /// <summary>
        /// Rotates the point in place about the given center, only when a rotation angle has been
        /// set.
        /// </summary>
        public void CalculateRotationIN(ref double rotx,ref double roty,double centerx, double centery)
        {
            if(FLAG_HasRotation)
            {
                double xcalc1=(rotx-centerx);
                double ycalc1=(roty-centery);
                double xcalc2=(xcalc1*IN_RotationCOS-ycalc1*IN_RotationSIN);
                double ycalc2=(ycalc1*IN_RotationCOS+xcalc1*IN_RotationSIN);
                rotx=xcalc2+centerx;
                roty=ycalc2+centery;
            }
        }
        public void CalculateRotationOUT(ref double rotx, ref double roty, double centerx, double centery)
        {
            if (FLAG_HasRotation)
            {
                double xcalc1 = (rotx - centerx);
                double ycalc1 = (roty - centery);
                double xcalc2 = (xcalc1 * OUT_RotationCOS - ycalc1 * OUT_RotationSIN);
                double ycalc2 = (ycalc1 * OUT_RotationCOS + xcalc1 * OUT_RotationSIN);
                rotx = xcalc2 + centerx;
                roty = ycalc2 + centery;
            }
		}


		public override void ZoomToExtents(GeoExtents ext)
		{
            ViewFunctionZoomToExtents zoomtoext= new ViewFunctionZoomToExtents(this,ext);
            PushViewFunctionBefore(zoomtoext);
			RedrawAll();
		}
        private void InternalZoomToExtents(GeoExtents ext)
        {
            ExtentsViewWCS.PinnedCenterExtentsFitIn(ext.MinPoint.X,ext.MinPoint.Y,ext.MaxPoint.X,ext.MaxPoint.Y);
            CalculateTransformations();
        }

        /// <summary>
        /// A window with zero width or height would give an empty extents, so it is ignored.
        /// Corners are sorted after the transform because the Y flip, and any rotation, can swap
        /// them.
        /// </summary>
        public void ZoomToPixelExtents(int startx, int starty, int stopx, int stopy)
        {
            if ((System.Math.Abs(stopx - startx) <= 0) || (System.Math.Abs(stopy - starty) <= 0))
            {
                return;
            }
            double worldstartx = startx;
            double worldstarty = starty;
            double worldstopx = stopx;
            double worldstopy = stopy;

            TransformOUT(ref worldstartx, ref worldstarty);
            TransformOUT(ref worldstopx, ref worldstopy);


            double fx1 = System.Math.Min(worldstartx, worldstopx);
            double fy1 = System.Math.Min(worldstarty, worldstopy);
            double fx2 = System.Math.Max(worldstartx, worldstopx);
            double fy2 = System.Math.Max(worldstarty, worldstopy);

            ExtentsViewWCS.PinnedCenterExtentsFitIn(fx1,fy1,fx2,fy2);
            CalculateTransformations();
        }
        public void PanningByPixelCoordinates(int startx, int starty, int stopx, int stopy)
        {
            double worldstartx = startx;
            double worldstarty = starty;
            double worldstopx = stopx;
            double worldstopy = stopy;

            TransformOUT(ref worldstartx, ref worldstarty);
            TransformOUT(ref worldstopx, ref worldstopy);

            // The offset is negated because the view moves the opposite way to the drag, so the
            // content follows the mouse.
            double dx = (worldstopx - worldstartx) * -1f;
            double dy = (worldstopy - worldstarty) * -1f;

            ExtentsViewWCS.PinnedCenterMoveByOffset(dx,dy);
            CalculateTransformations();
        }

        public void TransformFromWCSToVCS(double xCoordWCS,double yCoordWCS,out float xCoordVCS,out float yCoordVCS)
        {
            CoordsysStack.TransformOut(ref xCoordWCS,ref yCoordWCS);
            CalculateRotationIN(ref xCoordWCS,ref yCoordWCS,ExtentsViewWCS.PinnedCenterX,ExtentsViewWCS.PinnedCenterY);

            // World-to-screen runs in this order: undo the coordinate system stack, rotate about
            // the pinned center, scale about the control center, then flip Y. Screen Y grows
            // downward, world Y grows upward, hence the subtraction from the height.
            xCoordWCS = (xCoordWCS - ExtentsViewWCS.PinnedCenterX) * (WorldToViewScale) + (BoundingBoxControlVCS.GetWidth()/2);
            yCoordWCS = (yCoordWCS - ExtentsViewWCS.PinnedCenterY) * (WorldToViewScale) + (BoundingBoxControlVCS.GetHeight()/2);
            yCoordWCS = BoundingBoxControlVCS.GetHeight() - yCoordWCS;

			xCoordVCS = (float)xCoordWCS;
			yCoordVCS = (float)yCoordWCS;
        }

        /// <summary>
        /// A factor of 1 or less shrinks the visible area, which counts as zoom in; a larger factor
        /// counts as zoom out. The point under the mouse is passed as the fixed point of the zoom.
        /// </summary>
        public void ZoomByWheelFactor(double zoomfactor)
        {
            if(CheckWorldToViewScaleInValidRange()==false)
            {
                return;
            }
            if (zoomfactor <= 1)
			{
				CurrentRedrawMode = RedrawModeDefinition.ZoomIN;
            }
            else
            {
				CurrentRedrawMode = RedrawModeDefinition.ZoomOUT;
			}

			double mousecoordx = CurrentMouseCoordinateX;
            double mousecoordy = CurrentMouseCoordinateY;
            TransformOUT(ref mousecoordx,ref mousecoordy);

            GeoExtents screenext=new GeoExtents();
            GetScreenExtentsInWorldcoordinates(screenext);

            // The zoom is worked out on a copy and then copied back, so ExtentsViewWCS is only
            // changed by one complete assignment.
            Extents2D tempext = new Extents2D();
            tempext.PinnedCenterSetComplete(ExtentsViewWCS);
            tempext.PinnedCenterZoomByFactorAndMousePosition(zoomfactor,mousecoordx,mousecoordy);
            ExtentsViewWCS.PinnedCenterSetComplete(tempext);
            CalculateTransformations();

            // The stored start and end points are the screen extents from before the zoom, read
            // before CalculateTransformations changed the view.
            ZoomByWheelStartPointX = screenext.MinPoint.X;
            ZoomByWheelStartPointY = screenext.MinPoint.Y;
            ZoomByWheelEndPointX = screenext.MaxPoint.X;
            ZoomByWheelEndPointY = screenext.MaxPoint.Y;

            IsZoomByWheelActive = true;
        }

        /// <summary>
        /// Zooming stops once the scale leaves ±2131377520, which keeps later pixel results within
        /// the int range. The check uses the scale from before this zoom step, so one step may
        /// still go past the limit.
        /// </summary>
        private bool CheckWorldToViewScaleInValidRange()
        {
            double maxval = 2131377520;
            if (WorldToViewScale > maxval || WorldToViewScale < (maxval * -1))
            {
                return false;
            }
            return true;
        }
        public void ZoomByFactor(double zoomfactor)
        {
            InternalZoomByFactor(zoomfactor);
            _connectedControl.StartDrawingTask(true, true);
        }
        /// <summary>
        /// Same as the wheel zoom, but it zooms about the control center instead of the mouse
        /// position.
        /// </summary>
        private void InternalZoomByFactor(double zoomfactor)
        {
            if (CheckWorldToViewScaleInValidRange() == false)
            {
                return;
            }
            if (zoomfactor <= 1)
            {
                CurrentRedrawMode=RedrawModeDefinition.ZoomIN;
            }
            else
            {
                CurrentRedrawMode = RedrawModeDefinition.ZoomOUT;
            }

            // Center of the control in pixels, changed to world coordinates so it can serve as the
            // fixed zoom point.
            double mousecoordx = BoundingBoxControlVCS.GetWidth() /2;
            double mousecoordy = BoundingBoxControlVCS.GetHeight() /2;
            TransformOUT(ref mousecoordx, ref mousecoordy);


            Extents2D tempext = new Extents2D();
            tempext.PinnedCenterSetComplete(ExtentsViewWCS);
            tempext.PinnedCenterZoomByFactorAndMousePosition(zoomfactor, mousecoordx, mousecoordy);
            ExtentsViewWCS.PinnedCenterSetComplete(tempext);
            CalculateTransformations();

            IsZoomByWheelActive = true;
        }

        /// <summary>
        /// Changes the control rectangle to world coordinates and uses its width and height as the
        /// new view size; the pinned center stays the same.
        /// </summary>
        public void SetControlExtentsToViewExtentsWCS()
        {
            Extents2D baseext = BoundingBoxControlVCS;

            double xcalc1 = baseext.ExtentsMinX;
            double ycalc1 = baseext.ExtentsMinY;
            double xcalc2 = baseext.ExtentsMaxX;
            double ycalc2 = baseext.ExtentsMaxY;
            TransformOUT(ref xcalc1, ref ycalc1);
            TransformOUT(ref xcalc2, ref ycalc2);
            GeoExtents ext2 = new GeoExtents();
            ext2.ExtendByCoord(xcalc1, ycalc1);
            ext2.ExtendByCoord(xcalc2, ycalc2);
            double w = ext2.GetWidth();
            double h = ext2.GetHeight();

            ExtentsViewWCS.PinnedCenterSetExtents(w,h);
        }

        public void SetControlExtentsToViewExtentsWCSKeepLeftDistance()
        {
            Extents2D baseext = BoundingBoxControlVCS;

            double xcalc1 = baseext.ExtentsMinX;
            double ycalc1 = baseext.ExtentsMinY;
            double xcalc2 = baseext.ExtentsMaxX;
            double ycalc2 = baseext.ExtentsMaxY;
            TransformOUT(ref xcalc1, ref ycalc1);
            TransformOUT(ref xcalc2, ref ycalc2);
            GeoExtents ext2 = new GeoExtents();
            ext2.ExtendByCoord(xcalc1, ycalc1);
            ext2.ExtendByCoord(xcalc2, ycalc2);
            double w = ext2.GetWidth();
            double h = ext2.GetHeight();
            ExtentsViewWCS.PinnedCenterSetExtentsKeepLeftDistance(w, h);
        }

        /// <summary>
        /// The scale comes from widths only, so the view height is not part of it. Example: a
        /// control 800 px wide showing 200 world units gives a scale of 4, so one pixel is 0.25
        /// units. A zero or invalid view width would give NaN or infinity, so the previous scale is
        /// kept in that case.
        /// </summary>
        public void CalculateTransformations()
        {
            double prevscale = WorldToViewScale;
			Extents2D winExtents = BoundingBoxControlVCS;
            WorldToViewScale = winExtents.GetWidth() / ExtentsViewWCS.GetWidth();
            if (double.IsNaN(WorldToViewScale) || double.IsInfinity(WorldToViewScale))
            {
                WorldToViewScale = prevscale;
            }
			OnePixelSizeWCS = CalculateOnePixelWidth();
			// The selection radius is set in pixels and converted here, so picking tolerance stays
			// constant on screen at every zoom level. It has to run after every scale change.
			_graphicConnection.SelectionRadiusWCS = OnePixelSizeWCS * _graphicConnection.SelectionRadiusVCS;
		}

        /// <summary>
        /// Undefined when the scale is zero; CalculateTransformations never assigns NaN or
        /// infinity, but a zero control width still gives a scale of zero.
        /// </summary>
        public double CalculateOnePixelWidth()
        {
            return 1/WorldToViewScale;
		}

		/// <summary>
		/// World-to-screen without the coordinate system stack, so it only matches
		/// TransformFromWCSToVCS when the stack leaves points unchanged.
		/// </summary>
		public void TransformIN(ref double xcorig, ref double ycorig)
        {
            CalculateRotationIN(ref xcorig, ref ycorig, ExtentsViewWCS.PinnedCenterX, ExtentsViewWCS.PinnedCenterY);
            xcorig = xcorig - ExtentsViewWCS.PinnedCenterX;
            ycorig = ycorig - ExtentsViewWCS.PinnedCenterY;
            xcorig = (xcorig * WorldToViewScale) + BoundingBoxControlVCS.GetWidth() / 2;
            ycorig = (ycorig * WorldToViewScale) + BoundingBoxControlVCS.GetHeight() / 2;
            ycorig = BoundingBoxControlVCS.GetHeight() - ycorig;
        }

        /// <summary>
        /// Exact inverse of TransformIN in reverse order: flip Y, remove the control-center offset,
        /// divide by the scale, add the pinned center, then rotate back. Example: with a control
        /// 800x600, scale 2 and pinned center (10,20), pixel (400,300) maps to world (10,20), and
        /// pixel (600,100) maps to (110,120) before rotation.
        /// </summary>
        public void TransformOUT(ref double xcorig, ref double ycorig)
        {
            ycorig = BoundingBoxControlVCS.GetHeight() - ycorig;
            xcorig = (xcorig - BoundingBoxControlVCS.GetWidth() / 2) / (WorldToViewScale);
            ycorig = (ycorig - BoundingBoxControlVCS.GetHeight() / 2) / (WorldToViewScale);
            xcorig = xcorig + ExtentsViewWCS.PinnedCenterX;
            ycorig = ycorig + ExtentsViewWCS.PinnedCenterY;
			CalculateRotationOUT(ref xcorig, ref ycorig, ExtentsViewWCS.PinnedCenterX, ExtentsViewWCS.PinnedCenterY);
		}

        /// <summary>
        /// A pan or window zoom in progress only needs the overlay redrawn. A wheel zoom is skipped
        /// here because the wheel handler starts its own drawing.
        /// </summary>
        public void InvalidateGraphicControl()
        {
            if (IsPanningActive)
            {
                _connectedControl.InvalidateWithTaskControl(false);
                return;
            }
            if (IsZoomByWindowActive)
            {
                _connectedControl.InvalidateWithTaskControl(false);
                return;
            }
            if (IsZoomByWheelActive == true)
            {
                return;
            }
   
            _connectedControl.StartDrawingTask(false, false);
        }

        public void InvalidateGraphicControlDrawComplete()
        {
            _connectedControl.InvalidateWithTaskControl(true);
        }


        public void RedrawByTask()
        {
			GraphicConnection.RequestDrawOrderUpdate();
			_connectedControl.StartDrawingTask(true, true);
        }

        public bool DisableMultiThreading { get; set; } = false;

        public int CurrentMouseCoordinateX;
        public int CurrentMouseCoordinateY;
        public int LastMouseCoordinateX;
        public int LastMouseCoordinateY;
        public void SetCurrentMouseCoordinates(int x, int y)
        {
            CurrentMouseCoordinateX = x;
            CurrentMouseCoordinateY = y;
        }
        public void SaveLastMouseCoordinates()
        {
			LastMouseCoordinateX = CurrentMouseCoordinateX;
			LastMouseCoordinateY = CurrentMouseCoordinateY;
		}

        public bool IsInputFunctionActive()
        {
            return false;
        }

		/// <summary>
		/// The middle button always starts panning and never reaches the input handlers. Left and
		/// right clicks go to the input handler first, and the window zoom or right-click callback
		/// only runs when that handler does not consume the event.
		/// </summary>
		public void PerformEventMouseDown(MouseEventArgs e)
        {
            MainInputHandler.SetMouseWheelDelta(0);

            SetCurrentMouseCoordinates(e.X, e.Y);

            if (e.Button == MouseButtons.Middle)
            {
                IsPanningActive = true;
                PanningStartX = PanningLastX = CurrentMouseCoordinateX;
                PanningStartY = PanningLastY = CurrentMouseCoordinateY;
            }
            else
            {
                GraphicInputHandlerMouseDownData downdata = new GraphicInputHandlerMouseDownData();
                downdata.Args = e;
                downdata.MouseCoordX = CurrentMouseCoordinateX;
                downdata.MouseCoordY = CurrentMouseCoordinateY;
                downdata.WorldCoordX = downdata.MouseCoordX;
                downdata.WorldCoordY = downdata.MouseCoordY;
                TransformOUT(ref downdata.WorldCoordX, ref downdata.WorldCoordY);

                bool calculatenormalmousedown = true;

                if (MainInputHandler.EventMouseDown(downdata))
				{
					calculatenormalmousedown = false;
				}

                if (calculatenormalmousedown)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        IsZoomByWindowActive = true;
                        ZoomByWindowStartX = CurrentMouseCoordinateX;
                        ZoomByWindowStartY = CurrentMouseCoordinateY;
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        if (_graphicConnection.GraphicInputInterface != null)
                        {
                            _graphicConnection.GraphicInputInterface.MouseDownRight(downdata.MouseCoordX, downdata.MouseCoordY, downdata.WorldCoordX, downdata.WorldCoordY);
			            }
		            }
	            }
            }

			SaveLastMouseCoordinates();
        }

        public void PerformEventMouseUp(MouseEventArgs e)
        {

			MainInputHandler.SetMouseWheelDelta(0);

			SetCurrentMouseCoordinates(e.X, e.Y);

			// The window must be more than 5 pixels in both directions to zoom, so a plain click
			// does not zoom. A redraw runs in every case so the rubber band is cleared.
			if (IsZoomByWindowActive)
            {
                IsZoomByWindowActive = false;
                ZoomByWindowStopX = CurrentMouseCoordinateX;
                ZoomByWindowStopY = CurrentMouseCoordinateY;

                if ((System.Math.Abs(ZoomByWindowStopX - ZoomByWindowStartX) > 5)
                    && (System.Math.Abs(ZoomByWindowStopY - ZoomByWindowStartY) > 5))
                {
                    ZoomToPixelExtents(ZoomByWindowStartX, ZoomByWindowStartY, ZoomByWindowStopX, ZoomByWindowStopY);
                }

                CurrentRedrawMode = RedrawModeDefinition.ZoomIN;
                RedrawByTask();
            }
            else if (IsPanningActive)
            {
                IsPanningActive = false;
                PanningStopX = CurrentMouseCoordinateX;
                PanningStopY = CurrentMouseCoordinateY;
                // Only the start and stop points are used, so any number of intermediate moves
                // gives one pan.
                PanningByPixelCoordinates(PanningStartX, PanningStartY, PanningStopX, PanningStopY);
                RedrawByTask();
            }
            else
            {
                GraphicInputHandlerMouseUpData updata = new GraphicInputHandlerMouseUpData();
                updata.MouseCoordX = CurrentMouseCoordinateX;
                updata.MouseCoordY = CurrentMouseCoordinateY;
                updata.WorldCoordX = updata.MouseCoordX;
                updata.WorldCoordY = updata.MouseCoordY;
                TransformOUT(ref updata.WorldCoordX, ref updata.WorldCoordY);

                var res = MainInputHandler.EventMouseUp(updata);
            }
			SaveLastMouseCoordinates();
		}
        public void PerformEventMouseEnter(EventArgs e)
        {
			MainInputHandler.SetMouseWheelDelta(0);
		}
        public void PerformEventMouseLeave(EventArgs e)
        {
			MainInputHandler.SetMouseWheelDelta(0);
			MainInputHandler.EventMouseLeave();
		}

		/// <summary>
		/// Repeated events at the same position are dropped. The last coordinates are saved before
		/// the current ones change, so the last position is the one before this move.
		/// </summary>
		public void PerformEventMouseMove(MouseEventArgs e)
        {
			if ((e.X == LastMouseCoordinateX) && (e.Y == LastMouseCoordinateY))
			{
				return;
			}
			SaveLastMouseCoordinates();

			MainInputHandler.SetMouseWheelDelta(0);

			SetCurrentMouseCoordinates(e.X, e.Y);
            if (IsZoomByWindowActive)
            {
                _connectedControl.InvalidateWithTaskControl(false);
                return;
            }
            if (IsPanningActive)
            {
                PanningStopX = CurrentMouseCoordinateX;
                PanningStopY = CurrentMouseCoordinateY;
                _connectedControl.InvalidateWithTaskControl(false);
                return;
            }

            GraphicInputHandlerMouseMoveData movedata = new GraphicInputHandlerMouseMoveData();
			movedata.MouseCoordX = CurrentMouseCoordinateX;
            movedata.MouseCoordY = CurrentMouseCoordinateY;
            movedata.WorldCoordX = movedata.MouseCoordX;
            movedata.WorldCoordY = movedata.MouseCoordY;
			TransformOUT(ref movedata.WorldCoordX, ref movedata.WorldCoordY);

            var res = MainInputHandler.EventMouseMove(movedata);    
        }

        /// <summary>
        /// With Ctrl held, the wheel delta goes to the input handler's dragging loop and no zoom
        /// happens. A registered wheel action that handles the delta also stops the zoom. Otherwise
        /// a positive delta zooms in by 0.6 and a negative or zero delta zooms out by 1.4.
        /// </summary>
        public void PerformEventMouseWheel(double delta)
        {
            MainInputHandler.SetMouseWheelDelta(0);
			if (solvino.lorlaZa.InputHandler.InputHandlerInteractive.IsSTRGPressed())
			{
				MainInputHandler.SetMouseWheelDelta(delta);
				bool ret = MainInputHandler.RecallDraggingLoop(true,true);
				return;
			}
			else if (MainInputHandler.HasMouseWheelAction()&& MainInputHandler.CallMouseWheelAction(delta))
			{
				bool ret = MainInputHandler.RecallDraggingLoop(true,true);
				return;
			}

			double zoomfactor = 0;
			if (delta > 0)
			{
				zoomfactor = 0.6;
			}
			else
			{
				zoomfactor = 1.4;
			}
			ZoomByWheelFactor(zoomfactor);
			bool ret2 = MainInputHandler.RecallDraggingLoop(false,false);
			_connectedControl.RefreshWithTaskControl();
			_connectedControl.StartDrawingTask(false, false);
		}

		public bool RecallDraggingLoop(bool reformRedraw)
		{
			return MainInputHandler.RecallDraggingLoop(reformRedraw, false);
		}


        public void PerformEventKeyDown(KeyEventArgs e)
        {
            GraphicInputHandlerKeyDown keydowndata = new GraphicInputHandlerKeyDown();
            keydowndata.args = e;
            bool ok=MainInputHandler.EventKeyDown(keydowndata);
        }


        /// <summary>
        /// Uses the last stored mouse position, because the hover event itself carries no
        /// coordinates.
        /// </summary>
        public void PerformEventHover(EventArgs e)
		{
			GraphicInputHandlerMouseDownData hoverdata = new GraphicInputHandlerMouseDownData();
            hoverdata.MouseCoordX = CurrentMouseCoordinateX;
            hoverdata.MouseCoordY = CurrentMouseCoordinateY;
            hoverdata.WorldCoordX = hoverdata.MouseCoordX;
            hoverdata.WorldCoordY = hoverdata.MouseCoordY;

            TransformOUT(ref hoverdata.WorldCoordX, ref hoverdata.WorldCoordY);

            if(_graphicConnection.GraphicInputInterface!=null)
			{
                _graphicConnection.GraphicInputInterface.MouseHover(hoverdata.MouseCoordX, hoverdata.MouseCoordY, hoverdata.WorldCoordX, hoverdata.WorldCoordY);
            }

            bool result = MainInputHandler.EventMouseHover(e);
        }
    }
}
