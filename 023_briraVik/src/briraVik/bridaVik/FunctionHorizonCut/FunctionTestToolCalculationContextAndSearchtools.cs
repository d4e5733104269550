/*
 * Runs interactive and timed test searches over a horizon's internal triangulation. The searches
 * are triangles along a dragged line, triangles inside picked polygons, and triangles inside
 * another horizon's first hull. Each public entry rebuilds its calculation data from
 * dgm.InternalTriangulation, times the work with TimerTool and shows results through display lists
 * or message boxes. The line search spreads across calls: the public overload sets calculation and
 * searchtool, and the private overload then registers DrawDraggingDrawLine and CallOnKeyEvent.
 * Those callbacks share GC, the save/recall flags and the running totals.
 */
namespace briraVik.bridaVik.FunctionHorizonCut
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Drawing;

    using global::bridaVik;
    using global::bridaVik.DataStructures;

    using GeometrieManager;

    using fennoNor.mitaZo;

    using solsaBex;

    using lorlaZa;

    using zalroRia;

    public class FunctionTestToolCalculationContextAndSearchtools
    {
        /// <summary>
        /// Replaced by every public entry, so each run works only on the horizon passed last.
        /// </summary>
        private TriangulationCalculationContext calculation;
        /// <summary>
        /// Set only by the line-selection entry and bound to the calculation created there, which
        /// DrawDraggingDrawLine relies on.
        /// </summary>
        private TriangulationSearchTool searchtool;

        /// <summary>
        /// Milliseconds for the three phases of PerformNeighbourDataCreationPerformance,
        /// overwritten on each run.
        /// </summary>
        public double NBMeasure_Creation;
        public double NBMeasure_Hulls;
        public double NBMeasure_Inside;

        /// <summary>
        /// Times neighbour setup, hull calculation and hull insides with separate timers, so each
        /// field covers one phase only, then draws the neighbour tool on the module's temporary
        /// display list.
        /// </summary>
        public void PerformNeighbourDataCreationPerformance(dgmHorizon dgm)
        {
            TimerTool tt1 = new TimerTool();
            tt1.StartWatch();
            TriangulationNeighbourTool nb = new TriangulationNeighbourTool();
            nb.SetData(dgm.InternalTriangulation, false);
            tt1.StopWatch();
            NBMeasure_Creation = tt1.GetTotalMilliseconds();


            TimerTool tt2 = new TimerTool();
            tt2.StartWatch();
            // Exceptions are swallowed so the timing is still stored and the later phases and
            // drawing still run; after a throw, the measured time ends at the failure.
            try
            {
                nb.CalculateHullsOnly();
            }
            catch
            {

            }
            tt2.StopWatch();
            NBMeasure_Hulls = tt2.GetTotalMilliseconds();

            TimerTool tt3 = new TimerTool();
            tt3.StartWatch();
            // Failures here are ignored the same way, and NBMeasure_Inside still records the
            // elapsed time.
            try
            {
                nb.OwnHullData.CreateHullInsides();
            }
            catch
            {
            }
            tt3.StopWatch();
            NBMeasure_Inside = tt3.GetTotalMilliseconds();

            // Clearing first keeps earlier temporary graphics from mixing with this result;
            // RedrawTemp makes the new content visible.
            localDisplayList dlist = dgmModuleInterface._Instance.GC.TGL;
            dlist.Clear();
            nb.drawObject(dlist);
            dlist.ModuleGraphic.RedrawTemp();
        }

        public void PerformInteractiveSelectionTrianglesOnLine(dgmHorizon dgm)
        {
            // A null horizon returns before calculation and searchtool are touched, so they keep
            // any earlier values.
            if (dgm == null) return;
            calculation = new TriangulationCalculationContext();
            calculation.SetDataComplete(dgm.InternalTriangulation, null);

            searchtool = new TriangulationSearchTool(calculation);

            PerformInteractiveSelectionTrianglesOnLine();
        }

        /// <summary>
        /// Called on each drag move: moves the line end to the cursor, reselects, and draws hits in
        /// different styles by type. Triangles are brown, edges are red over their neighbour
        /// triangles, and vertices are two stacked points.
        /// </summary>
        private void DrawDraggingDrawLine(graphicInteractiveContext.DraggingData dragging)
        {
            // After S saves a position, normal drag updates are skipped. Only the redraw triggered
            // by W passes, because IsRecall is true during that call. X clears IsSaved.
            if (IsSaved && !IsRecall) return;

            dragging.DGL.AddAdaptiveModesOff();
            dragging.DGL.AddBorderFillModes(true, true);

            searchtool.SetLineEndPoint(dragging.World);

            TimerTool tt = new TimerTool();
            tt.StartWatch();
            // The timer is stopped and counted only when selection succeeds, so failed queries add
            // neither time nor count to the totals.
            if(searchtool.SelectTrianglesOnLine())
            {
                tt.StopWatch();
                TotalSelectionCount++;
                TotalMilliSeconds += tt.GetTotalMilliseconds();
                // A list copy of the dictionary values is taken before the loop draws each entry.
                var list = searchtool.SelectedEntityDict.Values.ToList();
                foreach (var item in list)
                {
                    if(item is TriangulationSearchTool.SelectedTriangle)
                    {
                        dragging.DGL.AddColorDef(Color.Firebrick, Color.Peru);
                        dragging.DGL.AddLineWidth(0.2);
                        var itemT = (TriangulationSearchTool.SelectedTriangle)item;
                        dragging.DGL.AddTriangle3D(itemT.Triangle.Original);
                    }
                    else if(item is TriangulationSearchTool.SelectedEdge)
                    {
                        dragging.DGL.AddColorDef(Color.CornflowerBlue, Color.SkyBlue);
                        dragging.DGL.AddLineWidth(0.2);
                        var itemE = (TriangulationSearchTool.SelectedEdge)item;
                        // Either neighbour can be null; each one present is filled before the edge
                        // is drawn on top as a thicker red line.
                        if(itemE.Edge.NeighbourONE != null)
                        {
                            dragging.DGL.AddTriangle3D(itemE.Edge.NeighbourONE.Original);
                        }
                        if(itemE.Edge.NeighbourTWO != null)
                        {
                            dragging.DGL.AddTriangle3D(itemE.Edge.NeighbourTWO.Original);
                        }
                        
                        dragging.DGL.AddColorDef(Color.Red, Color.SkyBlue);
                        dragging.DGL.AddLine2D(itemE.Edge.StartPoint, itemE.Edge.EndPoint, 0.6);
                    }
                    else if(item is TriangulationSearchTool.SelectedVertex)
                    {
                        var itemV = (TriangulationSearchTool.SelectedVertex)item;
                        dragging.DGL.AddColorDef(Color.Blue, Color.SkyBlue);
                        // The same vertex is drawn twice, a larger blue point under a smaller
                        // yellow one, giving a ringed marker.
                        dragging.DGL.AddPoint3D(itemV.Point.Original, 0.3, 0.3);

                        dragging.DGL.AddColorDef(Color.Yellow, Color.SkyBlue);
                        dragging.DGL.AddPoint3D(itemV.Point.Original, 0.2, 0.01);
                    }
                }
            }
            
            // The cut line is drawn in magenta even when the selection fails.
            dragging.DGL.AddColorDef(Color.Magenta);
            dragging.DGL.AddLine2D(searchtool.CutLineEdge.StartPoint, searchtool.CutLineEdge.EndPoint, 0.2);
        }

        /// <summary>
        /// Position captured by the S key; W writes it back into the current dragging position. If
        /// S was never pressed, these hold the double default 0.
        /// </summary>
        private double SavedWorldX;
        private double SavedWorldY;
        private bool IsSaved = false;
        private bool IsRecall = false;
        /// <summary>
        /// Key callback for the line test: S saves the cursor position, W replays the drag function
        /// at that position, and X releases the freeze.
        /// </summary>
        private void CallOnKeyEvent(graphicInteractiveContext gc, KeyEventArgs key)
        {
            if (key.KeyCode == Keys.S)
            {
                SavedWorldX = GC.CurrentDraggingConnection.World.X;
                SavedWorldY = GC.CurrentDraggingConnection.World.Y;
                IsSaved = true;
                GC.DisplayText("Save");
            }
            else if (key.KeyCode == Keys.W)
            {

                GC.CurrentDraggingConnection.World.X = SavedWorldX;
                GC.CurrentDraggingConnection.World.Y = SavedWorldY;
                GC.DisplayText("Load");
                IsRecall = true;
                GC.RecallDraggingFunction();
                IsRecall = false;
            }
            else if (key.KeyCode == Keys.X)
            {
                IsSaved = false;
            }
        }
        /// <summary>
        /// Set by the private overload and read by CallOnKeyEvent, so the key handler works only
        /// while that context is open.
        /// </summary>
        graphicInteractiveContext GC;
        double TotalMilliSeconds;
        int TotalSelectionCount;
        /// <summary>
        /// Picks a start point, registers the callbacks, then blocks in a second InputCoord while
        /// dragging drives DrawDraggingDrawLine; that result is not used. Then the context is
        /// closed and the totals are reported.
        /// </summary>
        private void PerformInteractiveSelectionTrianglesOnLine()
        {
            GC = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            GC.DisplayText("Select line");

            // Totals are reset per session, so the report covers only the drags of this call.
            TotalMilliSeconds = 0;
            TotalSelectionCount = 0;
            var uebergabe = GC.InputCoord(false);
            if(uebergabe == InputKind.InputCoord)
            {
                searchtool.SetLineStartPoint(new GeoPoint(GC.SelectedCoordX, GC.SelectedCoordY));

                GC.SetDraggingFunction(DrawDraggingDrawLine);
                GC.SetKeyEventDelegate(CallOnKeyEvent);

                GC.DisplayText("Select TO");
                var output = GC.InputCoord(false);
            }
                

            GC.CloseContext();
            // The average is a double division, for example 12 ms over 3 selections gives 4. With
            // no successful selection, 0/0 yields NaN.
            var dialog = MessageBox.Show("Gesamtzahl der Selektionen = " + TotalSelectionCount.ToString() + Environment.NewLine +
                "Gesamte Rechenzeit in milliSek = " + TotalMilliSeconds.ToString() + Environment.NewLine + 
                "Zeit pro einzelner Abfrage = " + (TotalMilliSeconds /TotalSelectionCount).ToString());
        }

        public void PerformInteractiveSelectionTrianglesInPolygon(dgmHorizon dgm)
        {
            if (dgm == null) return;
            calculation = new TriangulationCalculationContext();
            calculation.SetDataComplete(dgm.InternalTriangulation, null);


            graphicInteractiveContext GC = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();

            // Repeats until PickPolygon returns false; each polygon's triangle list is computed
            // and then discarded.
            while(true)
            {
                GeoObjectPolyline polygon = new GeoObjectPolyline();
                var output = GC.PickPolygon(polygon);
                if (output == false) break;

                var trianglelist = calculation.TriangleSearchTool.GetTrianglesByPolygon(polygon, true, true, true);
            }
            GC.CloseContext();
        }

        public void OLDVERSION_PerformInteractiveSelectionTrianglesInPolygon(dgmHorizon dgm)
        {
            if (dgm == null) return;
            calculation = new TriangulationCalculationContext();
            calculation.SetDataComplete(dgm.InternalTriangulation, null);


            graphicInteractiveContext GC = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();

            while(true)
            {
                GeoObjectPolyline polygon = new GeoObjectPolyline();
                var output = GC.PickPolygon(polygon);
                if (output == false) break;

                OLDVERSION_GetTrianglesByPolygon(polygon);
            }
            GC.CloseContext();
        }

        /// <summary>
        /// Tests every neighbour triangle: it is kept when its center or any vertex lies inside the
        /// polygon, stopping at the first hit. The measured time includes building GeoToolInside.
        /// Matches are drawn filled in yellow on the temporary list.
        /// </summary>
        private void OLDVERSION_GetTrianglesByPolygon(GeoObjectPolyline polygon)
        {

            TimerTool tt = new TimerTool();
            tt.StartWatch();
            GeoToolInside tool_inside = new GeoToolInside();
            var output = tool_inside.SetLine(polygon);

            List<TriangulationNeighbourTool.NeighbourTriangle> list = new List<TriangulationNeighbourTool.NeighbourTriangle>();
            foreach(var item in calculation.NeighbourTool.NeighbourTriangleList)
            {

                var isinside = (tool_inside.CheckPointInside(item.Original.Center) || 
                    tool_inside.CheckPointInside(item.Original.Vertex1) ||
                    tool_inside.CheckPointInside(item.Original.Vertex2) ||
                    tool_inside.CheckPointInside(item.Original.Vertex3));
                if (!isinside) continue;
                list.Add(item);
            }
            tt.StopWatch();

            int counter = list.Count;
            MessageBox.Show("Number of = " + counter.ToString() + " time=" + tt.GetTotalMilliseconds().ToString());

            localDisplayList dlist = dgmModuleInterface._Instance.GC.TGL;
            dlist.Clear();
            dlist.AddAdaptiveModesOff();
            dlist.AddBorderFillModes(true, true);
            dlist.AddLineWidth(0.001);
            dlist.AddColorDef(Color.Yellow, Color.LightCyan);
            foreach (var item in list)
            {
                dlist.AddTriangle3D(item.Original);
            }
            
            dlist.ModuleGraphic.RedrawTemp();

            // The modal box pauses here so the drawn triangles stay visible until the user
            // continues to the next polygon pick.
            var dialog = MessageBox.Show("weiter mit Button");
        }

        public void PerformSelectionTrianglesInHorizonHull(dgmHorizon dgmSEARCH, dgmHorizon dgmHULL)
        {
            calculation = new TriangulationCalculationContext();
            calculation.SetDataComplete(dgmSEARCH.InternalTriangulation, null);
            // Prepares the hull horizon's calculation data so that InternalCalculationData can be
            // read on the next line.
            dgmHULL.InternalTriangulation.SetCalculationData();

            // Uses only the first hull as the search polygon; indexing [0] throws if the hull
            // horizon has no hulls.
            var polygon = dgmHULL.InternalTriangulation.InternalCalculationData.NeighbourTool.OwnHullData.ListOfHulls[0].CreatePolylineWithDirectionCalculation();
            var trianglelist = calculation.TriangleSearchTool.GetTrianglesByPolygon(polygon, true, true, true);
        }
    }
}
