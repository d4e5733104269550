using System.Collections.Generic;

using GeometrieManager;

namespace GraphicManager_TORBEDEX
{
	/// <summary>
	/// Shows a graphics element with basically 1 point and marker size or zoom width
	/// </summary>
	public partial class GMGeomPoint : GMGeomBase
	{
		public	double PX;
		/// <summary>
		/// the x coordinate 
		/// </summary>

		public	double PY;
		/// <summary>
		/// the y coordinate 
		/// </summary>

		public	double Size;
		/// <summary>
		/// the schreenSize if zoom mode or the PixelSize if not zoom mode
		/// </summary>

		public	double PixelSize;
		/// <summary>
		/// the marker size used when the canvas adapts sizes
		/// </summary>

		public GMGeomPoint()
		{
		}

		public GMGeomPoint(double xc, double yc)
		{
			PX = xc;
			PY = yc;
		}

		public GMGeomPoint(double xc, double yc, string name)
		{
			PX = xc;
			PY = yc;
			ObjectName = name;
		}

		/* Methods*/

		/// <summary>
		/// Moves all the coordinates of the element by a certain offset
		/// </summary>
		/// <param name="xoffset">the x offset to be subtracted from all x coordinates</param>
		/// <param name="yoffset">the y offset to be subtracted from all y coordinates</param>
		public override void Move(double xoffset, double yoffset)
		{
			PX -= xoffset;
			PY -=  yoffset;
		}

		public override bool SetMinMax(ref GMMinMaxTool minmax)
		{
			// The bounding box uses Size even when drawing uses PixelSize, so the box can differ
			// from the drawn marker.
			minmax.AddCoord(PX - Size,PY - Size);
			minmax.AddCoord(PX + Size,PY + Size);
			return true;
		}
	
		public override bool SetSelectionPoints(List<GMGeomPoint> pointlist)
		{
			GMGeomPoint cp = new GMGeomPoint(PX, PY,ObjectName);
			pointlist.Add(cp);
			
			return true;
		}
		
		/// <summary>
		/// Calculates the *distance to* a certain coordinate pair.
		/// </summary>
		/// <param name="xp">the x coordinate of the point for which we are looking fro the distance</param>
		/// <param name="yp">The y coordinate of the point for which we are looking fro the distance</param>
		/// <returns>the distance, which is returned always positive</returns>
		public override double GetDistanceToPoint(double xp, double yp) 
		{
			// Plain center distance: the marker size plays no part in picking.
			return GeoTool.Get().CoordDistance2D(xp, yp, PX, PY); 
		}	

		/// <summary>
		/// Draws the element, X and Y offsets are considered.
		/// Elements outside the drawing area should be checked before calling draw.
		/// </summary>
		/// <param name="canvas">the target canvas</param>
		public override void Draw (GraphicCanvas canvas)
		{
			double tmpWidth, tmpSize;
			if (canvas.GetSelectMode())
			{ 
				tmpWidth = canvas.GetSelectionWidthOrSize(Width);
			}
			else if (canvas.UseAdaptiveSize)
			{
				// Adaptive mode sizes the pen from PixelWidth, not Width; without adaptive mode
				// Width is used unchanged.
				tmpWidth =  canvas.GetPenWidthOrSize(PixelWidth);
			}
			else
			{
				tmpWidth =  Width;
			}
			tmpSize = Size;
			// Adaptive sizing overrides Size with PixelSize independently of select mode, so a
			// selected point can still get a canvas-adapted marker.
			if (canvas.UseAdaptiveSize)
			{
				tmpSize = canvas.GetPenWidthOrSize(PixelSize);
			}
			// Unlike the circle, the draw result is kept in IsVisible, so visibility is only
			// current after a draw.
			IsVisible = canvas.DrawCircle(PX, PY ,tmpSize,tmpWidth);
		}
	}
}
