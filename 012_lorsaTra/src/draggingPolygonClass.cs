/*
 * Lets the user click out a polygon and hands it to one of two controls. InputDraggingSample opens
 * an interactive context, registers the mouse-move preview and the Backspace handler, then loops
 * reading coordinates or selected named points. Each new point is added to the shared polyline and
 * the point count goes to the control chosen by callingInstance. The loop ends on any other input
 * kind, or when the polyline reports itself closed. With more than one segment, the polyline is
 * closed and delivered to a control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Baugrube;
using GeometrieManager;
using lorlaZa;
using caltaBex;

namespace lorsaTra
{
    public class draggingPolygonClass
    {
        private Color polygonColor;
        /// <summary>
        /// Created once per instance and never reset here, so a second call on the same instance
        /// continues from the earlier points.
        /// </summary>
        private GeoObjectPolyline newpline = new GeoObjectPolyline();
        private GeoLine newline = new GeoLine();
        private string callingInstance = "";
        /// <summary>
        /// Start of the rubber-band segment; keeps its old value when Backspace empties the
        /// polyline.
        /// </summary>
        public double lastx, lasty;
        public bool hasPoint;

        public draggingPolygonClass()
        {
            // Each constructed object replaces the stored singleton, so _Instance returns the most
            // recent one.
            instance = this;
        }
        private static draggingPolygonClass instance;
        public static draggingPolygonClass _Instance
        {
            get
            {
                if (instance == null)
                    instance = new draggingPolygonClass();
                return instance;
            }
        }

        public void CallOnKeyEvent(graphicInteractiveContext gc, KeyEventArgs key)
        {
            if (key.KeyCode == Keys.Back)
            {
                if (newpline.PL.Count > 0)
                {
                    // Duplicates are never added, so removing by value removes exactly the last
                    // point.
                    bool done = newpline.PL.Remove(newpline.PL[newpline.PL.Count - 1]);
                }
            }
        }

        public void InputDraggingSampleMouseMove(graphicInteractiveContext.DraggingData dragging)
        {
            dragging.DGL.AddHighlightColor();
            dragging.DGL.AddBorderFillModes(true, false);
            dragging.DGL.AddColorDef(this.polygonColor, this.polygonColor);
            // The accumulated polyline is redrawn on every mouse move, followed by the segment
            // from the last point to the cursor.
            dragging.DGL.AddPolyline2D(newpline, 0.01);
            if (hasPoint)
            {
                if (newpline.PL.Count > 0)
                {
                    lastx = newpline.PL[newpline.PL.Count - 1].X;
                    lasty = newpline.PL[newpline.PL.Count - 1].Y;
                }
                newline.SetCoord(lastx, lasty, dragging.World.X, dragging.World.Y);
                dragging.DGL.AddColorDef(this.polygonColor, this.polygonColor);
                dragging.DGL.AddLine2D(
                    newline.SP.X,
                    newline.SP.Y,
                    newline.EP.X,
                    newline.EP.Y,
                    0.01);
            }
        }

        public void InputDraggingSample(System.Drawing.Color polygonColor, string callingInstance)
        {
            this.polygonColor = polygonColor;
            this.callingInstance = callingInstance;
            graphicInteractiveContext gic = ((ModuleBase)bgModuleInterface._Instance).graphicConnection.CreateInteractiveContext();
            gic.SetDraggingFunction(InputDraggingSampleMouseMove);
            gic.SetKeyEventDelegate(CallOnKeyEvent);
            gic.AddSelectionByType(typeof(torvaRel.CommonDataNamedPoint));
            gic.DisplayText("msg_400_3_1.1");
            for (;;)
            {
                InputKind ik = gic.InputCoordAndSelect();
                if (ik == InputKind.InputCoord || ik == InputKind.InputSelect)
                {
                    hasPoint = true;
                    GeoPoint next = new GeoPoint(gic.SelectedCoordX, gic.SelectedCoordY);
                    // Re-picking an existing point is ignored: no count update and no close check.
                    if (!newpline.PL.Contains(next))
                    {
                        newpline.AddPoint(next);
                        // Any other callingInstance value gets no count update.
                        if (callingInstance == "Baugrube")
                            xctrlEasyBGBaugrube._Instance.updatePointCount(newpline.PL.Count);
                        else if (callingInstance == "Polygon")
                            xctrlEasyBGPolygon._Instance.updatePointCount(newpline.PL.Count);
                        if (newpline.isClosed())
                            break;
                    }
                }
                else
                    break;
            }
            gic.ClearText();
            // Here every value other than "Baugrube" is delivered to the polygon control.
            if (newpline.GetSegCount() > 1)
            {
                bool closed = newpline.Close();
                if (callingInstance == "Baugrube")
                    xctrlEasyBGBaugrube._Instance.updatePolygon(newpline);
                else
                    xctrlEasyBGPolygon._Instance.updatePolygon(newpline);
            }
            // Reached on every loop exit, so the context is closed even when nothing is delivered.
            gic.CloseContext();
        }
    }
}
