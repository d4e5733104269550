using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Interop;
using System.Windows.Forms;

using GeometrieManager;

namespace GraphicManager_EQPPLT
{
    public class GraphicManagerClass
    {
        public Color BackGroundColor = Color.White;

        public enum GraphicMode
        {
            DisplayMode,
            PrintMode
        };

        GraphicCanvas CurrentDrawingCanvas;
        public Graphics GraphicsControl;
        public bool HasDrawError;
        public GraphicMode UseGraphicMode;
        //---------------------------
        //For Paperprint

        //PaperPrintData: maximum canvasindex 
        private int lastCanvasIndex;

        public double MaxPaperHeight;
        //When among a row, there are multiple foils with different heights stretching will be used to stretch the foils to
        //the height of the highest foil – MaxPaperHeight saves the value of the highest fol

        public double FirstMaxPaperHeight;
        /*FirstMaxPaperHeight saves the maximum height of the first row of foil. This is needed in the case of two-sided printing.
        For extra height page print (= Printmode 3) in a two-sided print job there can be problems at the start. Because one of first DrawCanvases
        has been registered as  single sided (from the Plot/Interactive drawing tool). With this error FirstMaxPaperHeight is not updated and 
        there will be an error in the layout. To compensate for this error SpecialPaperPrintUsed is introduced.
        */

        public double UserSettingMaxPaperHeight;

        public static bool SpecialPaperPrintUsed;
        /*SpecialPaperPrintUsed is used in the special case that regular printing before plot/interactive drawing has
        been processed with mode of Extra Height: An issue was found with the values of lastCanvasIndex and FirstMaxPaperHeight.
        Normaly these are initialized at startup but in special cases this is not done. When detected, SpecialPaperPrintUsed is set and in SetPaperData 
        lastCanvasIndex and FirstMaxPaperHeight are initialized. 
        */

        public static bool SpecialPaperPrintStart;
        /*SpecialPaperPrintStart is used in the special case that regular printing before plot/interactive drawing has
        been processed with mode of Extra Height: An issue was found with the values of lastCanvasIndex and FirstMaxPaperHeight.
        Normaly these are initialized at startup but in special cases this is not done. When detected, SpecialPaperPrintUsed is set and in SetPaperData 
        lastCanvasIndex and FirstMaxPaperHeight are initialized. 
        */
        public int GlobalLastCanvasIndex;
        /*
        GlobalLastCanvasIndex saves the index of the last printed drawCanvas for the next time a drawing is printed.If all have been printed index is
        set to initial value.
        */
        public GraphicManagerClass()
        {
            CurrentDrawingCanvas = new GraphicCanvas_GDIPlus(this);
        }

        List<GraphicCanvas> DCList = new List<GraphicCanvas>();
        public GraphicCanvas DC
        {
            get { return CurrentDrawingCanvas; }
            set { CurrentDrawingCanvas = value; }
        }

        public List<GraphicCanvas> GetDCList()
        {
            return DCList;
        }

        public void RemoveDC(GraphicCanvas dc)
        {
            DCList.Remove(dc);
        }

        public GraphicCanvas AddDC()
        {
            CurrentDrawingCanvas = new GraphicCanvas_GDIPlus(this);
            CurrentDrawingCanvas.GraphicsControl = GraphicsControl;
            //-------------------
            CurrentDrawingCanvas.MasstabValueX = masstabValueX;
            CurrentDrawingCanvas.MasstabValueY = masstabValueY;
            CurrentDrawingCanvas.CalculateMYFactor();
            //---------------
            DCList.Add(CurrentDrawingCanvas);

            return CurrentDrawingCanvas;
        }

        public void Init(Graphics gc)
        {
            GraphicsControl = gc;
        }

        public void Init()
        {
            DCList.Clear();
        }
        //---------------------
        //For PaperPrint
        //For normal print save the maximum canvasindex to print (lastindex)
        //For the other papermodes: calculate the new layout size. Mostly the problem is, that drawings are very wide in the x direction
        //Solution: trim the drawing, so that the portion of any drawing in the x direction always contains the maximum of width
        //Stretch the geometries in the y-direction to the max height.
        //Drawing will be squeezed together to create larger drawings with fewer pages
        //SetPaperData returns true when further drawings remain to be printed
        //Returns false for currently no other drawings to print
        //Sources: from lastCanvasIndex  to current Count of drawCanvases
        //papermode: 0 = one sheet per drawing, 1 = normal, 2 = extra height, 3 = rotate all pages
        double masstabValueX = 1;
        double masstabValueY = 1;
        public double MasstabValueX
        {
            get { return masstabValueX; }
            set { masstabValueX = value; }
        }

        public double MasstabValueY
        {
            get { return masstabValueY; }
            set { masstabValueY = value; }
        }

        /// <summary>
        /// Packs drawings from lastCanvasIndex onward onto one sheet and returns true while more
        /// remain. Mode 0 places exactly one drawing per call. Other modes fill rows left to right,
        /// start a new row when the next drawing would pass paperwidth, and stop when the next row
        /// would pass the usable height.
        /// </summary>
        public bool SetPaperData(double paperwidth, double paperheight,
           int currentpagecount, int printpapermode)
        //papermode: 0 = one sheet per drawing, 1 = normal, 2 = extra height, 3 = rotate all pages
        {
            bool hasnextpage = false;

            double x = 0;
            double y = 0;
            double dwidth = 0;
            double dheight = 0;
            double maxwidth = 0;
            double maxheight = 0;
            double tmaxheight = 0;

            double previousheight = 0;
            double rowheight = 0;
            double spaceoffset = 0;

            int mergebegin = 0;
            int mergeend = 0;


            MaxPaperHeight = 0;

            x = y = spaceoffset;

            //for special print case normally with extra height where first drawings are single sided from interactive plot drawing list
            if (SpecialPaperPrintUsed == true)
            {
                if (SpecialPaperPrintStart == true)
                {
                    FirstMaxPaperHeight = 0;
                    lastCanvasIndex = 0;
                    SpecialPaperPrintStart = false;
                }
            }
            else if (currentpagecount == 0)
            {
                lastCanvasIndex = 0;
            }

            bool firstpage = false;

            double piani_width = paperwidth;
            double piani_height = paperheight;
            // Mode 0 moves on exactly one canvas per call, even when that canvas is unused and
            // nothing is drawn on the sheet.
            if (printpapermode == 0)  //normal mode use one sheet per drawing, No Bands!
            {
                //Find drawing, same as  CalculateGeomBorder(), do not use autopaperchange
                hasnextpage = false;

                if (lastCanvasIndex < DCList.Count)
                {
                    //switch off
                    int iter;
                    GraphicCanvas dc;
                    for (iter = 0; iter < DCList.Count; iter++)
                    {
                        dc = (GraphicCanvas)DCList[iter];
                        dc.GL.DrawData = false;
                    }
                    dc = (GraphicCanvas)DCList[lastCanvasIndex];
                    if (dc.IsUsed == true)
                    {
                        dc.GL.DrawData = true;
                        if(dc.CalculateGeomBorder())
                        {
                             dc.BaseXCoord = x;
                             dc.BaseYCoord = y;
                        }

                    }

                    // No next page is reported when the last canvas has just been placed.
                    if (lastCanvasIndex < (DCList.Count-1))
                    {
                        hasnextpage = true;
                    }
                }

                lastCanvasIndex++;
            }

            else
            {
                //extra height
                if (printpapermode > 1 && UserSettingMaxPaperHeight > 0)
                {
                    piani_height = UserSettingMaxPaperHeight;
                }

                if (DCList.Count > 0)
                {
                    MaxPaperHeight = y + spaceoffset;

                    for (int iter = 0; iter < DCList.Count; iter++)
                    {
                        GraphicCanvas dc = (GraphicCanvas)DCList[iter];
                        dc.IsPrintable = false;
                        dc.GL.DrawData = false;
                    }
                    bool firstDC = true;
                    bool stretchupperside = false;
                    mergebegin = lastCanvasIndex;
                    for (int iter = lastCanvasIndex; iter < DCList.Count; iter++)
                    {
                        lastCanvasIndex = iter;
                        mergeend = iter;
                        firstpage = true;
                        GraphicCanvas dc = (GraphicCanvas)DCList[iter];
                        if (dc.IsUsed == true)
                        {
                            // The rotation is set before CalculateGeomBorder, so the border is
                            // computed for the rotated geometry. For that reason the X and Y
                            // extents are swapped just below.
                            if (printpapermode == 3)
                            {
                                dc.HighestMainRotation = -90;
                            }
                            if (dc.CalculateGeomBorder())
                            {
                                dc.GL.DrawData = true;
                                dc.IsPrintable = true;
                                //Save absolute canvaslimits from drawing in width and height
                                //for print mode 3 geoms are rotatet already by 90 deg before here
                                if (printpapermode == 3)
                                {
                                    dwidth = dc.GL.GetPaperCalculationY();
                                    dheight = dc.GL.GetPaperCalculationX();
                                }
                                else
                                {
                                    dwidth = dc.GL.GetPaperCalculationX();
                                    dheight = dc.GL.GetPaperCalculationY();
                                }
                                //for first layer store max dimensions for merging complete rows that have not been merged
                                if (dheight > maxheight)
                                    maxheight = dheight;

                                if (dwidth > maxwidth)
                                    maxwidth = dwidth;


                                // The first placed drawing always goes at the origin, however wide
                                // it is. At least one drawing is therefore placed per sheet.
                                if (firstDC == true)
                                {
                                    dc.BaseXCoord = x;
                                    dc.BaseYCoord = y;

                                    x = x + dwidth + spaceoffset;
                                    previousheight = maxheight;
                                    tmaxheight = maxheight;
                                }
                                else
                                {
                                    if (stretchupperside == false)
                                    {
                                        //Possibly do not stop and assume that a new page will start newly
                                        if ((x + dwidth + spaceoffset) < piani_width)
                                        {
                                            dc.BaseXCoord = x;
                                            dc.BaseYCoord = y;

                                            x = x + dwidth + spaceoffset;

                                            tmaxheight = maxheight;
                                        }
                                        else
                                        {
                                            //Implement height stretch for drawings in the same band, except the last and single drawings
                                            if (mergebegin < mergeend)
                                            {
                                                for (int iter2 = mergebegin; iter2 < mergeend; iter2++)
                                                {
                                                    GraphicCanvas dc2 = (GraphicCanvas)DCList[iter2];
                                                    if (dc2.GL.DrawData == true)
                                                    {
                                                        if (printpapermode == 3)
                                                        {
                                                            double ppx = dc2.GL.GetPaperCalculationX();
                                                            double diff = rowheight - ppx;
                                                            double minx = dc2.GL.GetPaperCalculationBorderX();

                                                            dc2.GL.StretchByLayer(1, minx, diff, 0, 0, true);
                                                        }
                                                        else
                                                        {
                                                            double ppy = dc2.GL.GetPaperCalculationY();

                                                            dc2.GL.StretchByLayer(1, 0, 0, dc2.GL.GetPaperCalculationBorderY(), (rowheight - ppy) * -1, false);

                                                        }
                                                    }
                                                }
                                            }
                                            // The current drawing opens the next row, so it
                                            // becomes the start of the next stretch group.
                                            mergebegin = iter;
                                            //Do Check
                                            if ((y + dheight + previousheight + spaceoffset) < piani_height)
                                            {
                                                previousheight = maxheight;
                                                maxwidth = dwidth;
                                                maxheight = dheight;

                                                x = spaceoffset;
                                                // y advances by rowheight, which still holds the
                                                // height of the row just closed. It is updated to
                                                // this drawing's height only after this branch.
                                                y = y + rowheight + spaceoffset;

                                                dc.BaseXCoord = x;
                                                dc.BaseYCoord = y;

                                                x = x + dwidth + spaceoffset;

                                                FirstMaxPaperHeight = FirstMaxPaperHeight + tmaxheight + dheight;
                                            }
                                            else
                                            {
                                                //do not store any data to let if fail into next page
                                                previousheight = maxheight;
                                                maxwidth = dwidth;
                                                maxheight = dheight;

                                                dc.GL.DrawData = false;
                                                dc.IsPrintable = false;
                                                // This flag is set right before the break, so the
                                                // else-branch below it is only reached if the loop
                                                // is reentered. Within one call the break already
                                                // ends placement.
                                                stretchupperside = true;
                                                FirstMaxPaperHeight = FirstMaxPaperHeight + tmaxheight;
                                                break;
                                            }
                                            MaxPaperHeight = MaxPaperHeight + tmaxheight;
                                            firstpage = false;
                                            tmaxheight = 0;
                                        }
                                    }
                                    else
                                    {
                                        //used for extra heights when detecting a second page with same width
                                        previousheight = maxheight;
                                        maxwidth = dwidth;
                                        maxheight = dheight;
                                        dc.GL.DrawData = false;
                                        dc.IsPrintable = false;
                                        break;
                                    }
                                }
                                rowheight = maxheight;
                                firstDC = false;
                            }
                        }
                        
                    }
                    // firstpage is true only when the last loop pass did not close a row, for
                    // example when the sheet filled without a page break. The final row's height
                    // is added here.
                    if (firstpage == true)
                    {
                        MaxPaperHeight = MaxPaperHeight + tmaxheight;
                        FirstMaxPaperHeight = MaxPaperHeight;
                    }

                    //do the final stretching and merging of all pages that have not been governed by the loop above
                    for (int iter = mergebegin; iter <= mergeend; iter++)
                    {
                        GraphicCanvas dc = (GraphicCanvas)DCList[iter];

                        if (dc.GL.DrawData == true)
                        {
                            if (printpapermode == 3)
                            {
                                double ppx = dc.GL.GetPaperCalculationX();
                                double diff = rowheight - ppx;
                                double minx = dc.GL.GetPaperCalculationBorderX();
                                dc.GL.StretchByLayer(1, minx, diff, 0, 0, true);
                            }
                            else
                            {
                                double ppy = dc.GL.GetPaperCalculationY();                                 

                                dc.GL.StretchByLayer(1, 0, 0, dc.GL.GetPaperCalculationBorderY(), (rowheight - ppy) * -1, false);
                             
                            }
                        }
                    }

                    // The overflow drawing sits at lastCanvasIndex, so it is printed on the next
                    // call. A last drawing that fit also sits at the last index, so the result is
                    // false and the job ends.
                    if (lastCanvasIndex < (DCList.Count-1) || stretchupperside == true)
                    {
                        hasnextpage = true;
                    }
                }
                else
                {
                    hasnextpage = false;
                }
            }
            // This exposes where the next call will resume. After the last sheet it holds the
            // final index, not a reset value.
            GlobalLastCanvasIndex = lastCanvasIndex;
            return hasnextpage;
        }

        public void SetGDIPlus(System.Windows.Forms.Control window)
        {
            GraphicCanvas_GDIPlus tempdc = new GraphicCanvas_GDIPlus(this);
            tempdc.DC = window;
            DC = tempdc;
        }

        public void DrawAllData()
        {
            if (DCList.Count > 0)
            {
                foreach (GraphicCanvas dc in DCList)
                {
                    dc.DrawAllElements();
                }
            }
            else
            {
                if (CurrentDrawingCanvas != null)
                {
                    //Only for Test
                    CurrentDrawingCanvas.DrawAllElements();
                }
            }
        }

        Bitmap pMemoryBMap = null;
        Graphics pMemoryGraphics;
        double BitmapMoveX;
        double BitmapMoveY;

        public void DrawBitmapData(Graphics callgraph, double selx, double sely, string seltext)
        {
            // The draw mode is switched to OnlyTemp only for this call and restored afterwards. A
            // later full DrawAllData is therefore not suppressed. Only the cached bitmap is
            // blitted, and the temp and highlight layers are drawn over it.
            GraphicCanvas.DrawMode prevmode = CurrentDrawingCanvas.CurrentDrawMode;
            CurrentDrawingCanvas.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
            if (pMemoryBMap != null)
            {
                callgraph.DrawImage(pMemoryBMap, 0, 0);
                if (CurrentDrawingCanvas != null)
                {
                    CurrentDrawingCanvas.HighlightPointUse = true;
                    CurrentDrawingCanvas.HighlightPointX = selx;
                    CurrentDrawingCanvas.HighlightPointY = sely;
                    CurrentDrawingCanvas.HighlightString = seltext;
                    CurrentDrawingCanvas.DrawAllElements(callgraph);

                    // The highlight is turned off right after drawing, so it appears only in this
                    // one paint and not in later redraws.
                    CurrentDrawingCanvas.HighlightPointUse = false;
                }
            }
            CurrentDrawingCanvas.CurrentDrawMode = prevmode;
        }

        public void DrawBitmapData(Graphics callgraph)
        {
            GraphicCanvas.DrawMode prevmode = CurrentDrawingCanvas.CurrentDrawMode;
            CurrentDrawingCanvas.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
            if (pMemoryBMap != null)
            {
                callgraph.DrawImage(pMemoryBMap, 0, 0);
                if (CurrentDrawingCanvas != null)
                {
                    CurrentDrawingCanvas.DrawAllElements(callgraph);
                }
            }
            CurrentDrawingCanvas.CurrentDrawMode = prevmode;
        }

        public void DrawAllData(Graphics callgraph, bool drawNewSize)
        {
            HasDrawError = false;
            Graphics drawgraph = callgraph;
            bool drawfull = false;

            //Initialize DrawWindow size with canvas window dimensions in case the DrawWindow size was not defined before
            if (CurrentDrawingCanvas.DrawWindowWidth < 1 || CurrentDrawingCanvas.DrawWindowHeight < 1)
            {
                CurrentDrawingCanvas.DrawWindowWidth = (int)(callgraph.VisibleClipBounds.Left + callgraph.VisibleClipBounds.Width);
                CurrentDrawingCanvas.DrawWindowHeight = (int)(callgraph.VisibleClipBounds.Top + callgraph.VisibleClipBounds.Height);
            }

            // OneRedrawCall forces a full redraw whatever the current mode is. It is cleared at
            // the end of this method, so it acts for one paint only.
            if(CurrentDrawingCanvas.OneRedrawCall == true)
            {
                drawfull = true;
            }
            else if (CurrentDrawingCanvas.CurrentDrawMode == GraphicCanvas.DrawMode.OnlyTemp)
            {
                if (pMemoryBMap != null)
                {
                    callgraph.DrawImage(pMemoryBMap, 0, 0);
                    if (CurrentDrawingCanvas != null)
                    {
                        CurrentDrawingCanvas.DrawAllElements(drawgraph);
                    }
                }
                // OnlyTemp lasts for one paint. Afterwards the mode falls back to Normal, and the
                // next paint is a full redraw.
                CurrentDrawingCanvas.CurrentDrawMode = GraphicCanvas.DrawMode.Normal;

            }
            else if (CurrentDrawingCanvas.CurrentDrawMode == GraphicCanvas.DrawMode.PanningMode)
            {
                if (pMemoryBMap != null)
                {
                    // While panning, the old bitmap is only shifted by the mouse movement gathered
                    // since StartPanTranslation. The scene is redrawn after panning ends.
                    callgraph.DrawImage(pMemoryBMap, (float)BitmapMoveX, (float)BitmapMoveY);
                }
            }
            else if (CurrentDrawingCanvas.CurrentDrawMode == GraphicCanvas.DrawMode.WindowMode)
            {
                if (pMemoryBMap != null)
                {
                    callgraph.DrawImage(pMemoryBMap, 0, 0);
                    Pen windowPen = new Pen(Color.DarkSlateGray);
                    windowPen.Width = 1;
                    float minx = Math.Min(CurrentDrawingCanvas.TempWindowMinX, CurrentDrawingCanvas.TempWindowMaxX);
                    float miny = Math.Min(CurrentDrawingCanvas.TempWindowMinY, CurrentDrawingCanvas.TempWindowMaxY);
                    float wx = Math.Abs(CurrentDrawingCanvas.TempWindowMinX - CurrentDrawingCanvas.TempWindowMaxX);
                    float wy = Math.Abs(CurrentDrawingCanvas.TempWindowMinY - CurrentDrawingCanvas.TempWindowMaxY);
                    callgraph.DrawRectangle(windowPen, minx, miny, wx, wy);
                }
            }
            else
            {
                drawfull = true;
            }
            if (drawfull == true)
            {
                // Only DisplayMode draws into the offscreen bitmap and clears it. In PrintMode the
                // caller's Graphics is drawn on directly and nothing is cleared.
                if(UseGraphicMode == GraphicMode.DisplayMode)
                {
                    // The bitmap is rebuilt when there is none or when the size changes. Otherwise
                    // it is reused, and its old content is erased by the Clear below.
                    if ((pMemoryBMap == null) || (drawNewSize == true))
                    {
                        CurrentDrawingCanvas.DrawWindowWidth = (int)(callgraph.VisibleClipBounds.Left + callgraph.VisibleClipBounds.Width);
                        CurrentDrawingCanvas.DrawWindowHeight = (int)(callgraph.VisibleClipBounds.Top + callgraph.VisibleClipBounds.Height);
                        if (pMemoryGraphics != null)
                        {
                            pMemoryGraphics.Dispose();
                        }
                        if (pMemoryBMap != null)
                        {
                            pMemoryBMap.Dispose();
                        }
                        pMemoryBMap = new Bitmap(CurrentDrawingCanvas.DrawWindowWidth, CurrentDrawingCanvas.DrawWindowHeight);

                        pMemoryGraphics = Graphics.FromImage(pMemoryBMap);
                    }

                    drawgraph = pMemoryGraphics;
                    drawgraph.Clear(BackGroundColor);
                }
                //Plot to display (same as software)
                //   - drawn into the memory bitmap, which is cleared before each full draw
                //   - GL,TGL,DGL are drawn, temp lists via drawtemp
                //Plot to Printer
                //   - with coords in paper format with  users aspect ratio and
                //   - no new clear be careful that externally a clear is used always before
                if (DCList.Count > 0)
                {
                  foreach (GraphicCanvas dc in DCList)
                   {
                       if (dc.GL.DrawData == true)
                       {
                           dc.DrawAllElements(drawgraph);
                       }
                   }
                }
                else
                {
                    if (CurrentDrawingCanvas != null)
                    {
                        CurrentDrawingCanvas.DrawAllElements(drawgraph);
                    }
                }
                // The bitmap is blitted only in display mode; in PrintMode nothing is drawn over
                // the print output.
                if (UseGraphicMode == GraphicMode.DisplayMode && pMemoryBMap != null)
                {
                    callgraph.DrawImage(pMemoryBMap, 0, 0);
                }

                if (CurrentDrawingCanvas != null)
                {
                    // Temp and highlight layers are drawn straight onto the target, not into the
                    // bitmap. That keeps them off the cache, so OnlyTemp repaints can replace them
                    // over a clean bitmap.
                    if ((CurrentDrawingCanvas.CurrentDrawMode == GraphicCanvas.DrawMode.Normal) || CurrentDrawingCanvas.OneRedrawCall == true)
                    {
                        CurrentDrawingCanvas.GraphicsControl = callgraph;
                        bool useAdasiz = CurrentDrawingCanvas.UseAdaptiveSize;
                        bool useAddTextsiz = CurrentDrawingCanvas.UseAdaptiveTextSize;
                        bool modeA = CurrentDrawingCanvas.GetCurrentDrawModeActive();

                        // Temp layers are always drawn with adaptive sizing on. The caller's
                        // settings are saved first and restored afterwards.
                        CurrentDrawingCanvas.UseAdaptiveSize = true;
                        CurrentDrawingCanvas.UseAdaptiveTextSize = true;
                        CurrentDrawingCanvas.SetCurrentDrawModeActive(true);
                        
                        CurrentDrawingCanvas.TGL.DrawTemp(CurrentDrawingCanvas, CurrentDrawingCanvas.GL);

                        CurrentDrawingCanvas.DGL.DrawTemp(CurrentDrawingCanvas, CurrentDrawingCanvas.GL);
                        
                        CurrentDrawingCanvas.UseAdaptiveSize = useAdasiz;
                        CurrentDrawingCanvas.UseAdaptiveTextSize = useAddTextsiz;
                        CurrentDrawingCanvas.SetCurrentDrawModeActive(modeA);
                    }
                }
            } //draw
            CurrentDrawingCanvas.OneRedrawCall = false;
        }

        public void DrawTestData(Graphics graph)
        {
            DC.DrawTestElements(graph);
        }

        /// <summary>
        /// Zooms about the mouse position: 1.5 for a positive value, 0.5 for a negative one, 0 for
        /// 0. The pan offset is rescaled about the cursor, so the point under the mouse stays where
        /// it is. Example: 800 px wide, pan 0, mouse at 600, value &gt; 0 gives (0-600)*1.5+600 =
        /// -300. A value of 0 makes lzoom 0, and the zoom is then undone by the floor check below.
        /// </summary>
        public void SetScaleTranslation(double value, float mousex, float mousey)
        {
            double lzoom = 0.0;
            if (value > 0)
            {
                lzoom = 1.5;
            }
            else if (value < 0)
            {
                lzoom = 0.5;
            }

            // The cached bitmap must already exist. A full display draw has to have happened
            // before the first zoom.
            double hwidth = pMemoryBMap.Width / 2.0;
            double hheigh = pMemoryBMap.Height / 2.0;
            double xmouse = mousex - hwidth;
            double ymouse = mousey - hheigh;

            DC.PANFactorX = (DC.PANFactorX - hwidth - xmouse) * lzoom + hwidth + xmouse;
            DC.PANFactorY = (DC.PANFactorY - hheigh - ymouse) * lzoom + hheigh + ymouse;

            double curzoom = DC.ZOOMFactor;
            DC.ZOOMFactor = DC.ZOOMFactor * lzoom;
            // This lower limit stops repeated zoom-outs, or a zero step, from driving the factor
            // to 0. The pan values were already changed, however.
            if (DC.ZOOMFactor < 0.0001)
            {
                DC.ZOOMFactor = curzoom;
            }
        }

        public void StartPanTranslation()
        {
            BitmapMoveX = 0;
            BitmapMoveY = 0;
        }

        public void SetPanTranslation(double mousex, double lastx, double mousey, double lasty)
        {


            // The view pan and the bitmap shift grow by the same mouse movement. That keeps the
            // shifted preview in line with the final redraw.
            DC.PANFactorX = DC.PANFactorX + (mousex - lastx);
            DC.PANFactorY = DC.PANFactorY + (mousey - lasty);
            BitmapMoveX = BitmapMoveX + (mousex - lastx);
            BitmapMoveY = BitmapMoveY + (mousey - lasty);
        }

        public void TranslationReset()
        {
            DC.PANFactorX = 0;
            DC.PANFactorY = 0;
            DC.ZOOMFactor = 1;
        }

        /// <summary>
        /// Finds the selection point closest to the mouse over all visible objects in the active
        /// layers and types of the main list. There is no distance limit, so any candidate point
        /// always yields a hit.
        /// </summary>
        public bool CallPointSelection(double mousex, double mousey,
            out double selectx, out double selecty, out string name, out GMGeomBase selobj)
        {
            bool anyfound = false;
            double tempdistance = 0;
            double resultdistance = double.MaxValue;
            List<GMGeomPoint> points = new List<GMGeomPoint>();
            GeoTool gt = GeoTool.Get();

            selobj = null;
            selectx = 0;
            selecty = 0;
            name = "";
            int foundcount = 0;
            GMGeomBase gcurobj = null;
            foreach (GMGeomBase g in CurrentDrawingCanvas.GL.GL)
            {
                if (g.IsVisible == true)
                {
                    if (CurrentDrawingCanvas.IsObjectInCurrentLayersAndTypes(g, true))
                    {
                        points.Clear();
                        if (g.SetSelectionPoints(points))
                        {
                            foreach (GMGeomPoint gt2 in points)
                            {
                                tempdistance = gt.CoordDistance2D(gt2.PX, gt2.PY, mousex, mousey);
                                if (tempdistance < resultdistance)
                                {
                                    resultdistance = tempdistance;
                                    gcurobj = g;
                                    selectx = gt2.PX;
                                    selecty = gt2.PY;
                                    name = gt2.ObjectName;
                                    selobj = g;
                                }
                            }
                        }
                        foundcount++;
                    }
                }
            }
            if (gcurobj != null)
            {
                anyfound = true;
            }
            return anyfound;
        }

        public Pen GlobalSelectionPen = new Pen(Color.Magenta);
        public SolidBrush GlobalSelectionBrush = new SolidBrush(Color.Magenta);
        public void SetGlobalSelectionColor(Color col)
        {
            GlobalSelectionPen = new Pen(col);
            GlobalSelectionBrush = new SolidBrush(col);
        }

        /// <summary>
        /// Picks the object nearest the mouse within 10 units from the main list and the MGL list.
        /// It then replaces the highlight list with it, or with its whole drawing group. The
        /// caller's list receives all candidates, sorted nearest first.
        /// </summary>
        public bool CallObjectSelection(double mousex, double mousey, 
            out GMGeomBase selobj, ref List<GMGeomBase> selobjects)
        {
            bool anyfound = false;

            selobj = null;
            selobjects.Clear();
            CurrentDrawingCanvas.GL.GetNearestObjectsToPoint(mousex, mousey, 10.0, ref selobjects);
            CurrentDrawingCanvas.MGL.GetNearestObjectsToPoint(mousex, mousey, 10.0, ref selobjects);
            if (selobjects.Count > 0)
            {
                selobjects.Sort(
                    delegate(GMGeomBase one, GMGeomBase two)
                    {
                        if (one.SelectionDistance < two.SelectionDistance)
                        {
                            return -1;
                        }
                        else if (one.SelectionDistance > two.SelectionDistance)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    );
                selobj = selobjects[0];
                // The highlight list is reset before filling, so only the current selection is
                // highlighted.
                DC.DGL.GLInit();
                DC.DGL.GLAddPBUser(GlobalSelectionPen, GlobalSelectionBrush);
                DC.DGL.GLSetAdaptiveTextSizemodeOff();
                DC.DGL.GLAddBFModes(true, false, true);
                GraphicCanvas.DrawingGroup group = GraphicCanvas.GetObjectDrawingGroup(selobj);
                if (group == null)
                {
                    DC.DGL.GL.Add(selobj);
                }
                else
                {
                    foreach (GMGeomBase gob in group.ObjectList)
                    {
                        DC.DGL.GL.Add(gob);
                    }
                }
                anyfound = true;
            }
            return anyfound;
        }

        public bool CallMultipleObjectSelection(double mousex, double mousey, 
            double searchradius, ref List<GMGeomBase> selobjects)
        {
            return CallMultipleObjectSelection(mousex, mousey, searchradius, true, ref selobjects);
        }

        /// <summary>
        /// Gathers everything within searchradius from both lists. Highlighting is optional and,
        /// when on, replaces the previous highlight. Objects in a group are highlighted with the
        /// whole group, so the same group can be added once per member found.
        /// </summary>
        public bool CallMultipleObjectSelection(double mousex, double mousey, 
            double searchradius, bool doHighlight, ref List<GMGeomBase> selobjects)
        {
            bool anyfound = false;

            selobjects.Clear();
            CurrentDrawingCanvas.GL.GetNearestObjectsToPoint(mousex, mousey, searchradius, ref selobjects);
            CurrentDrawingCanvas.MGL.GetNearestObjectsToPoint(mousex, mousey, searchradius, ref selobjects);
            if (selobjects.Count > 0)
            {
                if (doHighlight == true)
                {
                    DC.DGL.GLInit();
                    DC.DGL.GLAddPBUser(GlobalSelectionPen, GlobalSelectionBrush);
                    DC.DGL.GLSetAdaptiveTextSizemodeOff();
                    DC.DGL.GLAddBFModes(true, false, true);
                    foreach (GMGeomBase gobj in selobjects)
                    {
                        GraphicCanvas.DrawingGroup group = GraphicCanvas.GetObjectDrawingGroup(gobj);
                        if (group == null)
                        {
                            DC.DGL.GL.Add(gobj);
                        }
                        else
                        {
                            foreach (GMGeomBase gob in group.ObjectList)
                            {
                                DC.DGL.GL.Add(gob);
                            }
                        }
                    }
                }
                anyfound = true;
            }
            return anyfound;
        }
    }
}
