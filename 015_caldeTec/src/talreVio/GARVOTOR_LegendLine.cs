/*
 * Draws a line style's legend entry as one horizontal stroke, two units long, along the bottom
 * edge of the symbol box. It uses the style's colour and pen, or magenta for temporary drawing.
 * LineStyle narrows the shared Style to a line style and yields null for any other style type.
 * GetText returns either the style name or its comment, depending on the text type.
 */
using System.Drawing;
using fennoNor;
using lorlaZa;
using ObreDex;
using GeometrieManager;

namespace talreVio
{
    public class GARVOTOR_LegendLine : GARVOTOR_LegendSymbol
	{
		public GARVOTOR_LegendLine()
		{
		}

		public GARVOTORStyleLine LineStyle
		{
			get 
			{
				GARVOTORStyleLine ret = Style as GARVOTORStyleLine;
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
			return "Linienstil" + getNameConversion();
		}

		public override string GetText()
		{
			if (_textType == Styletext.Stilname)
			{
				return LineStyle.ToString();
			}
			else
			{
				return LineStyle.Kommentar;
			}	
		}
		
		protected override void drawSymbol(localDisplayList GL, bool isTemp)
		{
			GL.AddBorderFillModes(true, false);
			GARVOTORStyleLine line = LineStyle;

			if (!isTemp)
			{
				GL.AddColorDef(line.Linienfarbe);
				GL.AddPen(line.getLinePen());	
			}
			else
			{
				GL.AddColorDef(Color.Magenta);
				// Cloned so that only the copy turns magenta.
				Pen pen = (Pen)line.getLinePen().Clone();
				pen.Color = Color.Magenta;
				GL.AddPen(pen);
			}

			GeoLine drawLine = new GeoLine(_startPoint.X, _startPoint.Y, _startPoint.X + 2.0, _startPoint.Y);
			GL.AddLine2D(drawLine, line.Linienbreite);
			GL.SetConnectedObject(drawLine);

			GL.RemoveLineStyle();
		}

		public override bool drawObject(localDisplayList GL)
		{
			return (drawMe(GL, false));
		}
	}
}
