/*
 * Interactive picking helpers for the sketch view. Points are picked one at a time through an
 * interactive context that only accepts transformedPoint3D objects, and each pick is echoed as
 * temporary graphics in TGL. getLinePoints collects an open polyline until the user cancels, while
 * getAreaPoints collects an outline that ends when the first point is picked again. The static
 * pickedVertext is shared with CallDraggingMouseMove, which draws a rubber-band line from the
 * latest vertex to the cursor while dragging.
 */
using System;
using System.Collections.Generic;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using galnono;
using zalroRia;
using fenreNo;

namespace zendaZa
{
    public static class clsViewLines3D_Tools
    {

        /// <summary>
        /// Holds the last vertex picked by getLinePoints and is read by the dragging callback,
        /// which draws nothing while the field is null.
        /// </summary>
        private static transformedPoint3D pickedVertext = null;

        public static Boolean getLinePoints(graphicDataSourceModule graphicSource, out List<transformedPoint3D> pList)
        {
            Boolean result = true;

            pList = new List<transformedPoint3D>();

            string userInf = "Center of Circle";
            graphicInteractiveContext graphicSelect = graphicSource.CreateInteractiveContext(false);
            graphicSelect.SetDraggingFunction(CallDraggingMouseMove);

            // Cleared so the rubber band does not start from a vertex left over from an earlier
            // picking run.
            pickedVertext = null;
            while (true)
            {
                // A null pick (any input other than a selection) ends the loop. The list may then
                // be empty, and result is still returned as true.
                pickedVertext = clsViewLines3D_Tools.pickSingleVertex(graphicSelect, userInf);
                if (pickedVertext == null)
                {
                    break;
                }

                pList.Add(pickedVertext);
                // A temporary line needs at least two points, and drawTempPolyLine redraws the
                // whole list on each pick.
                if (pList.Count > 1)
                {
                    drawTempPolyLine(graphicSource, pList);
                }

                userInf = "Center of Circle";
            }

            // Unlike getAreaPoints, TGL is not cleared here, so the temporary polyline remains in
            // the temp list after the context closes.
            graphicSelect.CloseContextOnly();
            return result;
        }

        public static transformedPoint3D pickSingleVertex(graphicInteractiveContext GI, string userInfoText)
        {
            transformedPoint3D pickedVertex = null;
            GI.InitSelection();
            GI.AddSelectionByType(typeof(transformedPoint3D));
            GI.DisplayText(userInfoText);
            // Only a real selection yields a point; every other input kind returns null, which the
            // callers treat as a cancel.
            if (GI.SelectObject() == InputKind.InputSelect)
            {
                pickedVertex = (transformedPoint3D)GI.SelectedObject;
            }
            return pickedVertex;
        }


        public static Boolean getAreaPoints(graphicDataSourceModule graphicSource, out List<transformedPoint3D> pList)
        {
            pList = new List<transformedPoint3D>();
            Boolean ret = true;
            String userInfo = "startPoint";
            transformedPoint3D pickPoint = null;
            int addNr = 0;

            graphicInteractiveContext graphicSelect = graphicSource.CreateInteractiveContext(false);
            graphicSelect.SetDraggingFunction(CallDraggingMouseMove);
            pickPoint = null;
            while (true)
            {
                pickPoint = clsViewLines3D_Tools.pickSingleVertex(graphicSelect, userInfo);
                // Cancelling before the outline is closed returns false, with the points picked so
                // far still in pList.
                if (pickPoint == null)
                {
                    ret = false;
                    break;
                }

                pList.Add(pickPoint);
                if (pList.Count > 0)
                {
                    drawTempArea(graphicSource, pList);
                }

                // Closure test: from the second pick on, a point within 0.001 of the first one
                // ends the loop. The closing point has already been added, so picks A, B, C, A
                // give the list [A, B, C, A] and return true.
                if (addNr > 0)
                {
                    if (GeoTool.Get().PointDistance3D(pickPoint, pList[0]) < 0.001)
                    {
                        break;
                    }
                }

                if (addNr == 0) { userInfo = "ndpoint" + Environment.NewLine + "endContext"; }
                else { userInfo = "next point" + Environment.NewLine + "endContext"; }

                addNr++;
            }

            graphicSelect.CloseContextOnly();
            // Both break branches reach this line, so the temporary area graphics are cleared
            // whether the outline was closed or cancelled.
            graphicSource.TGL.Clear();
            return ret;
        }

		public static void CallDraggingMouseMove(graphicInteractiveContext.DraggingData dragging)
		{
			if (pickedVertext != null)
			{
				dragging.DGL.Clear();
				dragging.DGL.AddAdaptiveModes(true, false);
				dragging.DGL.AddAdaptiveModeLineWidth();
				dragging.DGL.AddHighlightColor();
				dragging.DGL.AddLine2D(pickedVertext, dragging.World);
			}
		}

        private static void drawTempArea(graphicDataSourceModule graphicSource, List<transformedPoint3D> pList)
        {
            graphicSource.TGL.Clear();
            graphicSource.TGL.AddColorDef(System.Drawing.Color.Red, System.Drawing.Color.Yellow);
            graphicSource.TGL.AddBorderFillModes(true, true);

            GeoObjectPolyline pL = new GeoObjectPolyline();
            foreach (transformedPoint3D extP in pList)
            {
                pL.PL.Add(new GeoPoint(extP.X, extP.Y));
                // Each point is marked with a circle of 0.8 times the view's PointSize. Only X and
                // Y are used, so the preview lies in plan.
                graphicSource.TGL.AddCircle2D(extP.X, extP.Y, clsViewLines3D._Instance.PointSize * 0.8, 0.02);
            }
            // The blue outline appears only from the third point on; one or two points show just
            // their circles.
            if (pL.PL.Count > 2)
            {
                graphicSource.TGL.AddColorDef(System.Drawing.Color.Blue, System.Drawing.Color.Yellow);
                graphicSource.TGL.AddPolyline2D(pL, 0.001);
            }
            graphicSource.RedrawTemp();
        }

        public static void drawTempPolyLine(graphicDataSourceModule graphicSource, List<transformedPoint3D> pList)
        {
            graphicSource.TGL.Clear();
            graphicSource.TGL.AddColorDef(System.Drawing.Color.LightPink);
            graphicSource.TGL.AddBorderFillModes(true, false);

            GeoObjectPolyline pL = new GeoObjectPolyline();
            foreach (transformedPoint3D extP in pList)
            {
                pL.PL.Add(new GeoPoint(extP.X, extP.Y));
            }
 			graphicSource.TGL.AddPolyline2D(pL);
            graphicSource.RedrawTemp();
        }

    }

}
