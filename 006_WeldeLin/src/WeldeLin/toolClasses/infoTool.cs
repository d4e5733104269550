/*
 * Draws a yellow label flag at the midpoint of every pipe in WeldeLin's pipe dictionary into the
 * temporary graphics layer, with text made from the pipe's okType and an option string chosen by
 * its cutHorIndex.
 */
using System;
using WeldeLin;
using System.Reflection.Emit;
using solsaBex;
using System.Drawing;

namespace WeldeLin.toolClasses
{
    public static class infoTool
    {
        public static void showExtendedOptions()
        {
            // Clearing first stops flags from an earlier call from piling up; RedrawTemp at the
            // end makes the new flags visible.
            WeldeLin.Get().clearTempGrafic();

            WeldeLin.Get().GC.TGL.AddAdaptiveModesOff();

            foreach(var h in WeldeLin.Get().dictPipes.Values)
            {
                drawInfoFlag(WeldeLin.Get().GC.TGL, h.MidPoint, getExtendedOptions(h));
            }

            WeldeLin.Get().GC.RedrawTemp();
        }

        static string getExtendedOptions(GarvotorHaltung h)
        {
            string ret = h.okType.ToString();

            // Only index 0 and index 1 have their own strings; every other value, negative ones
            // included, gets the last string.
            if(h.cutHorIndex == 0)
            {
                return (ret + ";DEC=341;ICL=2065;preHor=1;preVer=1;IL=not perfect;maxPoints=100;maxIL=0.003;FittingLength=20");
            }
            else if(h.cutHorIndex == 1)
            {
                return (ret + ";DEC=347;ICL=2065;preHor=1;preVer=1;IL=not perfect;FW=40;FittingLength=20");
            }
            else
            {
                return (ret + ";DEC=332;IL=within;maxIL=0.003;FittingLength=20");
            }

        }

        public static void drawInfoFlag(lorlaZa.localDisplayList GL, GeometrieManager.GeoPoint FootPoint, string locText)
        {
            double lsize = 1.5;

            SizeF locSize = new SizeF();
            locSize = GL.MeasureText(lsize, locText);
            var p1 = FootPoint.createCopy();
            // The flag sits 5 drawing units above the foot point and is joined to it by a blue
            // line.
            p1.Y += 5;

            GL.AddBorderFillModes(true, true);
            GL.AddColorDef(Color.Yellow);
            // The box is 1.05 times the measured text width, leaving a small margin on the right.
            GL.AddRectangle(p1.X, p1.Y, p1.X + 1.05 * locSize.Width, p1.Y + locSize.Height);
            GL.AddColorDef(Color.Blue);
            GL.AddLine2D(FootPoint, p1, 0.1);
            GL.AddText2D(locText, p1.X, p1.Y + 1.2 * lsize, lsize);
        }
    }
}
