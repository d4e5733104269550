/*
 * Base input handler for a GraphicWindow: the mouse hooks (right button down, move, hover) are
 * empty virtual methods, and the remaining methods are helpers that act on the window's manager
 * (GM) and its canvas (DC). The canvas holds two geometry lists, TGL and DGL, which the helpers
 * clear. Highlighting puts objects into DGL with a yellow pen and black brush. After a change, the
 * helpers switch the canvas to DrawMode.OnlyTemp and ask the window to invalidate.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GeometrieManager;

namespace GraphicManager_TORBEDEX
{
    public class GraphicWindowInputInterface
    {
        /// <summary>
        /// Null until assigned, and every helper dereferences it, so it must be set before any
        /// helper is called.
        /// </summary>
        public GraphicWindow WND = null;

        public virtual void MouseDownRight(double mousex, double mousey, double worldx, double worldy)
        {

        }

        public virtual void MouseMove(double mousex, double mousey, double worldx, double worldy)
        {

        }

        public virtual void MouseHover(double mousex, double mousey, double worldx, double worldy)
        {

        }

        /// <summary>
        /// Returns false and leaves the list unsorted when the manager's selection call fails; the
        /// fourth argument to that call is always false here.
        /// </summary>
        public bool SelectMultipleObjects(double worldx, double worldy, double radius, ref List<GMGeomBase> selectedObjects)
        {
            bool retcode = false;
            if (WND.GM.CallMultipleObjectSelection(worldx, worldy, radius, false, ref selectedObjects))
            {
                // Orders hits by ascending SelectionDistance, so distances 3, 1, 2 become 1, 2, 3
                // and the nearest object is first; List.Sort is unstable, so equal distances may
                // swap.
                selectedObjects.Sort(
                    delegate(GMGeomBase one, GMGeomBase two)
                    {
                        if (one.SelectionDistance < two.SelectionDistance)
                        {
                            return -1;
                        }
                        if (one.SelectionDistance > two.SelectionDistance)
                        {
                            return 1;
                        }
                        return 0;
                    }
                    );
                retcode = true;
            }
            return retcode;
        }

        public GMGeomList TGL()
        {
            // The casts throw InvalidCastException if DC is not a GraphicCanvas.
            return (GMGeomList)((GraphicCanvas)WND.GM.DC).TGL;
        }

        public GMGeomList DGL()
        {
            return (GMGeomList)((GraphicCanvas)WND.GM.DC).DGL;
        }

        public void InitGraphics()
        {
            ((GMGeomList)((GraphicCanvas)WND.GM.DC).TGL).GLInit();
            ((GMGeomList)((GraphicCanvas)WND.GM.DC).DGL).GLInit();
        }

        public void InitGraphicsDGL()
        {
            ((GMGeomList)((GraphicCanvas)WND.GM.DC).DGL).GLInit();
        }

        /// <summary>
        /// Same clearing as InitGraphics, followed by a redraw request.
        /// </summary>
        public void ResetGraphics()
        {
            ((GMGeomList)((GraphicCanvas)WND.GM.DC).TGL).GLInit();
            ((GMGeomList)((GraphicCanvas)WND.GM.DC).DGL).GLInit();
            RedrawTemp();
        }
        
        public void ResetGraphicsDGL()
        {
            ((GMGeomList)((GraphicCanvas)WND.GM.DC).DGL).GLInit();
            RedrawTemp();
        }

        public void RedrawTemp()
        {
            ((GraphicCanvas)WND.GM.DC).CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
            WND.CallInvalidation();
        }

        public void Highlight(GMGeomBase obj)
        {
            Highlight(obj, true);
        }

        /// <summary>
        /// When initGL is false, obj is appended to the current DGL contents and keeps the pen and
        /// brush set earlier, which allows cumulative highlighting.
        /// </summary>
        public void Highlight(GMGeomBase obj, bool initGL)
        {
            if (initGL)
            {
                ((GMGeomList)((GraphicCanvas)WND.GM.DC).DGL).GLInit();
                ((GMGeomList)((GraphicCanvas)WND.GM.DC).DGL).GLAddPBModes(GraphicCanvas.PenTypes.PenYellow, GraphicCanvas.BrushTypes.BrushBlack);
            }
            ((GMGeomList)((GraphicCanvas)WND.GM.DC).DGL).GL.Add(obj);
            ((GraphicCanvas)WND.GM.DC).CurrentDrawMode = GraphicCanvas.DrawMode.OnlyTemp;
            WND.CallInvalidation();
        }

        /// <summary>
        /// This overload always clears DGL first.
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
