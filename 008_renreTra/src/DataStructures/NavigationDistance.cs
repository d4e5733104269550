/*
 * Draws a distance scale bar near the canvas's bottom-right corner as white vertical ticks spaced
 * one distance unit apart. A flag, flipped by a public toggle, turns drawing on or off.
 */
using valtenia.VectorGeometry;
using renreTra.UserInterface;
using SkiaSharp;
using System.Data.SqlTypes;
using System.Drawing;

namespace renreTra.DataStructures
{
	public class NavigationDistance : garvotor_drawableObject
	{

		private ViewCoordinateSystem cvcs;

		private bool cdisplayDistance = true;
		public NavigationDistance(ViewCoordinateSystem viewcs)
		{
			cvcs = viewcs;
		}

		public void ToggleVisibility()
		{
			cdisplayDistance = !cdisplayDistance;
		}

		public void drawObject(garvotor_drawingCanvas canvas)
		{
			if (!cdisplayDistance)
			{
				return;
			}
			valtenia.VectorGeometry.Point cstartPoint = new valtenia.VectorGeometry.Point();
			valtenia.VectorGeometry.Point cendPoint = new valtenia.VectorGeometry.Point();

			double cfactor = 1.0;
			// The factor starts at 1.0; after the canvas adjusts it, it serves as the canvas
			// length of one distance unit.
			canvas.DistanceTransformIN(ref cfactor);
			double cfactor_resc = canvas.GetCanvasWidth() / cfactor;

			double cdist = 1;
			float cleft_padding = 10;
			float ctop_padding = 12;
			float csegment_Len = (float)(cfactor * cdist);
			float chalf_padding = cleft_padding / 3.0f;
			SKColor cfillcolor = SKColors.Black;
			SKColor cbackcolor = SKColors.White;
			SKColor clinecol = SKColors.White;
			int cnumSegments = 5;
			// Right-aligns the bar with a 50-unit margin: width 800 and segment 40 give start 800
			// - 5*40 - 50 = 550, with ticks at 550, 590, ..., 750.
			float cstartPointX = (float)(canvas.GetCanvasWidth() - csegment_Len * cnumSegments - 50);
			float cstartPointY = canvas.GetCanvasHeight() - 100;
			for (int j = 0; j < cnumSegments; j++)
			{
				if (j == 0)
				{
					// Only the first pass draws the left end tick, so five segments yield six
					// ticks.
					canvas.DrawLine(cstartPointX, cstartPointY, cstartPointX, cstartPointY + ctop_padding, Color.White, 1);
				}

				canvas.DrawLine(cstartPointX + csegment_Len, cstartPointY, cstartPointX + csegment_Len, cstartPointY + ctop_padding, Color.White, 1);
				cstartPointX = cstartPointX + csegment_Len;
				if (cbackcolor == SKColors.White)
				{
					cbackcolor = SKColors.Black;
				}
				else if (cbackcolor == SKColors.Black)
				{
					cbackcolor = SKColors.White;
				}
			}
		}

		private class ScaleBarSettings
		{
			public ScaleBarSettings()
			{
			}

			public enum SegmentStyle : int
			{
				Solid = 0,
				Alternating = 1,
			}
		}
	}
}
