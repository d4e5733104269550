/*
 * Draws geometry for a Windows Forms view and for printed pages through one active canvas (DC) and
 * an optional list of further canvases. On screen, DrawAllData renders the canvases into a cached
 * backing bitmap, copies it to the target Graphics, and then draws the active canvas's temporary
 * and highlight layers on top. Later repaints while dragging, drawing a zoom window or showing a
 * highlighted point reuse that bitmap instead of rendering again. For printing, SetPaperData is
 * called once per page: it lays canvases out in rows and keeps an index between calls, so each
 * page continues where the previous one stopped. Mouse helpers change the active canvas's pan and
 * zoom and fill its highlight layer (DGL) with selected objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GeometrieManager;


namespace GraphicManager_TORBEDEX
{
	public class GraphicManagerClass
	{
		/// <summary>
		/// Static, so shared by every instance. When SpecialPaperPrintUsed is set, SetPaperData
		/// resets its page index only when SpecialPaperPrintStart is true, and clears that flag,
		/// instead of resetting on page count zero.
		/// </summary>
		public static bool SpecialPaperPrintUsed;
		public static bool SpecialPaperPrintStart;
		/// <summary>
		/// In DisplayMode a full redraw goes through the cached bitmap; in PrintMode it draws
		/// straight onto the Graphics passed in.
		/// </summary>
		public enum GraphicMode
		{
			DisplayMode,
			PrintMode,
		}
		
		/// <summary>
		/// Active canvas used for drawing, selection and pan/zoom; the constructor creates one, and
		/// AddDC and SetGDIPlus replace it.
		/// </summary>
		private GraphicCanvas dc;
		public GraphicCanvas DC {
			get { return dc; }
			set { dc = value; }
		}

		public Graphics GraphicsControl;
		public Color BackGroundColor;
		public bool HasDrawError;
		
		/// <summary>
		/// Canvases created by AddDC; when the list is non-empty, drawing and page layout use it
		/// instead of the active canvas alone.
		/// </summary>
		private List<GraphicCanvas> LOf_DC;
		/// <summary>
		/// Copy of LastCanvasIndex, published at the end of each SetPaperData call.
		/// </summary>
		public int GlobalLastCanvasIndex;
		public GraphicMode UseGraphicMode;
		/// <summary>
		/// Index where the next page layout starts; it persists between SetPaperData calls.
		/// </summary>
		private int LastCanvasIndex;
		
		/// <summary>
		/// Height taken by the rows of the page last laid out; FirstMaxPaperHeight also sums row
		/// heights, and UserSettingMaxPaperHeight, when positive, replaces the page height for
		/// print modes above 1.
		/// </summary>
		public double MaxPaperHeight;
		public double FirstMaxPaperHeight;
		public double UserSettingMaxPaperHeight;
		
		private double masstabvaluex;
		public double MasstabValueX {
			get { return masstabvaluex; }
			set { masstabvaluex = value; }
		}
		private double masstabvaluey;
		public double MasstabValueY {
			get { return masstabvaluey; }
			set { masstabvaluey = value; }
		}
		
		/// <summary>
		/// Backing bitmap sized to the visible clip area, plus a Graphics that draws into it; both
		/// are recreated together on a resize.
		/// </summary>
		private Bitmap bm;
		private Graphics gr;
		/// <summary>
		/// Pan offset gathered since StartPanTranslation, used to shift the cached bitmap in
		/// DragMode.
		/// </summary>
		private double MousePanInitX = 0;
		private double MousePanInitY = 0;
		
		/// <summary>
		/// Pen and brush given to the highlight layer when objects are selected.
		/// </summary>
		public Pen GlobalSelectionPen;
		public SolidBrush GlobalSelectionBrush;
		
		public GraphicManagerClass()
		{
			dc = null;
			HasDrawError = false;
			FirstMaxPaperHeight = 0;
			
			GraphicsControl = null;
			MaxPaperHeight = 0;
			UseGraphicMode = GraphicMode.DisplayMode;
			
			MousePanInitX = 0;
			
			MousePanInitY = 0;
			
			masstabvaluex = 1;
			
			LastCanvasIndex = 0;
			
			masstabvaluey = 1;
			
			LOf_DC = new List<GraphicCanvas>();
			
			BackGroundColor = Color.White;
			GlobalLastCanvasIndex = 0;
			bm = null;
			UserSettingMaxPaperHeight = 0;
			MasstabValueX = 1;
			
			MousePanInitX = 0;
			gr = null;
			
			// Global selection color init, as Drawing.Color is immutable no change in original color objects possible 
			GlobalSelectionPen = new Pen(Color.Magenta);
			GlobalSelectionBrush = new SolidBrush(Color.Magenta);
			
			// Gives the manager a usable active canvas before SetGDIPlus or AddDC are called.
			dc = new GraphicCanvas_GDIPlus(this);
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static GraphicManagerClass()
		{
			SpecialPaperPrintUsed = false;
			
			SpecialPaperPrintStart = false;
		}
		
		/// <summary>
		/// Returns the live list, not a copy, so the caller's changes affect layout and drawing.
		/// </summary>
		public List<GraphicCanvas> GetDCList()
		{
			return LOf_DC;
		}
		
		public void RemoveDC(GraphicCanvas dc)
		{
			LOf_DC.Remove(dc);
		}
		
		/// <summary>
		/// The new canvas also becomes the active one, and it takes the Graphics stored by Init(gc)
		/// and the current scale values before CalculateMYFactor runs.
		/// </summary>
		public GraphicCanvas AddDC()
		{
			dc = new GraphicCanvas_GDIPlus(this);
			dc.GraphicsControl = GraphicsControl;
			
			LOf_DC.Add(dc);
			
			//Additional settings of own Draw-Canvas (GraphicCanvas)
			dc.MasstabValueY = MasstabValueY;
			dc.MasstabValueX = MasstabValueX;
			dc.CalculateMYFactor();
			return dc;
		}
		
		/// <summary>
		/// Empties the canvas list only; the active canvas stays.
		/// </summary>
		public void Init()
		{
			LOf_DC.Clear();
		}
		
		/// <summary>
		/// Only canvases created by AddDC after this call pick up the new Graphics.
		/// </summary>
		public void Init(System.Drawing.Graphics gc)
		{
			this.GraphicsControl = gc;
		}
		
		/// <summary>
		/// Lays out one page and returns true while canvases remain for further pages. Mode 0 puts
		/// one canvas on each page; other modes place canvases left to right in rows. When a canvas
		/// no longer fits across, the finished row is stretched to a common height and a new row
		/// starts, or the page ends and that canvas opens the next page. Mode 3 rotates canvases by
		/// -90 degrees and swaps their width and height; modes above 1 may use the user's page
		/// height.
		/// </summary>
		public bool SetPaperData(double paperwidth, double paperheight, int currentpagecount, int printpapermode)
		{
			bool e = false;
			
			double CurrentOffsetX = 0;
			double CurrentOffsetY = 0;
			double CanvasWidth = 0;
			double CanvasHeight = 0;
			double RowMaxHeight = 0;
			double RowPaperHeight = 0;
			double PreviousRowHeight = 0;
			double LastRowHeight = 0;
			double Border = 0;
			int RowStartIndex = 0;
			int LastIndex = 0;
			bool HasOpenRow = false;
			double MaxPaperWidth = 0;
			double MaxHeight = 0;
			bool IsFirst = false;
			bool PageFull = false;
			GraphicCanvas actcanvas = null;
			GraphicCanvas actcanvas2 = null;
			int I = 0;
			int I2 = 0;
			int I3 = 0;
			
			MaxPaperHeight = 0;
			// Border is zero here, so the layout starts at the page origin and canvases sit with
			// no gap.
			CurrentOffsetX = CurrentOffsetY = Border;
			
			// A new print run starts at the first canvas: on page count zero normally, or when
			// SpecialPaperPrintStart is set for special paper printing.
			if (SpecialPaperPrintUsed)
			{
				if (SpecialPaperPrintStart)
				{
					LastCanvasIndex = 0;
					SpecialPaperPrintStart = false;
					FirstMaxPaperHeight = 0;
				}
			}
			else if (currentpagecount == 0)
			{
				LastCanvasIndex = 0;
			}
			
			HasOpenRow = false;
			MaxPaperWidth = paperwidth;
			MaxHeight = paperheight;
			
			if (printpapermode == 0)
			{
				// One canvas per page
				e = false;
				// Only the canvas at LastCanvasIndex is marked for drawing. With three canvases,
				// calls at index 0, 1 and 2 return true, true and false; the index advances even
				// when the canvas is unused.
				if (LastCanvasIndex < LOf_DC.Count)
				{
					for (I = 0; I < LOf_DC.Count; I++)
					{
						LOf_DC[I].GL.DrawData = false;
					}
					actcanvas = LOf_DC[LastCanvasIndex];
					if (actcanvas.IsUsed)
					{
						actcanvas.GL.DrawData = true;
						if (actcanvas.CalculateGeomBorder())
						{
							actcanvas.BaseXCoord = CurrentOffsetX;
							actcanvas.BaseYCoord = CurrentOffsetY;
						}
					}
					if (LastCanvasIndex < LOf_DC.Count - 1)
					{
						e = true;
					}
				}
				LastCanvasIndex++;
				GlobalLastCanvasIndex = LastCanvasIndex;
				return e;
			}
			
			if (printpapermode > 1)
			{
				if (UserSettingMaxPaperHeight > 0)
				{
					MaxHeight = UserSettingMaxPaperHeight;
				}
			}
			
			// With no canvases nothing is laid out and the call returns false.
			if (!(LOf_DC.Count > 0))
			{
				e = false;
				GlobalLastCanvasIndex = LastCanvasIndex;
				return e;
			}
			
			MaxPaperHeight = CurrentOffsetY + Border;
			
			// Every canvas is hidden first, so only the ones placed on this page end up drawable
			// and printable.
			for (I = 0; I < LOf_DC.Count; I++)
			{
				actcanvas = LOf_DC[I];
				actcanvas.IsPrintable = false;
				actcanvas.GL.DrawData = false;
			}
			
			IsFirst = true;
			RowStartIndex = LastCanvasIndex;
			
			// The loop resumes at LastCanvasIndex; a break leaves it on the overflowing canvas, so
			// the next call starts with that canvas.
			for (I = LastCanvasIndex; I < LOf_DC.Count; I++)
			{
				LastCanvasIndex = I;
				LastIndex = I;
				HasOpenRow = true;
				actcanvas = LOf_DC[I];
				
				// Unused canvases, and canvases whose geometry border cannot be calculated, take
				// no space on the page.
				if (!actcanvas.IsUsed)
				{
					continue;
				}
				if (printpapermode == 3)
				{
					actcanvas.HighestMainRotation = -90;
				}
				if (!actcanvas.CalculateGeomBorder())
				{
					continue;
				}
				actcanvas.GL.DrawData = true;
				actcanvas.IsPrintable = true;
				
				if (printpapermode == 3)
				{
					CanvasWidth = actcanvas.GL.GetPaperCalculationY();
					CanvasHeight = actcanvas.GL.GetPaperCalculationX();
				}
				else
				{
					CanvasWidth = actcanvas.GL.GetPaperCalculationX();
					CanvasHeight = actcanvas.GL.GetPaperCalculationY();
				}
				RowMaxHeight = Math.Max(RowMaxHeight, CanvasHeight);
				
				// The first canvas placed on a page goes to the origin even when it is wider than
				// the paper.
				if (IsFirst)
				{
					actcanvas.BaseXCoord = CurrentOffsetX;
					actcanvas.BaseYCoord = CurrentOffsetY;
					CurrentOffsetX = CurrentOffsetX + CanvasWidth + Border;
					PreviousRowHeight = RowMaxHeight;
					RowPaperHeight = RowMaxHeight;
				}
				else if (CurrentOffsetX + CanvasWidth + Border < MaxPaperWidth)
				{
					// Canvas fits into the current row
					actcanvas.BaseXCoord = CurrentOffsetX;
					actcanvas.BaseYCoord = CurrentOffsetY;
					CurrentOffsetX = CurrentOffsetX + CanvasWidth + Border;
					RowPaperHeight = RowMaxHeight;
				}
				else
				{
					// Stretch the finished row to its common height
					for (I2 = RowStartIndex; I2 < LastIndex; I2++)
					{
						actcanvas2 = LOf_DC[I2];
						if (actcanvas2.GL.DrawData)
						{
							if (printpapermode == 3)
							{
								actcanvas2.GL.StretchByLayer(1, actcanvas2.GL.GetPaperCalculationBorderX(), LastRowHeight - actcanvas2.GL.GetPaperCalculationX(), 0, 0, true);
							}
							else
							{
								actcanvas2.GL.StretchByLayer(1, 0, 0, actcanvas2.GL.GetPaperCalculationBorderY(), (LastRowHeight - actcanvas2.GL.GetPaperCalculationY()) * -1, false);
							}
						}
					}
					RowStartIndex = I;
					
					// Example: page height 300, offset 0, previous row 100 and a new canvas 150
					// tall gives 250 < 300, so a new row starts at Y = 0 + 100.
					if (CurrentOffsetY + CanvasHeight + PreviousRowHeight + Border < MaxHeight)
					{
						// Start a new row on the same page
						PreviousRowHeight = RowMaxHeight;
						RowMaxHeight = CanvasHeight;
						CurrentOffsetX = Border;
						CurrentOffsetY = CurrentOffsetY + LastRowHeight + Border;
						actcanvas.BaseXCoord = CurrentOffsetX;
						actcanvas.BaseYCoord = CurrentOffsetY;
						CurrentOffsetX = CurrentOffsetX + CanvasWidth + Border;
						FirstMaxPaperHeight = FirstMaxPaperHeight + RowPaperHeight + CanvasHeight;
						MaxPaperHeight += RowPaperHeight;
						HasOpenRow = false;
						RowPaperHeight = 0;
					}
					else
					{
						// Page is full, this canvas starts the next page
						actcanvas.GL.DrawData = false;
						actcanvas.IsPrintable = false;
						FirstMaxPaperHeight += RowPaperHeight;
						PageFull = true;
						break;
					}
				}
				LastRowHeight = RowMaxHeight;
				IsFirst = false;
			}
			
			// HasOpenRow is false only when the last canvas examined began a new row; otherwise
			// the height of the row in progress is added to the page total.
			if (HasOpenRow)
			{
				MaxPaperHeight += RowPaperHeight;
				FirstMaxPaperHeight = MaxPaperHeight;
			}
			
			// The last row is stretched too; this bound includes LastIndex, but a canvas pushed to
			// the next page has DrawData false and is skipped.
			for (I3 = RowStartIndex; I3 <= LastIndex; I3++)
			{
				actcanvas2 = LOf_DC[I3];
				if (actcanvas2.GL.DrawData)
				{
					if (printpapermode == 3)
					{
						actcanvas2.GL.StretchByLayer(1, actcanvas2.GL.GetPaperCalculationBorderX(), LastRowHeight - actcanvas2.GL.GetPaperCalculationX(), 0, 0, true);
					}
					else
					{
						actcanvas2.GL.StretchByLayer(1, 0, 0, actcanvas2.GL.GetPaperCalculationBorderY(), (LastRowHeight - actcanvas2.GL.GetPaperCalculationY()) * -1, false);
					}
				}
			}
			
			// Example: five canvases that all fit end with LastCanvasIndex 4 and no break, so the
			// call returns false.
			if (LastCanvasIndex < LOf_DC.Count - 1 || PageFull)
			{
				e = true;
			}
			
			GlobalLastCanvasIndex = LastCanvasIndex;
			return e;
		}
		
		/// <summary>
		/// Binds a new canvas to the window control and makes it active; it is not added to the
		/// canvas list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void SetGDIPlus(System.Windows.Forms.Control window)
		{
			GraphicCanvas dc;
				dc = new GraphicCanvas_GDIPlus(this);
			
			dc.DC = window;
			
			DC = dc;
		}

		/// <summary>
		/// Lets each listed canvas draw on its own target, or the active canvas when the list is
		/// empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void DrawAllData()
		{
			bool HasAnyCanvas = false;
			
			HasAnyCanvas = LOf_DC.Count > 0;
			
			if (HasAnyCanvas)
			{
				
				foreach (GraphicCanvas actcanvas in LOf_DC)
				{
					
					actcanvas.DrawAllElements();
				}
			}
			else if (dc != null)
			{
				dc.DrawAllElements();
			}
			
		}
		
		/// <summary>
		/// Copies the cached bitmap and redraws only the active canvas's temporary content with a
		/// highlighted point and label, then restores the draw mode; without a cached bitmap only
		/// the mode is swapped and restored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void DrawBitmapData(System.Drawing.Graphics callgraph, double selx, double sely, string seltext)
		{
			
			bool HasAnyCAnvas = false;
			
			GraphicCanvas.DrawMode CurrentDrawModeBackup = dc.CurrentDrawMode;
			
			dc.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
			
			if (bm != null)
			{
				callgraph.DrawImage(bm,0,0);
				
				HasAnyCAnvas = dc != null;
				
				if (HasAnyCAnvas)
				{
					
					dc.HighlightPointUse = true;
					
					dc.HighlightPointX = selx;
					
					dc.HighlightPointY = sely;
					
					dc.HighlightString = seltext;
					
					dc.DrawAllElements(callgraph);
					dc.HighlightPointUse = false;
				}
			}
			
			// This restores the original drawing mode so that the final redraw for the main display
			// will draw in the original mode
			dc.CurrentDrawMode = CurrentDrawModeBackup;
		}
		
		/// <summary>
		/// Same as the overload above, but with no highlighted point.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void DrawBitmapData(System.Drawing.Graphics callgraph)
		{
			bool HasAnyCAnvas2 = false;
			
			GraphicCanvas.DrawMode CurrentDrawModeBackup2 = dc.CurrentDrawMode;
			
			dc.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
			
			if (bm != null)
			{
				callgraph.DrawImage(bm,0,0);
				
				HasAnyCAnvas2 = dc != null;
				
				if (HasAnyCAnvas2)
				{
					dc.DrawAllElements(callgraph);
				}
			}
			
			dc.CurrentDrawMode = CurrentDrawModeBackup2;
			
		}

		/// <summary>
		/// Central paint routine, branching on the active canvas's draw mode. OnlyTemp, DragMode
		/// and WindowMode reuse the cached bitmap. OneRedrawCall and every other mode render again
		/// in full.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void DrawAllData(System.Drawing.Graphics callgraph, bool drawNewSize)
		{
			Graphics drawgraph = null;
			
			Pen aPen = null;
			
			bool redrawcall = false;
			
			HasDrawError = false;
			drawgraph = callgraph;
			redrawcall = false;
			
			// On the first call the window size comes from the clip bounds of the target.
			if (dc.DrawWindowWidth < 1 || dc.DrawWindowHeight < 1)
			{
				dc.DrawWindowWidth = (int) (callgraph.VisibleClipBounds.Left + callgraph.VisibleClipBounds.Width);
				
				dc.DrawWindowHeight = (int) (callgraph.VisibleClipBounds.Top + callgraph.VisibleClipBounds.Height);
				
			}
			
			if (dc.OneRedrawCall)
			{
				redrawcall = true;
			}
			else if (dc.CurrentDrawMode == GraphicCanvas.DrawMode.OnlyTemp)
			{
				if (bm != null)
				{
					callgraph.DrawImage(bm,0,0);
					
					if (dc != null)
					{
						dc.DrawAllElements(drawgraph);
					}
				}
				dc.CurrentDrawMode = GraphicCanvas.DrawMode.Normal;
			}
			else if (dc.CurrentDrawMode == GraphicCanvas.DrawMode.DragMode)
			{
				// During a drag only the cached image moves, by the pan gathered since
				// StartPanTranslation; nothing is rendered again.
				if (bm != null)
				{
					callgraph.DrawImage(bm, (float)MousePanInitX, (float)MousePanInitY);
				}
			}
			else if (dc.CurrentDrawMode == GraphicCanvas.DrawMode.WindowMode)
			{
				// Show the backup image together with the current zoom window rectangle
				if (bm != null)
				{
					callgraph.DrawImage(bm,0,0);
					
					aPen = new Pen(Color.DarkSlateGray);
					aPen.Width = 1;
					
					// Normalizes the zoom rectangle so it can be dragged in any direction: min X
					// 50 and max X 20 give x 20 and width 30.
					float shiftx = Math.Min(dc.TempWindowMinX, dc.TempWindowMaxX);
					float shifty = Math.Min(dc.TempWindowMinY, dc.TempWindowMaxY);
					float scalx = Math.Abs(dc.TempWindowMinX - dc.TempWindowMaxX);
					float scaly = Math.Abs(dc.TempWindowMinY - dc.TempWindowMaxY);
					
					callgraph.DrawRectangle(aPen, shiftx, shifty, scalx, scaly);
				}
			}
			else
			{
				redrawcall = true;
			}
			
			if (redrawcall)
			{
				if (UseGraphicMode == GraphicMode.DisplayMode)
				{
					//backup Bitmap for mouse drawing updates
					if ((bm == null) | drawNewSize)
					{
						dc.DrawWindowWidth = (int) (callgraph.VisibleClipBounds.Left + callgraph.VisibleClipBounds.Width);
						
						dc.DrawWindowHeight = (int) (callgraph.VisibleClipBounds.Top + callgraph.VisibleClipBounds.Height);
						
						gr?.Dispose();
						bm?.Dispose();
						bm = new Bitmap(dc.DrawWindowWidth, dc.DrawWindowHeight);
						
						gr = Graphics.FromImage(bm);
					}
					drawgraph = gr;
					drawgraph.Clear(BackGroundColor);
				}
				
				// Only canvases whose DrawData flag is set are drawn, so a page layout from
				// SetPaperData limits the output.
				if (LOf_DC.Count > 0)
				{
					foreach (GraphicCanvas actcanvas in LOf_DC)
					{
						if (actcanvas.GL.DrawData)
						{
							actcanvas.DrawAllElements(drawgraph);
						}
					}
				}
				else if (dc != null)
				{
					dc.DrawAllElements(drawgraph);
				}
				
				if (bm != null && UseGraphicMode == GraphicMode.DisplayMode)
				{
					callgraph.DrawImage(bm,0,0);
				}
				
				// The temporary layer and the highlight layer are drawn straight onto the target
				// and never into the cache, so later repaints from the cache show them only when
				// they are drawn again. Adaptive sizing and the draw-mode flag are forced on for
				// this step and then restored.
				if (dc != null && (dc.CurrentDrawMode == GraphicCanvas.DrawMode.Normal || dc.OneRedrawCall))
				{
					dc.GraphicsControl = callgraph;
					
					bool AdaptiveSizeBackup = dc.UseAdaptiveSize;
					bool AdaptiveTextSizeBackup = dc.UseAdaptiveTextSize;
					bool DrawModeActiveBackup = dc.GetCurrentDrawModeActive();
					
					dc.UseAdaptiveSize = true;
					dc.UseAdaptiveTextSize = true;
					dc.SetCurrentDrawModeActive(true);
					
					dc.TGL.DrawTemp(dc, dc.GL);
					dc.DGL.DrawTemp(dc, dc.GL);
					
					dc.UseAdaptiveSize = AdaptiveSizeBackup;
					dc.UseAdaptiveTextSize = AdaptiveTextSizeBackup;
					dc.SetCurrentDrawModeActive(DrawModeActiveBackup);
				}
			}
			
			dc.OneRedrawCall = false;
		}
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void DrawTestData(System.Drawing.Graphics graph)
		{
			DC.DrawTestElements(graph);
		}
		
		/// <summary>
		/// Zooms by 1.5 for positive input and 0.5 for negative input, keeping the point under the
		/// mouse fixed, since the shift terms sum to the mouse position. Example: pan 100, mouse
		/// 300, factor 1.5 gives (100-300)*1.5+300 = 0. A zoom below 0.0001 is undone. The cached
		/// bitmap must already exist.
		/// </summary>
		public void SetScaleTranslation(double value, float mousex, float mousey)
		{
			double scaledif = 0;
			double shiftdif = 0;
			double mousemandif = 0;
			double mousedifx = 0;
			double mousedify = 0;
			
			if (value > 0)
			{
				scaledif = 1.5;
			}
			else if (value < 0)
			{
				scaledif = 0.5;
			}
			
			mousemandif = bm.Width / 2.0;
			
			shiftdif = bm.Height / 2.0;
			
			mousedifx = mousex - mousemandif;
			mousedify = mousey - shiftdif;
			
			DC.PANFactorX = (DC.PANFactorX - mousemandif - mousedifx) * scaledif + mousemandif + mousedifx;
			
			DC.PANFactorY = (DC.PANFactorY - shiftdif - mousedify) * scaledif + shiftdif + mousedify;
			
			double scalebackup = 0;
			scalebackup = DC.ZOOMFactor;
			
			DC.ZOOMFactor = DC.ZOOMFactor * scaledif;
			
			if (DC.ZOOMFactor < 0.0001)
			{
				DC.ZOOMFactor = scalebackup;
			}
		}
		
		/// <summary>
		/// Call at the start of a drag so the DragMode offset starts from zero.
		/// </summary>
		public void StartPanTranslation()
		{
			MousePanInitX = 0;
			MousePanInitY = 0;
		}
		
		/// <summary>
		/// Adds the mouse movement to the canvas pan and to the drag offset: moving from 10 to 25
		/// shifts both by 15.
		/// </summary>
		public void SetPanTranslation(double mousex, double lastx, double mousey, double lasty)
		{
			DC.PANFactorX = DC.PANFactorX + (mousex - lastx);
			DC.PANFactorY = DC.PANFactorY + (mousey - lasty);
			MousePanInitX = MousePanInitX + (mousex - lastx);
			MousePanInitY = MousePanInitY + (mousey - lasty);
		}
		
		public void TranslationReset()
		{
			DC.PANFactorY = 0;
			DC.ZOOMFactor = 1;
			DC.PANFactorX = 0;
		}
		
		/// <summary>
		/// Returns the selection point nearest the mouse among visible objects in the active layers
		/// and types of the canvas's main list. The strict comparison keeps the first point found
		/// on ties. Returns false when no object offers points.
		/// </summary>
		public bool CallPointSelection(double mousex, double mousey, out double selectx, out double selecty, out string name, out GMGeomBase selobj)
		{
			double curdis = 0;
			bool isnearest = false;
			List<GMGeomPoint> LeoPoint = null;
			double assdis2 = 0;
			GeoTool t0 = null;
			bool c1 = false;
			GMGeomBase pn = null;
			c1 = false;
			
			assdis2 = 0;
			curdis = double.MaxValue;
			LeoPoint = new List<GMGeomPoint>();
			t0 = GeoTool.Get();
			selobj = null;
			
			selectx = 0;
			selecty = 0;
			
			name = "";
			
			int I1 = 0;
			foreach (GMGeomBase pn__1 in DC.GL.GL)
			{
				pn = pn__1;
				
				if (pn.IsVisible)
				{
					
					bool displayelement = false;
					displayelement = DC.IsObjectInCurrentLayersAndTypes(pn, true);
					
					if (displayelement)
					{
						
						LeoPoint.Clear();
						if (pn.SetSelectionPoints(LeoPoint))
						{
							
							foreach (GMGeomPoint lp in LeoPoint)
							{
								assdis2 = t0.CoordDistance2D(lp.PX, lp.PY, mousex, mousey);
								if (assdis2 < curdis)
								{
									curdis = assdis2;
									
									selectx = lp.PX;
									selecty = lp.PY;
									name = lp.ObjectName;
									selobj = pn;
								}
							}
						}
						I1 += 1;
					}
				}
			}
			isnearest = (!(selobj == null));
			if (isnearest)
			{
				c1 = true;
			}
			return c1;
		}
		
		/// <summary>
		/// New pen and brush take effect on the next highlight fill.
		/// </summary>
		public void SetGlobalSelectionColor(Color col)
		{
			GlobalSelectionPen = new Pen(col);
			GlobalSelectionBrush = new SolidBrush(col);
		}
		
		/// <summary>
		/// Collects objects within a radius of 10 from the main list and the MGL list and sorts
		/// them by ascending SelectionDistance. It then rebuilds the highlight layer with the
		/// nearest object, or with all members of that object's drawing group.
		/// </summary>
		public bool CallObjectSelection(double mousex, double mousey, out GMGeomBase selobj, ref System.Collections.Generic.List<GMGeomBase> selobjects)
		{
			bool c1 = false;
			c1 = false;
			
			selobj = null;
			selobjects.Clear();
			((GMGeomList) DC.GL).GetNearesObjectsToPoint(mousex, mousey, 10, ref selobjects);
			((GMGeomList) DC.MGL).GetNearesObjectsToPoint(mousex, mousey, 10, ref selobjects);
			bool ishighlight = false;
			ishighlight = selobjects.Count > 0;
			
			if (ishighlight)
			{
				selobjects.Sort(delegate(GMGeomBase one, GMGeomBase two)
				                {
				                	if (one.SelectionDistance < two.SelectionDistance) return -1;
				                	else if (one.SelectionDistance > two.SelectionDistance) return 1;
				                	else return 0;
				                });
				selobj = selobjects[0];
				
				DC.DGL.GLInit();
				DC.DGL.GLAddPBUser(GlobalSelectionPen, GlobalSelectionBrush);
				DC.DGL.GLSetAdaptiveTextSizemodeOff();
				DC.DGL.GLAddBFModes(true,false,true);
				
				GraphicCanvas.DrawingGroup plod = GraphicCanvas.GetObjectDrawingGroup(selobj);
				
				if (plod == null)
				{
					DC.DGL.GL.Add(selobj);
				}
				else
				{
					foreach (GMGeomBase plo2 in plod.ObjectList)
					{
						DC.DGL.GL.Add(plo2);
					}
				}
				c1 = true;
			}
			
			return c1;
		}
		
		/// <summary>
		/// Same search as the overload below, with highlighting turned on.
		/// </summary>
		public bool CallMultipleObjectSelection(double mousex, double mousey, double searchradius, ref System.Collections.Generic.List<GMGeomBase> selobjects)
		{
			return CallMultipleObjectSelection(mousex,mousey,searchradius,true,ref selobjects);
		}
		
		/// <summary>
		/// Unlike CallObjectSelection, this highlights every object found, in the order found. When
		/// nothing is found or doHighlight is false, the highlight layer keeps its earlier content.
		/// </summary>
		public bool CallMultipleObjectSelection(double mousex, double mousey, double searchradius, bool doHighlight, ref System.Collections.Generic.List<GMGeomBase> selobjects)
		{
			bool c1 = false;
			c1 = false;
			selobjects.Clear();
			((GMGeomList)DC.GL).GetNearesObjectsToPoint(mousex, mousey, searchradius, ref selobjects);
			((GMGeomList)DC.MGL).GetNearesObjectsToPoint(mousex, mousey, searchradius, ref selobjects);
			
			bool Selection = false;
			
			Selection = selobjects.Count > 0;
			
			if (Selection)
			{
				//Global Selection should highlight the element
				if (doHighlight)
				{
					DC.DGL.GLInit();
					DC.DGL.GLAddPBUser(GlobalSelectionPen, GlobalSelectionBrush);
					DC.DGL.GLSetAdaptiveTextSizemodeOff();
					DC.DGL.GLAddBFModes(true,false,true);
					
					foreach (GMGeomBase plo in selobjects)
					{
						GraphicCanvas.DrawingGroup df = GraphicCanvas.GetObjectDrawingGroup(plo);
						
						if (df == null)
						{
							DC.DGL.GL.Add(plo);
							continue;
						}
						
						foreach (GMGeomBase plo2 in df.ObjectList)
						{
							DC.DGL.GL.Add(plo2);
						}
					}
				}
				
				c1 = true;
			}
			
			return c1;
		}
	}
}
