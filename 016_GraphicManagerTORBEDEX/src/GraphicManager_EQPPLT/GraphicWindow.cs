using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;

using System.Windows.Forms;
using GeometrieManager;

namespace GraphicManager_EQPPLT {
	/// <summary>
	/// GraphicManager and Grafik Control environment.
	/// All managable object can be draw on it.
	/// </summary>
	public class GraphicWindow : System.Windows.Forms.UserControl {
		/// <summary>
		/// This is the graphic and geometric base. This class
		/// handles the data that is visible.
		/// </summary>
		private GraphicManagerClass graphicManager;

		/// <summary>
		/// Returns the GraphicManagerClass of the instance.
		/// </summary>
		public GraphicManagerClass GM {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return graphicManager; }
		}

		/// <summary>
		/// Interface-Reference which you can use to call routines from the application-side.
		/// </summary>
		public GraphicWindowInterface IF = null;

		/// <summary>
		/// If this flag is true the grafix has redrawn the complete data because of a size of draw area has changed.
		/// </summary>
		public bool SizeHasChanged = true;

		/// <summary>
		/// Flag for highlighting the data
		/// </summary>
		public bool SpecialHighlightMode = false;

		/// <summary>
		/// Flag for redrawing all the data.
		/// </summary>
		public bool RedrawAllMode = false;
		/// <summary>
		/// A special highlight pen
		/// </summary>
		private System.Drawing.Pen highlightPen;

		/// <summary>
		/// Flag indicating that a zoom window is being drawn.
		/// </summary>
		private bool windowModeActive;

		/// <summary>
		/// Flag indicating if a window mode was requested.
		/// </summary>
		private bool windowModeRequested;

		/// <summary>
		/// Flag indicating that panning is active.
		/// </summary>
		private bool panActive;

		/// <summary>
		/// Flag indicating that the left mouse button is down.
		/// </summary>
		private bool leftButtonDown;

		/// <summary>
		/// Flag indicating that the middle mouse button is down.
		/// </summary>
		private bool middleButtonDown;

		/// <summary>
		/// Flag if the GM should handle the point selection request itself.
		/// </summary>
		private bool pointSelectionMode;

		/// <summary>
		/// Flag if the mouse clicks that occur handle a point pick or not.
		/// </summary>
		private bool pointPickMode;

		/// <summary>
		/// A selection flag.
		/// </summary>
		private bool objectSelectionMode;

		/// <summary>
		/// A multiple selection flag.
		/// </summary>
		private bool multipleObjectSelectionMode;

		/// <summary>
		/// Radius for multiple object selection.
		/// </summary>
		private double selectionRadius;

		/// <summary>
		/// The selected object
		/// </summary>
		public GMGeomBase objectSelectionSelectedObject;

		/// <summary>
		/// The list containing all the selected objects.
		/// </summary>
		public System.Collections.Generic.List<GMGeomBase> objectSelectionList;

		/// <summary>
		/// Mouse positions for related calculations.
		/// </summary>
		private int lastMouseX, lastMouseY, panLastX, panLastY, windowStartX, windowStartY;

		/// <summary>
		/// The X and Y Point for a point selection.
		/// </summary>
		private double selectionX, selectionY;

		/// <summary>
		/// Selected text.
		/// </summary>
		public string SelectText;

		/// <summary>
		/// The last mouse position passed to the dragging interface.
		/// </summary>
		private float mouseX, mouseY;

		/// <summary>
		/// Flags for a highlighted selection and a pending zoom all.
		/// </summary>
		private bool selectionHighlighted, zoomAllPending;

		/// <summary>
		/// The interface to the application-sides for mouse input.
		/// </summary>
		private GraphicWindowInputInterface inputInterface = null;

		/// <summary>
		/// The interface to the application sides for mouse dragging
		/// </summary>
		private GraphicWindowDraggingInterface draggingInterface = null;

		/// <summary>
		/// Flag indicating Dragging active
		/// </summary>
		private bool draggingActive;

		/// <summary>
		/// Indicates wether the first draw has happened or not.
		/// </summary>
		public bool IsFirstDraw = true;

		/// <summary>
		/// Indicates wether the next paint was requested by the window itself.
		/// </summary>
		public bool IsOwnDraw = false;

		/// <summary>
		/// Counter for multiple selection.
		/// </summary>
		private int selectionIndex;

		/// <summary>
		/// Flags for autofocus and the CTRL Key.
		/// </summary>
		private bool autoFocus, controlKeyPressed;

		/// <summary>
		/// Graphic window constructor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GraphicWindow() {
			// The manager is created first because SetGDIPlus at the end of the constructor binds
			// it to this control.
			this.graphicManager = new GraphicManagerClass();

			this.highlightPen = new System.Drawing.Pen(System.Drawing.Color.Cyan);

			this.windowModeActive = false;
			this.windowModeRequested = false;
			this.panActive = false;
			this.leftButtonDown = false;
			this.middleButtonDown = false;
			this.pointSelectionMode = false;
			this.pointPickMode = false;
			this.objectSelectionMode = false;
			this.multipleObjectSelectionMode = false;

			this.selectionRadius = 1.0d;

			this.objectSelectionSelectedObject = null;
			this.objectSelectionList = new System.Collections.Generic.List<GMGeomBase>();

			this.lastMouseX = this.lastMouseY = this.panLastX = this.panLastY = this.windowStartX = this.windowStartY = 0;
			this.selectionX = this.selectionY = 0.0d;

			this.SelectText = "";

			this.mouseX = this.mouseY = 0.0f;

			this.selectionHighlighted = this.zoomAllPending = false;

			this.inputInterface = null;
			this.draggingInterface = null;
			this.draggingActive = false;

			this.IsFirstDraw = true;
			this.IsOwnDraw = false;

			this.selectionIndex = 0;

			this.autoFocus = true;
			this.controlKeyPressed = false;

			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// UserPaint with painting only in WM_PAINT and double buffering lets GWND_Paint draw
			// the whole area without flicker.
			this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);

			this.GM.SetGDIPlus(this);
		}

		/// <summary>
		/// Flag for the redraw all of data.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetRedrawAll() {
			this.RedrawAllMode = true;
		}

		/// <summary>
		/// Causes the window to redraw its drawing area.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CallInvalidation() {
			// The first call paints synchronously with Refresh and then queues one more
			// Invalidate, so the first frame is drawn twice; IsOwnDraw is set before each request
			// because GWND_Paint clears it.
			if (this.IsFirstDraw) {
				this.IsFirstDraw = false;
				this.IsOwnDraw = true;
				this.Refresh();
				this.IsOwnDraw = true;
				this.Invalidate();
				return;
			}

			// While panning, Refresh paints at once instead of queuing, so the view follows every
			// mouse move rather than being merged into one later paint.
			if (this.panActive) {
				this.IsOwnDraw = true;
				this.Refresh();
				return;
			}

			// IsOwnDraw makes the next paint really draw; without it GWND_Paint only restores the
			// buffered bitmap.
			this.IsOwnDraw = true;
			this.Invalidate();
		}

		/// <summary>
		/// Gets the selected object.
		/// </summary>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GMGeomBase GetSelectedObject() {
			return this.objectSelectionSelectedObject;
		}

		/// <summary>
		/// Gets the current selected objects.
		/// </summary>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public List<GMGeomBase> GetSelectedObjects() {
			return this.objectSelectionList;
		}

		/// <summary>
		/// Returns the selected objects sorted from nearest selected object to the farest.
		/// </summary>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public List<GMGeomBase> GetSortedSelectedObjects() {
			// Sorts the stored list itself by SelectionDistance, nearest first, so later
			// GetSelectedObjects calls see this order.
			this.objectSelectionList.Sort(delegate(GMGeomBase one, GMGeomBase two) {
				if (one.SelectionDistance < two.SelectionDistance) {
					return -1;
				}
				else {
					if (one.SelectionDistance > two.SelectionDistance) {
						return 1;
					}
					else {
						return 0;
					}
				}
			});

			return this.objectSelectionList;
		}



		/// <summary>
		/// Sets the zoom all-flag.
		/// The next paint zooms to all data.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetZoomAll() {
			this.zoomAllPending = true;
		}

		/// <summary>
		/// Measures a simple text with the current font.
		/// </summary>
		/// <param name="size"></param>
		/// <param name="text"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Drawing.SizeF MeasureTextSimple(double size, string text) {
			try {
				// The size is in millimetres; any failure returns an empty size.
				System.Drawing.Font af = new System.Drawing.Font("Microsoft Sans Serif", (float)size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, (byte)0);

				return ((System.Drawing.Graphics)this.CreateGraphics()).MeasureString(text, af);
			} catch (Exception) {
				return new System.Drawing.SizeF();
			}
		}

		/// <summary>
		/// Sets the interface.
		/// </summary>
		/// <param name="dg"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetInput(GraphicWindowInputInterface dg) {
			this.inputInterface = dg;
			// The input interface gets a back reference to this window; passing null throws here.
			this.inputInterface.WND = this;
		}

		/// <summary>
		/// Removes an input
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RemoveInput() {
			this.inputInterface = null;
		}

		/// <summary>
		/// Sets the interface for dragging operations.
		/// </summary>
		/// <param name="dg"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetDragging(GraphicWindowDraggingInterface dg) {
			this.draggingInterface = dg;
		}

		/// <summary>
		/// Removes the dragging interface and resets the temporary drawing data.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RemoveDragging() {
			this.draggingInterface = null;

			// The temporary drawing list is cleared and the normal draw mode restored so no drag
			// preview stays visible.
			this.GM.DC.DGL.GLInit();
			this.GM.DC.SetDrawMode(GraphicCanvas.DrawMode.Normal);
		}

		/// <summary>
		/// Removes the dragging but does not cause a redraw.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RemoveDraggingOnly() {
			this.draggingInterface = null;
		}

		/// <summary>
		/// Sets the flag for drag operation.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetDraggingActive() {
			this.draggingActive = true;
		}

		/// <summary>
		/// Resets the flag for drag operation.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetDraggingInactive() {
			this.draggingActive = false;
		}

		/// <summary>
		/// Turns the GM's point-selection mode on.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetPointSelectionModeOn() {
			this.pointSelectionMode = true;
		}

		/// <summary>
		/// Turns the GM's point-selection mode off.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetPointSelectionModeOff() {
			this.pointSelectionMode = false;
		}

		/// <summary>
		/// Turns the GM's point-pick-mode on.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetPointPickModeOn() {
			this.pointPickMode = true;
		}

		/// <summary>
		/// Turns the GM's point-pick-mode off.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetPointPickModeOff() {
			this.pointPickMode = false;
		}

		/// <summary>
		/// Turns on the object selection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetObjectSelectionModeOn() {
			// Starting a selection clears the previous result, so GetSelectedObjects is empty
			// until a hit.
			this.objectSelectionMode = true;
			this.multipleObjectSelectionMode = false;
			this.objectSelectionSelectedObject = null;
			this.objectSelectionList.Clear();
		}

		/// <summary>
		/// Turns on the multiple object selection and sets the radius.
		/// </summary>
		/// <param name="radius"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetMultipleObjectSelectionModeOn(double radius) {
			this.objectSelectionMode = true;
			this.multipleObjectSelectionMode = true;
			this.objectSelectionSelectedObject = null;
			this.objectSelectionList.Clear();
			this.selectionRadius = radius;
		}


		/// <summary>
		/// Turns off the object selection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetObjectSelectionModeOff() {
			this.objectSelectionMode = false;
			this.multipleObjectSelectionMode = false;
			// Unlike the right button cancel, this also switches off select mode on the canvas.
			this.GM.DC.SetSelectMode(false);
		}

		/// <summary>
		/// Zooms to all data.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ZoomAll() {
			this.GM.DC.ZoomAll(this.GetCurrentGraphics());

			this.RedrawAllMode = true;
			this.CallInvalidation();
		}


		/// <summary>
		/// Zooms by the factor factor
		/// </summary>
		/// <param name="factor"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ZoomFactor(double factor) {
			System.Drawing.Size mysize = this.ClientSize;

			// Zooms around the centre of the client area; integer division, so a width of 801
			// gives 400.
			this.GM.SetScaleTranslation(factor, (float)(mysize.Width / 2), (float)(mysize.Height / 2));

			this.RedrawAllMode = true;
			this.GM.DC.SetDrawMode(GraphicCanvas.DrawMode.Normal);

			this.GM.DC.OneRedrawCall = true;

			this.CallInvalidation();
		}


		/// <summary>
		/// Zooms the data to be visible corresponding to the GeoExtents parameter.
		/// This routine must be called instead of the overridden function in the GraphicManagerClass.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ZoomToExtents(GeometrieManager.GeoExtents ext) {
			// Unlike the manager's own version, this also triggers the full redraw.
			this.ZoomToExtents(ext.MinPoint, ext.MaxPoint);
		}

		/// <summary>
		/// Zooms the data to be visible corresponding to the two corner points.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ZoomToExtents(GeometrieManager.GeoPoint p1, GeometrieManager.GeoPoint p2) {
			this.GM.DC.ZoomToExtents(this.GetCurrentGraphics(), p1, p2);

			this.RedrawAllMode = true;
			this.CallInvalidation();
		}


		/// <summary>
		/// Gets the current graphics object.
		/// </summary>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Drawing.Graphics GetCurrentGraphics() {
			// Each call creates a new Graphics object.
			return (System.Drawing.Graphics)this.CreateGraphics();
		}

		/// <summary>
		/// Zooms to all data with the given offset.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ZoomAll(int offset) {
			this.GM.DC.ZoomAll(this.GetCurrentGraphics(), offset);

			this.RedrawAllMode = true;
			this.CallInvalidation();
		}

		/// <summary>
		/// Zooms to all data using the given graphics object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ZoomAll(System.Drawing.Graphics gp) {
			this.GM.DC.ZoomAll(gp);

			this.RedrawAllMode = true;
			this.CallInvalidation();
		}

		/// <summary>
		/// Sets the window mode.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ZoomWindow() {
			// Only a request; the zoom window starts with the next left press and drag.
			windowModeRequested = true;
		}

		/// <summary>
		/// Draw event handler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GWND_Paint(object e, System.Windows.Forms.PaintEventArgs o) {
			// A foreign paint request only restores the buffered bitmap.
			if (!this.IsOwnDraw && !this.SizeHasChanged) {
				this.GM.DrawBitmapData(o.Graphics);
				return;
			}

			// Cleared here so a later paint not requested through CallInvalidation falls back to
			// the bitmap again.
			this.IsOwnDraw = false;

			// OneRedrawCall is set by zoom and wheel actions to force a full redraw even when
			// RedrawAllMode was not set.
			if (this.RedrawAllMode || this.GM.DC.OneRedrawCall) {
				this.GM.DrawAllData(o.Graphics, this.SizeHasChanged);
				this.SizeHasChanged = false;
				this.RedrawAllMode = false;
			}
			else if (this.SpecialHighlightMode) {
				// SpecialHighlightMode is set by HighlightSelection and holds for one paint only;
				// it is cleared below.
				if (this.pointSelectionMode) {
					this.GM.DrawBitmapData(o.Graphics, this.selectionX, this.selectionY, this.SelectText);
				}
				else if (this.objectSelectionMode) {
					this.GM.DrawBitmapData(o.Graphics);
				}
				else {
					this.GM.DrawAllData(o.Graphics, this.SizeHasChanged);
					this.SizeHasChanged = false;
				}
				this.SpecialHighlightMode = false;
			}
			else {
				this.GM.DrawAllData(o.Graphics, this.SizeHasChanged);
				this.SizeHasChanged = false;
			}

			// After a drawing error the view is reset to zoom 1 and no pan; a pending zoom all is
			// then dropped, since zoomAllPending is cleared below either way.
			if (this.GM.HasDrawError) {
				// Reset zoom and pan after a drawing error.
				this.GM.DC.ZOOMFactor = 1.0d;
				this.GM.DC.PANFactorX = 0.0d;
				this.GM.DC.PANFactorY = 0.0d;
			}
			else if (this.zoomAllPending) {
				this.zoomAllPending = false;
				// ZoomAll calls CallInvalidation, so the zoom all is drawn by a further paint
				// rather than this one.
				this.ZoomAll(o.Graphics);
			}

			// Cleared on every path so a zoom all request never outlives one paint.
			this.zoomAllPending = false;
		}

		/// <summary>
		/// MouseWheel event handler.
		/// Zooms, or cycles through the selected objects if CTRL is pressed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GWND_MouseWheel(object e, System.Windows.Forms.MouseEventArgs o) {
			// Without CTRL the wheel zooms around the cursor; o.Delta is passed as the factor, so
			// its sign gives the direction.
			if (!this.controlKeyPressed) {
				this.GM.SetScaleTranslation(o.Delta, o.X, o.Y);
				this.RedrawAllMode = true;
				this.GM.DC.SetDrawMode(GraphicCanvas.DrawMode.Normal);
				this.GM.DC.OneRedrawCall = true;
				this.CallInvalidation();
				return;
			}

			if (!this.objectSelectionMode) {
				return;
			}

			// With zero or one candidate there is nothing to cycle through.
			if (this.objectSelectionList.Count <= 1) {
				return;
			}

			// The index wraps both ways, for example with 3 objects index 2 plus one becomes 0 and
			// index 0 minus one becomes 2.
			if (o.Delta > 0) {
				this.selectionIndex++;
				if (this.selectionIndex >= this.objectSelectionList.Count) {
					this.selectionIndex = 0;
				}
			}
			else {
				this.selectionIndex--;
				if (this.selectionIndex < 0 || this.selectionIndex >= this.objectSelectionList.Count) {
					this.selectionIndex = this.objectSelectionList.Count - 1;
				}
			}

			// The selected object changes only here and in the selection calls; the list order
			// stays the same.
			this.objectSelectionSelectedObject = this.objectSelectionList[this.selectionIndex];

			// The temporary drawing list is rebuilt so only the newly chosen object is
			// highlighted.
			this.GM.DC.DGL.GLInit();
			this.GM.DC.DGL.GLAddPBUser(this.GM.GlobalSelectionPen, this.GM.GlobalSelectionBrush);
			this.GM.DC.DGL.GLSetAdaptiveTextSizemodeOff();
			this.GM.DC.DGL.GLAddBFModes(true, false, true);

			GraphicCanvas.DrawingGroup current_dg = (GraphicCanvas.DrawingGroup)
				GraphicCanvas.GetObjectDrawingGroup(this.objectSelectionSelectedObject);

			// Grouped objects are highlighted together.
			if (current_dg == null) {
				this.GM.DC.DGL.GL.Add(this.objectSelectionSelectedObject);
			}
			else {
				foreach (GMGeomBase current_geo in current_dg.ObjectList) {
					this.GM.DC.DGL.GL.Add(current_geo);
				}
			}

			// OnlyTemp with RedrawAllMode off redraws only the temporary highlight list, not all
			// the data.
			this.GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
			this.RedrawAllMode = false;
			this.SpecialHighlightMode = false;
			this.selectionHighlighted = true;

			this.CallInvalidation();
		}

		/// <summary>
		/// MouseDown event handler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GWND_MouseDown(object e, System.Windows.Forms.MouseEventArgs o) {
			if (o.Button == System.Windows.Forms.MouseButtons.Left) {
				// A requested zoom window only records the press; MouseMove then starts the rubber
				// band.
				if (this.windowModeRequested) {
					this.windowModeRequested = false;
					this.leftButtonDown = true;
					return;
				}

				// A click confirms a point only once a point was highlighted; the mode stays on
				// when IF is null.
				if (this.pointSelectionMode && this.selectionHighlighted) {
					if (this.IF != null) { // is there anybody registered then call it
						this.pointSelectionMode = false;
						this.selectionHighlighted = false;
						this.IF.MouseDown(this.selectionX, this.selectionY);
					}
					return;
				}

				// The object selection is confirmed only after something was highlighted; without
				// IF the mode stays on.
				if (this.objectSelectionMode && this.selectionHighlighted) {
					if (this.IF != null) { // is there anybody registered then call it
						this.IF.SelectionEnd();
						this.objectSelectionMode = false;
						this.selectionHighlighted = false;
					}
					return;
				}

				if (this.pointPickMode) {
					if (this.IF != null) { // is there anybody registered then call it
						this.pointPickMode = false;
						this.selectionHighlighted = false;
						this.IF.MouseDown(this.selectionX, this.selectionY);
					}
					return;
				}

				this.leftButtonDown = true;
				return;
			}

			if (o.Button == System.Windows.Forms.MouseButtons.Middle) {
				this.middleButtonDown = true;
				return;
			}

			// Buttons other than left, middle and right are ignored.
			if (o.Button != System.Windows.Forms.MouseButtons.Right) {
				return;
			}

			// The right button cancels any selection mode.
			if (this.pointSelectionMode) {
				if (this.IF != null) {
					this.IF.Cancel();
				}
				this.pointSelectionMode = false;
				this.selectionHighlighted = false;
				return;
			}

			if (this.objectSelectionMode) {
				if (this.IF != null) {
					this.IF.Cancel();
				}
				this.objectSelectionMode = false;
				this.selectionHighlighted = false;
				return;
			}

			if (this.pointPickMode) {
				if (this.IF != null) {
					this.IF.Cancel();
				}
				this.pointPickMode = false;
				this.selectionHighlighted = false;
				return;
			}

			// A right click outside any selection mode goes to the input interface with both
			// window and world coordinates.
			if (this.inputInterface == null) {
				return;
			}

			double world_x = o.X;
			double world_y = o.Y;
			float mouse_x = (float)world_x;
			float mouse_y = (float)world_y;

			// The world values overwrite the window values, so the window position is kept first
			// in mouse_x and mouse_y.
			this.GM.DC.TransformFromWindowToWorld(world_x, world_y, out world_x, out world_y, this.GetCurrentGraphics());

			this.inputInterface.MouseDownRight(mouse_x, mouse_y, world_x, world_y);
		}

		/// <summary>
		/// MouseLeave event handler.
		/// Ends panning or the zoom window.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GWND_MouseLeave(object e, System.EventArgs o) {
			// Leaving the control ends panning or the zoom window, since MouseUp may never reach
			// it outside.
			if (this.panActive) {
				this.panActive = false;
				this.GM.DC.SetHighQuality(true);
				this.GM.DC.SetDrawMode(GraphicCanvas.DrawMode.Normal);
				this.RedrawAllMode = true;
				this.CallInvalidation();
			}
			else if (this.windowModeActive) {
				this.windowModeActive = false;
				this.GM.DC.StopWindowMode();
				this.RedrawAllMode = true;
				this.CallInvalidation();
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// MouseMove event handler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GWND_MouseMove(object e, System.Windows.Forms.MouseEventArgs o) {
			bool draw_coordinates = true;
			bool redraw = false;
			bool pan_redraw = false;

			// Remember the mouse position for the hover event
			this.lastMouseX = o.X;
			this.lastMouseY = o.Y;

			// While CTRL is held the mouse move does nothing, so the wheel can cycle the selection
			// without the hover picking a new one.
			if (this.controlKeyPressed) {
				return;
			}

			if (this.inputInterface != null) {
				// Allows the next MouseHover event.
				this.ResetMouseEventArgs();
			}

			// Handle the dragging interface
			if (this.draggingInterface != null && this.draggingActive && !this.pointSelectionMode && !this.objectSelectionMode) {
				double world_x = o.X;
				double world_y = o.Y;
				this.mouseX = (float)world_x;
				this.mouseY = (float)world_y;

				this.GM.DC.TransformFromWindowToWorld(world_x, world_y, out world_x, out world_y, this.GetCurrentGraphics());

				this.draggingInterface.MouseMove(this.mouseX, this.mouseY, world_x, world_y, (GraphicCanvas)this.GM.DC);

				if (this.panActive) {
					this.GM.SetPanTranslation(o.X, this.panLastX, o.Y, this.panLastY);
					this.panLastX = o.X;
					this.panLastY = o.Y;
					pan_redraw = true;
				}
				else {
					this.GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
					this.RedrawAllMode = false;
				}
				redraw = true;
			}

			// The middle button only arms panning; the first move starts it in low quality drag
			// mode and stores the start point.
			if (this.middleButtonDown) {
				// Begin panning
				if (!this.panActive) {
					this.Cursor = Cursors.Hand;
					this.panActive = true;
					this.GM.DC.SetHighQuality(false);
					this.GM.DC.SetDrawMode(GraphicCanvas.DrawMode.DragMode);
					this.GM.StartPanTranslation();
					this.panLastX = o.X;
					this.panLastY = o.Y;
				}
				// Cleared so the start block runs once; panActive then carries the pan until
				// MouseUp or MouseLeave.
				this.middleButtonDown = false;
			}
			else if (this.panActive) {
				this.GM.DC.SetHighQuality(false);
				// Each step pans by the difference to the last position and then stores the new
				// one.
				this.GM.SetPanTranslation(o.X, this.panLastX, o.Y, this.panLastY);
				this.panLastX = o.X;
				this.panLastY = o.Y;
				this.RedrawAllMode = true;
				redraw = true;
			}
			else if (this.pointSelectionMode) {
				double world_x = o.X;
				double world_y = o.Y;
				double previous_x = this.selectionX;
				double previous_y = this.selectionY;
				this.mouseX = (float)world_x;
				this.mouseY = (float)world_y;

				this.GM.DC.TransformFromWindowToWorld(world_x, world_y, out world_x, out world_y, this.GetCurrentGraphics());

				// The selection point is highlighted only when it moved, so redraws happen only on
				// a change of the snapped point.
				if (this.GM.CallPointSelection(world_x, world_y,
					out this.selectionX, out this.selectionY,
					out this.SelectText,
					out this.objectSelectionSelectedObject)) {
					// Coordinates already went out through DrawCoordText here, so the generic
					// coordinate text below is skipped.
					this.GM.DC.LastSelectionString = this.SelectText;
					if (this.IF != null) {
						this.IF.DrawCoordText(world_x, world_y, this.selectionX, this.selectionY);
					}
					draw_coordinates = false;

					// Only highlight if the selection point has changed
					if (Math.Abs(previous_x - this.selectionX) > 0.0d | Math.Abs(previous_y - this.selectionY) > 0.0d) {
						this.HighlightSelection(o);
						redraw = true;
					}
				}
			}
			else if (this.objectSelectionMode) {
				double world_x = o.X;
				double world_y = o.Y;
				this.mouseX = (float)world_x;
				this.mouseY = (float)world_y;

				this.GM.DC.TransformFromWindowToWorld(world_x, world_y, out world_x, out world_y, this.GetCurrentGraphics());

				bool found;
				// In single mode the index is reset on each hit so wheel cycling starts from the
				// first candidate.
				if (!this.multipleObjectSelectionMode) {
					found = this.GM.CallObjectSelection(world_x, world_y, out this.objectSelectionSelectedObject, ref this.objectSelectionList);
					if (found) {
						this.selectionIndex = 0;
					}
				}
				else {
					// In multiple mode every object within selectionRadius goes into the list; the
					// single selected object is not set.
					found = this.GM.CallMultipleObjectSelection(world_x, world_y, this.selectionRadius, ref this.objectSelectionList);
				}

				if (found) {
					this.HighlightSelection(o);
					redraw = true;
				}
			}
			else if (this.pointPickMode) {
				double world_x = o.X;
				double world_y = o.Y;
				this.mouseX = (float)world_x;
				this.mouseY = (float)world_y;

				// Point pick takes the raw world point with no snapping and stores it for the next
				// left click.
				this.GM.DC.TransformFromWindowToWorld(world_x, world_y, out this.selectionX, out this.selectionY, this.GetCurrentGraphics());

				if (this.IF != null) {
					this.IF.DrawCoordText(this.selectionX, this.selectionY, this.selectionX, this.selectionY);
				}
				draw_coordinates = false;
			}
			else if (this.windowModeActive) {
				// Update the rubber band of the zoom window
				this.GM.DC.TempWindowMinX = this.windowStartX;
				this.GM.DC.TempWindowMinY = this.windowStartY;
				this.GM.DC.TempWindowMaxX = o.X;
				this.GM.DC.TempWindowMaxY = o.Y;
				redraw = true;
				// Lets the rubber band redraw as a temporary highlight.
				this.selectionHighlighted = true;
			}
			else if (this.leftButtonDown && this.draggingInterface == null) {
				// Begin the zoom window
				this.windowModeActive = true;
				this.GM.DC.StartWindowMode();
				this.windowStartX = o.X;
				this.windowStartY = o.Y;
			}

			if (draw_coordinates && this.IF != null) {
				double coord_x = 0.0d;
				double coord_y = 0.0d;

				this.GM.DC.TransformFromWindowToWorld(o.X, o.Y, out coord_x, out coord_y, this.GetCurrentGraphics());

				this.IF.DrawCoordText(coord_x, coord_y, 0.0d, 0.0d);
			}

			if (!redraw) {
				return;
			}

			// A pan during dragging needs a full normal redraw instead of the temporary-only mode
			// set above.
			if (pan_redraw) {
				this.GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.Normal;
				this.RedrawAllMode = true;
			}

			this.CallInvalidation(); // causes redraw
		}

		/// <summary>
		/// Highlights a found selection, either by the dragging interface or by the highlight mode.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HighlightSelection(System.Windows.Forms.MouseEventArgs o) {
			// With active dragging the interface gets the snapped selection point; otherwise the
			// next paint draws the highlight.
			if (this.draggingInterface != null && this.draggingActive) {
				double drag_x = o.X;
				double drag_y = o.Y;
				this.mouseX = (float)drag_x;
				this.mouseY = (float)drag_y;

				this.GM.DC.TransformFromWindowToWorld(drag_x, drag_y, out drag_x, out drag_y, this.GetCurrentGraphics());

				// The selection point is passed, not the converted mouse point, so dragging
				// follows the snap.
				this.draggingInterface.MouseMove(this.mouseX, this.mouseY, this.selectionX, this.selectionY, (GraphicCanvas)this.GM.DC);

				this.GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
				this.RedrawAllMode = false;
				this.SpecialHighlightMode = false;
			}
			else {
				this.SpecialHighlightMode = true;
			}

			this.selectionHighlighted = true;
		}

		/// <summary>
		/// MouseUp event handler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GWND_MouseUp(object e, System.Windows.Forms.MouseEventArgs o) {
			// Both button flags are cleared for any button, so a release ends a pending pan or
			// window arm.
			this.leftButtonDown = false;
			this.middleButtonDown = false;

			// End panning
			if (this.panActive) {
				// After panning the cursor returns to the cross set on MouseEnter.
				this.Cursor = System.Windows.Forms.Cursors.Cross;
				this.panActive = false;
				this.GM.DC.SetHighQuality(true);
				this.GM.DC.SetDrawMode(GraphicCanvas.DrawMode.Normal);
				this.RedrawAllMode = true;
				this.CallInvalidation();
				return;
			}

			// End the zoom window
			if (this.windowModeActive) {
				this.windowModeActive = false;
				this.GM.DC.StopWindowMode();
				this.RedrawAllMode = true;
				this.CallInvalidation();
			}
		}

		/// <summary>
		/// MouseHover event handler.
		/// Passes the hover position to the input interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GWND_MouseHover(object e, System.EventArgs o) {
			if (this.inputInterface == null) {
				return;
			}

			// Hover is not reported during a zoom window or any selection mode.
			if (this.windowModeActive || this.pointSelectionMode || this.objectSelectionMode || this.multipleObjectSelectionMode) {
				return;
			}

			// The last position stored by MouseMove is used because the hover event carries no
			// coordinates.
			double world_x = this.lastMouseX;
			double world_y = this.lastMouseY;
			float mouse_x = (float)world_x;
			float mouse_y = (float)world_y;

			this.GM.DC.TransformFromWindowToWorld(world_x, world_y, out world_x, out world_y, this.GetCurrentGraphics());

			this.inputInterface.MouseHover(mouse_x, mouse_y, world_x, world_y);
		}

		/// <summary>
		/// Enables autofocus on active form elements.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetAutoFocusOn() {
			autoFocus = true;
		}

		/// <summary>
		/// Disables autofocus on active form elements.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetAutoFocusOff() {
			autoFocus = false;
		}

		/// <summary>
		/// MouseEnter event handler.
		/// Causes the GraphicWindow to Focus itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GWND_MouseEnter(object e, System.EventArgs o) {
			if (!this.autoFocus) {
				return;
			}

			// Focus is taken so KeyDown and KeyUp see CTRL, which the wheel needs to cycle the
			// selection.
			this.Focus();
			this.Cursor = System.Windows.Forms.Cursors.Cross;
		}

		/// <summary>
		/// Displays a windows Printer Dialog
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CallPrintDialog() {
			System.Windows.Forms.PrintDialog MyPrintDialog = new PrintDialog();

			MyPrintDialog.ShowDialog();
		}

		/// <summary>
		/// Displays the PrintPreview Dialog Form
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CallPrintPreview() {
			PrintPreviewForm PPForm;

			PPForm = new PrintPreviewForm();
			PPForm.SetGraphicManager(GM);
			PPForm.ShowDialog();
		}

		/// <summary>
		/// PrintPage event handler method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GWND_PrintPage(object e, System.Drawing.Printing.PrintPageEventArgs o) {
			this.GM.DrawAllData(o.Graphics, false);
		}

		/// <summary>
		/// Load event handler method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GWND_Load(object e, System.EventArgs o) {
		}

		/// <summary>
		/// Resize event handler method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GWND_Resize(object e, System.EventArgs o) {
			// Both Resize and SizeChanged set the flag; the next own paint redraws everything and
			// clears it.
			this.SizeHasChanged = true;
		}

		/// <summary>
		/// SizeChanged event handler method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GWND_SizeChanged(object e, System.EventArgs o) {
			this.SizeHasChanged = true;
		}

		/// <summary>
		/// Keypress event handler method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GWND_KeyPress(object e, System.Windows.Forms.KeyPressEventArgs o) {
			if (this.IF != null) {
				this.IF.KeyPress(e, o);
			}
		}

		/// <summary>
		/// Handles the key down message.
		/// </summary>
		/// <param name="e"></param>
		/// <param name="o"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GWND_KeyDown(object e, System.Windows.Forms.KeyEventArgs o) {
			// Only the CTRL state is tracked; other keys reach the application through KeyPress.
			if (o.KeyCode == System.Windows.Forms.Keys.ControlKey) {
				this.controlKeyPressed = true;
			}
		}

		/// <summary>
		/// Handles the key up message.
		/// </summary>
		/// <param name="e"></param>
		/// <param name="o"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GWND_KeyUp(object e, System.Windows.Forms.KeyEventArgs o) {
			if (o.KeyCode == System.Windows.Forms.Keys.ControlKey) {
				this.controlKeyPressed = false;
			}
		}

		/// <summary>
		/// Called if the form needs to get disposed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components = null;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// GraphicWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoSize = true;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Name = "GraphicWindow";
			this.Size = new System.Drawing.Size(800, 600);
			this.Load += new System.EventHandler(this.GWND_Load);
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.GWND_MouseWheel);
			this.MouseLeave += new System.EventHandler(this.GWND_MouseLeave);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.GWND_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GWND_MouseMove);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GWND_KeyUp);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GWND_MouseDown);
			this.Resize += new System.EventHandler(this.GWND_Resize);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GWND_KeyPress);
			this.MouseHover += new System.EventHandler(this.GWND_MouseHover);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GWND_MouseUp);
			this.SizeChanged += new System.EventHandler(this.GWND_SizeChanged);
			this.MouseEnter += new System.EventHandler(this.GWND_MouseEnter);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GWND_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
