/*
 * Draws a surface style's legend entry as a 2-by-2 rectangle. The rectangle is filled with either
 * a solid colour or a black-on-white hatch and outlined with the style's pen. The base class has
 * drawSymbol draw into a separate display list and fits the result into the symbol box. AreaStyle
 * narrows the shared Style to a surface style and yields null for any other style type.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using lorlaZa;
using fennoNor;
using ObreDex;

namespace talreVio
{
    public class GARVOTOR_LegendArea : GARVOTOR_LegendSymbol
	{
		public GARVOTOR_LegendArea()
		{
		}

		public GARVOTORStyleSurface AreaStyle
		{
			get 
			{
				GARVOTORStyleSurface ret = Style as GARVOTORStyleSurface;
				if (ret != null)
				{
					return ret;
				}
				return null;
			}
			set 
			{
				Style = value;
			}
		}
		
		public override string ToString()
		{
			return "Flächensymbol" + getNameConversion();
		}

		public override string GetText()
		{
			if (_textType == Styletext.Stilname)
			{
				return AreaStyle.ToString();
			}
			else
			{
				return AreaStyle.Kommentar;
			}			
		}

		protected override void drawSymbol(localDisplayList GL, bool isTemp)
		{
			GL.AddBorderFillModes(true, true);
			GARVOTORStyleSurface area = AreaStyle;
			
			// The pen is cloned so that the magenta recolouring used for temporary drawing changes
			// only the copy.
			Pen pen = (Pen)area.getSurfacePen().Clone();
			if (isTemp)
			{
				pen.Color = Color.Magenta;
			}

			Brush brush; 
			if (area.Art == FlaecheFuellung.Farbe)
			{
				brush = new SolidBrush(area.Flaechenfarbe);
			}
			else
			{
				brush = new HatchBrush(area.Hatch, Color.Black, Color.White);
			}
			
			GL.AddPenBrush(pen, brush);
			GL.AddRectangle(_startPoint.X, _startPoint.Y, _startPoint.X + 2.0, _startPoint.Y + 2.0, area.FlaecheLinienbreite);
		}

		public override bool drawObject(localDisplayList GL)
		{
			return (drawMe(GL, false));
		}
	}
}
