/*
 * Base shape for canvas drawing: it holds visibility and selection flags, widths, a name and a
 * link to an outside object, and defines virtual hooks for bounds, moving, stretching, selection
 * points, distance and drawing that derived shapes override. The connected object comes from the
 * owning drawing group while GroupINDEX is non-negative, and from the locally stored reference
 * otherwise.
 */
using System;
using System.Collections.Generic;

namespace GraphicManager_TORBEDEX
{
	public class GMGeomBase
	{
		public bool IsVisible;
		public bool IsSelectable;
		public string ObjectName;
		public double Width;
		public double PixelWidth;

		public double SelectionDistance;

		/// <summary>
		/// Negative (the constructor sets -1) means ungrouped; zero or more makes
		/// GetConnectedObject ask the group instead.
		/// </summary>
		public int GroupINDEX;

		object connectedobject = null;
		/// <summary>
		/// Reads go through GetConnectedObject, so a value set here is returned only while the
		/// shape is ungrouped.
		/// </summary>
		public object ConnectedObject { get { return GetConnectedObject(); } set { connectedobject = value; } }

		//______________________________________
		public void SetConnectedObject( object conobj )
		{
			this.ConnectedObject = conobj;
		}

		//_____________________________________________
		public object GetConnectedObject()
		{
		object conobj;
		bool ingroup;
		GraphicCanvas.DrawingGroup group;
		object el;

			el = null;
			ingroup  = (GroupINDEX >= 0);

			// For a grouped shape, the group's connected object takes precedence over the stored
			// field.
			if(ingroup)
			{
				//dove risiede ?
				group = (GraphicCanvas.DrawingGroup) GraphicCanvas.GetObjectDrawingGroup( this );
				//ha + dettagli
				el = group.GetConnectedObject();
			}
			else {
				el = connectedobject;
			}

			conobj = el;

			return conobj;
		}
		//////////////////////////////////
		public virtual bool SetMinMax( ref GMMinMaxTool minmax)
		{
			return false;
		}
		//////////////////////////////////
		public virtual void Move(double xoffset, double yoffset)
		{
		}
		//////////////////////////////////
		public virtual void StretchByOffset(double borderx, double offsetx, double bordery, double offsety, bool upperside)
		{
		}
		//////////////////////////////////
		public virtual bool SetSelectionPoints(List<GMGeomPoint> pointlist)
		{
			return false;
		}
		//////////////////////////////////
		public virtual double GetDistanceToPoint(double xp, double yp)
		{
			// MaxValue keeps a shape with no override farther than any finite selection distance.
			return double.MaxValue;
		}
		//////////////////////////////////
		public virtual void Draw(GraphicCanvas canvas)
		{
		}

		/////////////////////////////////
		//in fase di modifica il disegno di un oggetto può chiedere la visualizzazione di un altro
		public virtual void DrawTemp(GraphicCanvas canvas, GMGeomList mainlist)
		{
		}
		//////////////////////////////////
		public GMGeomBase()
		{
			IsVisible = true;
			IsSelectable = true;
			SelectionDistance = 0.0f;

			ObjectName = String.Empty;

			Width = 1;
			PixelWidth = 1;
			connectedobject = null;
			GroupINDEX = -1;
		}
	}
}
