/*
 * Prints the graphic through one shared modal preview dialog, keeping all print state in static
 * fields. PerformPrint binds the dialog to ToolInstance and creates a print canvas if none exists.
 * The canvas is kept while the dialog is shown and cleared once it closes, so IsPrinting and GC
 * report it only during that span. CreateStandardPage reads that canvas and must run while it
 * exists. It scales and centres the geometry, draws a page frame with a title strip, sets the fit
 * status and clipping window, then asks the dialog for the page. The dialog subclass forwards its
 * drawing and settings callbacks to the bound tool's virtual hooks.
 */
using System;
using System.Windows.Forms;
using GeometrieManager;
using System.Collections.Generic;
using GeometrieManager.Institutions;
using GeometrieManager.LocalCoordSystem;
using GeometrieManager.ObjectControlBox;
using GraphicManager_EQPPLT;
using GARVOTOR.Server.Data.Interface;
using GARVOTOR.Server.ProjectManagementModule.Interfaces;


namespace GraphicManager_EQPPLT
{
    public class PagePrintTool
    {
        // Attribute
        private static GraphicManager_EQPPLT.PrintPreviewFormPageTool my_PreviewDialog = new PrintPreviewFormPageTool();
        /// <summary>
        /// Non-null only from its creation in PerformPrint until the dialog returns; IsPrinting and
        /// GC depend on this.
        /// </summary>
        private static GraphicCanvas my_PrinGC = null;
        /// <summary>
        /// Handed to the dialog on every PerformPrint, and the dialog's callbacks call its virtual
        /// methods, so it must be set before printing.
        /// </summary>
        public static PagePrintTool ToolInstance = null;
        /// <summary>
        /// When set, the base point is computed from this layer instead of from the whole list.
        /// </summary>
        private static object my_Layer = null;

        public static void SetLayer(System.Object layer)
        {
            my_Layer = layer;
        }

        /// <summary>
        /// The base version draws nothing and returns false; its result is what the dialog's
        /// CallDrawPage returns.
        /// </summary>
        public virtual bool CallDrawGraphic()
        {
            return false;
        }

        public virtual void CallSettings()
        {

        }

        public static  void PerformPrint()
        {
            my_PreviewDialog.PrintTool = ToolInstance;
            // Created only when missing and cleared after ShowDialog returns, so each print run
            // gets a fresh canvas.
            if (my_PrinGC == null)
            {
                my_PrinGC = (GraphicCanvas)((GraphicManagerClass)my_PreviewDialog.GetGraphicManager()).AddDC();
                my_PrinGC.SetClipControlOff();
            }
            my_PreviewDialog.AddPage( "gesamtes Projekt");
            my_PreviewDialog.ShowDialog();
            my_PrinGC = null;
        }

        public static bool IsPrinting()
        {
            return my_PrinGC != null;
        }

        public static GraphicCanvas GC()
        {
            return my_PrinGC;
        }

        public static  void CreateStandardPage()
        {
            GraphicCanvas canvas;
            GMGeomList geomlist;
            double titleUnit;
            bool tooWide;
            double heightunit;

            canvas = my_PrinGC;
            geomlist = (GMGeomList)canvas.GL;
            try
            {
                geomlist.GL.AddRange(((GMGeomList)canvas.MGL).GL);
            }
            catch
            {
            }
            // Maps the scale denominator to a drawing factor: for example, a MasstabValueX of 100
            // gives 10, and 500 gives 2.
            geomlist.LocalCoordSystem.ScaleFactor = 1000 / ((GraphicManagerClass)my_PreviewDialog.GetGraphicManager()).MasstabValueX;
            geomlist.LocalCoordSystem.DrawScaleX = 1;
            geomlist.LocalCoordSystem.DrawScaleY = 1;
            if (my_Layer != null)
            {
                canvas.SetSelectionLayerOn(my_Layer);
                geomlist.CalculateAndSetBasePointByLayer();
            }
            else
            {
                geomlist.CalculateAndSetBasePoint();
            }
            geomlist.MoveBasePoint(my_PreviewDialog.SideMoveOffsetX, my_PreviewDialog.SideMoveOffsetY);
            my_PrinGC.CreateNewMainGroup();
            ((GMGeomList)my_PrinGC.GL).Add(geomlist);
            // Centres the drawing inside the printable area behind a margin. For example, a width
            // of 277 and a base distance of 177 give 20 + 50 = 70.
            geomlist.LocalCoordSystem.BaseCoordX = 20 + (my_PreviewDialog.PrintableWidth - geomlist.GetBaseDistX()) / 2;
            geomlist.LocalCoordSystem.BaseCoordY = 15 + (my_PreviewDialog.PrintableHeight - geomlist.GetBaseDistY()) / 2;

            ((GMGeomList)my_PrinGC.GL).GLAddBFModes(true, false);
            ((GMGeomList)my_PrinGC.GL).GLAddRectCoord(40, 5, my_PreviewDialog.PrintableWidth - 5, my_PreviewDialog.PrintableHeight - 5, 1);
            ((GMGeomList)my_PrinGC.GL).GLAddLine(40, 15, my_PreviewDialog.PrintableWidth - 5, 15, 1);

            // Splits the title strip, which is width minus 45 wide, into ten units: scale in units
            // 0–2, project in 2–5, company in 5–8, and a blank cell in 8–10. A width of 277 gives
            // 23.2, so the text height is 3; below 15 it is 2, and from 25 up it is 4.
            titleUnit = (my_PreviewDialog.PrintableWidth - 45) / 10;
            heightunit = 4;
            if (titleUnit < 15)
            {
                heightunit = 2;
            }
            else if (titleUnit < 25)
            {
                heightunit = 3;
            }

            ((GMGeomList)my_PrinGC.GL).GLAddLine(40 + titleUnit * 2, 5, 40 + titleUnit * 2, 15, 1);
            ((GMGeomList)my_PrinGC.GL).GLAddText(40, 6, 40 + titleUnit * 2, 15, heightunit, "Maßstab 1 : " + ((GraphicManagerClass)my_PreviewDialog.GetGraphicManager()).MasstabValueX.ToString(), GMGeomText.Alignment.Center);
            ((GMGeomList)my_PrinGC.GL).GLAddLine(40 + titleUnit * 5, 5, 40 + titleUnit * 5, 15, 1);
            ((GMGeomList)my_PrinGC.GL).GLAddText(40 + titleUnit * 2, 6, 40 + titleUnit * 5, 15, heightunit, "Projekt: ", GMGeomText.Alignment.Center);
            ((GMGeomList)my_PrinGC.GL).GLAddLine(40 + titleUnit * 8, 5, 40 + titleUnit * 8, 15, 1);
            ((GMGeomList)my_PrinGC.GL).GLAddText(40 + titleUnit * 5, 6, 40 + titleUnit * 8, 15, heightunit, "Firma: ", GMGeomText.Alignment.Center);
            ((GMGeomList)my_PrinGC.GL).GLAddText(40 + titleUnit * 8, 6, 40 + titleUnit * 10, 15, heightunit, "", GMGeomText.Alignment.Center);

            // Compares the scaled x extent with the width minus 50; only the status text differs,
            // and the page is built either way.
            tooWide = (geomlist.GetMaxX() - geomlist.GetMinX()) * geomlist.LocalCoordSystem.ScaleFactor > my_PreviewDialog.PrintableWidth - 50;
            if (tooWide)
            {
                my_PreviewDialog.SetStateError();
                my_PreviewDialog.SetStateText("ACHTUNG! Grafik kann bei diesem Masstab nicht vollständig dargestellt werden!");
            }
            else
            {
                my_PreviewDialog.SetStateOk();
                my_PreviewDialog.SetStateText("Der Ausdruck passt auf das gewählte Blatt!");
            }

            // Limits drawing to the area below the title strip, starting at (40, 15), width minus
            // 45 wide and height minus 20 high.
            geomlist.LocalCoordSystem.UseLocalClipping = true;
            geomlist.LocalCoordSystem.ChangeLocalClipping = true;
            geomlist.LocalCoordSystem.ClippingXBase = 40;
            geomlist.LocalCoordSystem.ClippingYBase = 15;
            geomlist.LocalCoordSystem.ClippingWidth = my_PreviewDialog.PrintableWidth - 45;
            geomlist.LocalCoordSystem.ClippingHeight = my_PreviewDialog.PrintableHeight - 20;
            my_PreviewDialog.CreatePrintPage();
        }

        /// <summary>
        /// Leaves GL holding its existing items, then the DGL items, then the TGL items, which are
        /// first copied into a separate list.
        /// </summary>
        private  void CollectCanvasGeometry()
        {
            GraphicWindowInterface gw;
            List<GMGeomBase> Gl;
            gw = new GraphicWindowInterface();
            Gl = new List<GMGeomBase>();
            Gl.AddRange(((GMGeomList)gw.GC().TGL).GL);
            ((GMGeomList)gw.GC().GL).GL.AddRange(((GMGeomList)gw.GC().DGL).GL);
            ((GMGeomList)gw.GC().GL).GL.AddRange(Gl);
        }
    }


    /// <summary>
    /// Routes the preview's callbacks to PrintTool, which PerformPrint assigns before showing the
    /// dialog.
    /// </summary>
    public class PrintPreviewFormPageTool : PrintPreviewForm
    {
        // Fields
        public PagePrintTool PrintTool;

        // Methods
        public override bool CallDrawPage(int startpageindex, int pagecounter, bool onePage)
        {
            // The page indices and the onePage flag are ignored; the tool alone decides what is
            // drawn.
            return this.PrintTool.CallDrawGraphic();
        }

        public override void CallSettings(PrintPreviewForm.PrintOptionsData options)
        {
            // The options are not passed on to the tool.
            this.PrintTool.CallSettings();
        }
    }
}
