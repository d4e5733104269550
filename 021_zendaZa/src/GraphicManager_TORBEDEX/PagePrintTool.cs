/*
 * Prints through a single static preview form. PerformPrint hands ToolInstance to the preview,
 * lazily adds a print canvas to the preview's graphic manager, adds one page and shows the dialog
 * modally. It then clears PrintGC, so IsPrinting is true only while the dialog is open. The
 * preview calls back the tool's virtual CallDrawGraphic and CallSettings. CreateStandardPage works
 * on PrintGC, so it is meant to run while the dialog is open. It lays out the drawing inside a
 * frame with a caption strip, checks that it fits and creates the page.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using GraphicManager_TORBEDEX;

namespace GraphicManager_TORBEDEX
{
	public class PagePrintTool
	{
		/// <summary>
		/// One preview form, created at type initialisation, serves every print.
		/// </summary>
		static PrintPreviewFormPageTool Preview = new PrintPreviewFormPageTool();
		static GraphicCanvas PrintGC = null;


		public static PagePrintTool ToolInstance = null;
		/// <summary>
		/// When set, CreateStandardPage takes its base point from this layer instead of from all
		/// the geometry.
		/// </summary>
		static object LayerDefinitionObject = null;

		public static void SetLayer(object layer)
		{
			LayerDefinitionObject = layer;
		}


		public virtual bool CallDrawGraphic()
		{
			return (false);
		}

		public virtual void CallSettings()
		{
		}

		public static void PerformPrint()
		{
			Preview.PrintTool = ToolInstance;

			if (PrintGC == null) 
			{
				PrintGC = Preview.GetGraphicManager().AddDC();
				PrintGC.SetClipControlOff();
			}

			Preview.AddPage("Seite 1");
			Preview.ShowDialog();
			PrintGC = null;
		}

		public static bool IsPrinting()
		{
			if  (PrintGC == null)
			{
				return (false);
			}
			return (true);
		}

		public static GraphicCanvas GC()
		{
			return (PrintGC);
		}

		public static void CreateStandardPage()
		{
			GraphicCanvas DC = PrintGC;
			GMGeomList mygl = DC.GL;

			try
			{
				// Copies the elements of MGL into GL; any exception from the copy is ignored.
				mygl.GL.AddRange(DC.MGL.GL);
			}
			catch
			{ 
			
			}

			// Example: MasstabValueX 500 gives a ScaleFactor of 2.0; a value of 0 gives infinity.
			mygl.LocalCoordSystem.ScaleFactor = 1000.0 / Preview.GetGraphicManager().MasstabValueX;
			mygl.LocalCoordSystem.DrawScaleX = 1.0;
			mygl.LocalCoordSystem.DrawScaleY = 1.0;

			if (LayerDefinitionObject == null)
			{
				mygl.CalculateAndSetBasePoint();
			}
			else
			{
				DC.SetSelectionLayerOn(LayerDefinitionObject);
				mygl.CalculateAndSetBasePointByLayer();
			}

			mygl.MoveBasePoint(Preview.SideMoveOffsetX, Preview.SideMoveOffsetY);

			PrintGC.CreateNewMainGroup();
			PrintGC.GL.Add(mygl);
			// Centres the drawing with fixed margins: a PrintableWidth of 280 and a base distance
			// of 200 give BaseCoordX = 20 + 40 = 60.
			mygl.LocalCoordSystem.BaseCoordX = 20 + (Preview.PrintableWidth -  mygl.GetBaseDistX()) / 2 ;
			mygl.LocalCoordSystem.BaseCoordY = 15 + (Preview.PrintableHeight -  mygl.GetBaseDistY()) / 2 ;

			PrintGC.GL.GLAddBFModes(true, false);
			// The frame runs from x 40 to PrintableWidth - 5 and from y 5 to PrintableHeight - 5;
			// the line at y 15 marks off the caption strip.
			PrintGC.GL.GLAddRectCoord(40, 5, Preview.PrintableWidth - 5, Preview.PrintableHeight - 5, 1.0);

			GMGeomLine linedist = PrintGC.GL.GLAddLine(40, 15, Preview.PrintableWidth - 5, 15, 1.0);

			// One tenth of the strip width, which picks the text height. For a width of 185,
			// distunit is 14 and ytext is 2; for 245 it is 20 and ytext is 3; from 25 upward ytext
			// is 4.
			double distunit = (Preview.PrintableWidth - 45) / 10;
			double ytext = 4;

			if (distunit < 15)
			{
				ytext = 2;
			}
			else if (distunit < 25)
			{
				ytext = 3;
			}

			// Dividers at 2, 5 and 8 units split the strip into four cells that are 2, 3, 3 and 2
			// units wide.
			GMGeomLine linexx1 = PrintGC.GL.GLAddLine(40 + distunit * 2, 5, 40 + distunit * 2, 15, 1.0);
			PrintGC.GL.GLAddText(40, 6, 40 + distunit * 2, 15, ytext, "Steuerungseinheit: " + Preview.GetGraphicManager().MasstabValueX.ToString(), GMGeomText.Alignment.Center);
			GMGeomLine linexx2 = PrintGC.GL.GLAddLine(40 + distunit * 5, 5, 40 + distunit * 5, 15, 1.0);
			PrintGC.GL.GLAddText(40 + distunit * 2, 6, 40 + distunit * 5, 15, ytext, "Skalierung", GMGeomText.Alignment.Center);
			GMGeomLine linexx3 = PrintGC.GL.GLAddLine(40 + distunit * 8, 5, 40 + distunit * 8, 15, 1.0);
			PrintGC.GL.GLAddText(40 + distunit * 5, 6, 40 + distunit * 8, 15, ytext, "Sachdaten", GMGeomText.Alignment.Center);
			PrintGC.GL.GLAddText(40 + distunit * 8, 6, 40 + distunit * 10, 15, ytext, "", GMGeomText.Alignment.Center);

			// Flags an error when the scaled drawing width is more than PrintableWidth - 50;
			// otherwise the state is set to OK.
			if ((mygl.GetMaxX() - mygl.GetMinX()) * mygl.LocalCoordSystem.ScaleFactor > (Preview.PrintableWidth - 50))
			{
				Preview.SetStateError();
				Preview.SetStateText("Zeichnung nicht darstellbar:\r\nbREMSTAND ändern oder\r\nrECHTE SEITE auswählen!");
			}
			else
			{
				Preview.SetStateOk();
				Preview.SetStateText("Zeichnung innerhalb der\r\nruhig druckbaren Fläche!");
			}

			mygl.LocalCoordSystem.UseLocalClipping = true;
			mygl.LocalCoordSystem.ChangeLocalClipping = true;
			// The clip area starts at (40, 15) and matches the strip width, so drawing below the
			// caption is clipped to the frame.
			mygl.LocalCoordSystem.ClippingXBase = 40;
			mygl.LocalCoordSystem.ClippingYBase = 15;
			mygl.LocalCoordSystem.ClippingWidth = Preview.PrintableWidth - 45;
			mygl.LocalCoordSystem.ClippingHeight = Preview.PrintableHeight - 20 ;

			Preview.CreatePrintPage();
		}

		void TESTFUNCTION()
		{
			GraphicWindowInterface gwf = new GraphicWindowInterface();

			List<GMGeomBase> geomlist = new List<GMGeomBase>();

			geomlist.AddRange(gwf.GC().TGL.GL);

			gwf.GC().GL.GL.AddRange(gwf.GC().DGL.GL);
			gwf.GC().GL.GL.AddRange(geomlist);
		}
	}

	//===========================================================
	//===========================================================
	//===========================================================
	//===========================================================
	//===========================================================
	public class PrintPreviewFormPageTool : PrintPreviewForm
	{
		public PagePrintTool PrintTool;

		public PrintPreviewFormPageTool()
		{
		}
        
		/// <summary>
		/// The page arguments are ignored. PrintTool is assigned by PerformPrint before the dialog
		/// is shown.
		/// </summary>
		public override bool CallDrawPage(int startpageindex, int pagecounter, bool onePage)
		{
			return (PrintTool.CallDrawGraphic());
		}

		/// <summary>
		/// The options argument is not passed on.
		/// </summary>
		public override void CallSettings(PrintPreviewForm.PrintOptionsData options)
		{
			PrintTool.CallSettings();
		}
	}
}
