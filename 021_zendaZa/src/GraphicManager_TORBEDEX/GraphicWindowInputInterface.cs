/*
 * Input-handler base that reaches a window's graphic manager and canvas through the public WND
 * field, so WND must be set before any non-virtual member is called. The mouse callbacks are empty
 * overridable hooks. The helpers work on the canvas's two geometry lists, TGL and DGL. They either
 * clear those lists or fill DGL with a pen/brush mode entry followed by objects to highlight. They
 * then switch the canvas to the temporary-only draw mode and request an invalidation.
 */
using System;
using System.Collections.Generic;

namespace GraphicManager_TORBEDEX
{
	public class GraphicWindowInputInterface
	{
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------			
		public GraphicWindow WND;
							
		public GraphicWindowInputInterface()
		{
		}

		public virtual  void MouseDownRight(double mousex, double mousey, double worldx, double worldy)
		{
		}

		public virtual void MouseMove(double mousex, double mousey, double worldx, double worldy)
		{
		}

		public virtual void MouseHover(double mousex, double mousey, double worldx, double worldy)
		{
		}

		/// <summary>
		/// Asks the manager for objects within radius of the world point, passing false. When that
		/// call succeeds, the list is sorted by SelectionDistance so the nearest object comes
		/// first: distances 3, 1, 2 become 1, 2, 3. When the call fails, the method returns false
		/// and does not sort the list.
		/// </summary>
		public bool SelectMultipleObjects(double worldx, double worldy, double radius, ref List<GMGeomBase> selectedObjects)
		{
			bool ret = false;

			if (WND.GM.CallMultipleObjectSelection(worldx, worldy, radius, false, ref selectedObjects))
			{
				selectedObjects.Sort(delegate(GMGeomBase one, GMGeomBase two)
				{
					if (one.SelectionDistance < two.SelectionDistance)
					{
						return -1;
					}
					else if (one.SelectionDistance > two.SelectionDistance)
					{
						return 1;
					}
					return 0;
				});

				ret = true;
			}

			return ret;
		}
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------	 
		public GMGeomList TGL()
		{
			return (WND.GM.DC.TGL);
		}

		public GMGeomList DGL()
		{
			return (WND.GM.DC.DGL);
		}

		public void InitGraphics()
		{
			WND.GM.DC.TGL.GLInit();
			WND.GM.DC.DGL.GLInit();
		}
        
		public void InitGraphicsDGL()
		{
			WND.GM.DC.DGL.GLInit();
		}

		public void ResetGraphics()
		{
			WND.GM.DC.TGL.GLInit();
			WND.GM.DC.DGL.GLInit();
			RedrawTemp();
		}
		/// <summary>
		/// Clears only DGL and leaves TGL untouched before the temporary redraw.
		/// </summary>
		public void ResetGraphicsDGL()
		{
			WND.GM.DC.DGL.GLInit();
			RedrawTemp();
		}

		/// <summary>
		/// The draw mode is set before invalidation so the repaint it triggers uses the
		/// temporary-only mode.
		/// </summary>
		public void RedrawTemp()
		{
			WND.GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
			WND.CallInvalidation();
		}
		//---------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------	
		public void Highlight(GMGeomBase obj)
		{
			Highlight(obj, true);
		}

		/// <summary>
		/// With initGL false the object is appended to whatever DGL already holds, so repeated
		/// calls accumulate highlights under the existing pen/brush mode.
		/// </summary>
		public void Highlight(GMGeomBase obj, bool initGL)
		{
			if (initGL)
			{
				WND.GM.DC.DGL.GLInit();
				WND.GM.DC.DGL.GLAddPBModes(GraphicCanvas.PenTypes.PenYellow, GraphicCanvas.BrushTypes.BrushBlack);
			}

			WND.GM.DC.DGL.GL.Add(obj);
			WND.GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
			WND.CallInvalidation();
		}

		/// <summary>
		/// Always clears DGL first, so only the given list, drawn with the yellow pen and black
		/// brush, stays highlighted.
		/// </summary>
		public void Highlight(List<GMGeomBase> objlist)
		{
			WND.GM.DC.DGL.GLInit();
			WND.GM.DC.DGL.GLAddPBModes(GraphicCanvas.PenTypes.PenYellow, GraphicCanvas.BrushTypes.BrushBlack);

			WND.GM.DC.DGL.GL.AddRange(objlist);
			WND.GM.DC.CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
			WND.CallInvalidation();
		}
	}
}
