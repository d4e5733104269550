using System;
using System.Collections.Generic;

using GeometrieManager;

namespace GraphicManager_TORBEDEX
{
	/// <summary>
	/// Shows a circle graphics element
	/// </summary>
	public class  GMGeomCircle : GMGeomBase
	{
		public double PX;
		/// <summary>
		/// the x coordinate 
		/// </summary>

		public double PY;
		/// <summary>
		/// the y coordinate 
		/// </summary>

		public double Radius;
		/// <summary>
		/// the circle radius
		/// </summary>

		/* Methods*/

		/// <summary>
		/// Moves all the coordinates of the element by a certain offset
		/// </summary>
		/// <param name="xoffset">the x offset to be subtracted from all x coordinates</param>
		/// <param name="yoffset">the y offset to be subtracted from all y coordinates</param>
		public override void Move (double xoffset, double yoffset)
		{
			// Offsets are subtracted, so a positive offset moves the circle toward the origin.
			PX -= xoffset;
			PY -= yoffset;
		}

		/// <summary>
		/// Updates the MinMaxTool with all <b>Corners</b> of the element.
		/// </summary>
		/// <param name="minmax">the <see cref="GMMinMaxTool"/> object to be updated </param>
		/// <returns>always true</returns>
		public override bool SetMinMax (ref GMMinMaxTool minmax)
		{
			// the extremum corners
			minmax.AddCoord(PX - Radius, PY - Radius);
			// Two opposite corners of the bounding square are enough for the min/max box; a radius
			// of 0 adds the center twice.
			minmax.AddCoord(PX + Radius, PY + Radius);
			return true;
		}

		/// <summary>
		/// Adds the *center* point used for selecting, moving and editing to the list provided.
		/// </summary>
		/// <param name="pointlist">the List of points to be extended</param>
		/// <returns>always true</returns>
		public override bool SetSelectionPoints (List<GMGeomPoint> pointlist)
		{
			// Only the center is offered as a selection point, so picking by point never lands on
			// the circle line itself.
			GMGeomPoint cp = new GMGeomPoint (PX, PY,ObjectName);
			pointlist.Add (cp);
			
			return true;
		}

		/// <summary>
		/// Calculates the *distance to* a certain coordinate pair, measured from the circle line.
		/// </summary>
		/// <param name="xp">the x coordinate of the point for which we are looking fro the distance</param>
		/// <param name="yp">The y coordinate of the point for which we are looking fro the distance</param>
		/// <returns>the distance, which is returned always positive</returns>
		public override double GetDistanceToPoint (double xp, double yp)
		{
		    double dis = GeoTool.Get().CoordDistance2D(PX, PY, xp, yp);
            
			// Distance from the circle line, not the center: with radius 5 and the click 8 away
			// from the center, this gives 3. Abs on Radius keeps a negative radius working the
			// same.
			return Math.Abs(dis - Math.Abs(Radius));
		}

		/// <summary>
		/// Draws the element, X and Y offsets are considered.
		/// Elements outside the drawing area should be checked before calling draw.
		/// </summary>
		/// <param name="canvas">the target canvas</param>
		public override void Draw (GraphicCanvas canvas)
		{
			double tmpWidth= Width ;
			
			// In select mode the selection width replaces the pen width; otherwise the width is
			// still passed through the canvas pen sizing.
			if (canvas.GetSelectMode())
			{ 
				tmpWidth = canvas.GetSelectionWidthOrSize(Width);
			}
			else
			{
				tmpWidth =  canvas.GetPenWidthOrSize(Width);
			}
			canvas.DrawCircle(PX, PY, Radius,tmpWidth);
		}
	}
}
