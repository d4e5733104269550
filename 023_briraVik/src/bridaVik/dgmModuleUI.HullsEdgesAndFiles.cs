/*
 * Holds the horizon commands of the module UI. They cover OKSTRA export, DG1 export through an
 * external program fed with a temporary LandXML file, laser-scan import, interactive break-line
 * and hull drawing, converting selected hulls into edges, info and export tools, a point density
 * check and height display. The interactive drawing commands run a click loop on a graphic
 * interactive context while the dragging callback DrawDraggingDrawEdge runs on each mouse move.
 * The loop and the callback communicate only through shared static state: the creation horizon,
 * the edge being built, the snapped and last vertex, the preview triangle lists and the error
 * flag. Commands that change a horizon first call TestCurrentHorizon, then bracket their work with
 * LockResource and ReleaseResource.
 */
using System;
using briraVik.bridaVik.FunctionExport;
using briraVik.bridaVik.FunctionHorizonChange;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

using DevExpress.Data.Helpers;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using GeometrieManager;

using solsaBex;

using bridaVik;
using bridaVik.DataStructures;

using lorlaZa;

using mitaZo;

using briraVik.bridaVik.FunctionImport;
using briraVik.bridaVik.FunctionInfo;
using briraVik.bridaVik.FunctionCheckGlobal;

using caltaBex;

using zalroRia;

using fenreNo;


using Oklabi_NET;

using valtenia.VectorGeometry;

using WelvaNix;

using Message = fenreNo.Message;

namespace bridaVik
{
    public partial class dgmModuleUI
    {

        #region Kommandos

        #region exportfiles

        #region okstra
        /// <summary>
        /// Builds the OKSTRA export in a fixed order: initialize, clear the shared OKSTRA instance,
        /// create the object for the current horizon, attach its elements, then write the export.
        /// </summary>
        public void ExportOkstra()
        {
            DgmExportOKSTRA.InitializeOkstra();
            // Delete runs on the singleton after initialization and before any object for this
            // horizon is created.
            Okstra.OKSTRA.Instance.Delete();

            // The Fachobjekt returned here is the parent passed to the element creation on the
            // next line, so the two calls must stay in this order.
            Fachobjekt fachobjektHorizon = DgmExportOKSTRA.CreateOkstraDGM(this.CurrentHorizon);
            DgmExportOKSTRA.CreateOkstraElementsFromDGM(this.CurrentHorizon, fachobjektHorizon);
            DgmExportOKSTRA.ExportOKSTRA();
        }
        #endregion okstra

        #region Laserscan-Daten laden

        /// <summary>
        /// Delegates the LEICA import to the horizon functions singleton; no current horizon is
        /// required here.
        /// </summary>
        public void PerformLoadLEICA()
        {
            dgmHorizonFunctions._Instance.PerformImportLEICA();
        }

        /// <summary>
        /// Delegates the TRIMBLE import the same way as the LEICA import.
        /// </summary>
        public void PerformLoadTRIMBLE()
        {
            dgmHorizonFunctions._Instance.PerformImportTRIMBLE();
        }

        #endregion

        #region Edit Horizon

        /// <summary>
        /// Runs the dynamic edit tool on the current horizon while the horizon is locked.
        /// </summary>
        public void PerformDynamic()
        {
            if (TestCurrentHorizon() == false) { return; }

            CurrentHorizon.LockResource();

            dgmHorizonDynamic tool = new dgmHorizonDynamic();
            tool.SetHorizonData(this.CurrentHorizon);
            // The lock is released only after EditHorizonDynamic returns.
            _Instance.EditHorizonDynamic(tool); 

            CurrentHorizon.ReleaseResource();
            // Set after the edit so the property display treats its data for this horizon as no
            // longer current.
            CurrentHorizon.isActualForPropertyDisplay = false;
        }
        #endregion

        #region dg1file
        /// <summary>
        /// Writes the horizon as LandXML into the temporary documents folder, asks for a target
        /// file and starts 3dmodel_Export.exe from the application folder to turn the XML into a
        /// DG1 file.
        /// </summary>
        public void CreateDG1File()
        {
            string exe = "3dmodel_Export.exe";
            string folder=WelvaNix.Pfade._Instance._DokumentenpfadTemp;
            // The XML is named after the horizon, for example "C:\Temp" and "Site" give
            // "C:\Temp\Site.xml". It is written before the dialog opens, so it is created even
            // when the user cancels.
            _Instance.ExportLandXML(this.CurrentHorizon, folder + @"\"+ this.CurrentHorizon.InternalPropertyData.Name + ".xml", false);
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "DG1-Dateien (*.DG1)|*.DG1";
            saveFileDialog.RestoreDirectory = true;

            // On cancel no process is started and the method simply returns.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The first argument is the XML path without the ".xml" extension; the paths are
                // quoted, so a horizon name or target path containing blanks stays a single
                // argument.
                string arguments =  " "+QuoteArg(folder+@"\"+ this.CurrentHorizon.InternalPropertyData.Name) + " " + QuoteArg(saveFileDialog.FileName) + " /dgm:1 /uptolstyotherSaisom:0";
                ProcessStartInfo start = new ProcessStartInfo(Application.StartupPath+@"\"+exe, arguments);
                Process process = new Process();
                // Without EnableRaisingEvents the Process class never raises Exited, and the
                // confirmation message would not appear.
                process.EnableRaisingEvents = true;
                // With no SynchronizingObject set, Exited is raised on a thread-pool thread, so
                // this message box is not shown on the UI thread.
                process.Exited += delegate(object sender, EventArgs e)
                {
                    DialogResult result = MessageBox.Show("DG1 Datei erstellt!");
                    return;
                };
                process.StartInfo = start;
                // Start returns at once; the method does not wait for the export program, and the
                // only completion signal is the Exited handler.
                process.Start();
            }
            return;
        }
        #endregion

        #endregion exportfiles

        #region Dreiecke erzeugen

        #region Line Mode Functions

        /// <summary>
        /// Snaps a world point to the nearest triangulation vertex. Candidates come from the point
        /// search data within tol, and the one with the smallest distance strictly below tol wins.
        /// For example, with tol 1.0 and candidates at 0.4 and 0.7 the 0.4 vertex is returned. A
        /// vertex at exactly 1.0 is never chosen, and null means nothing was found. The search data
        /// must exist, so callers run CreateSearchData first.
        /// </summary>
        public static constrainedTriangulationVertex SelectHorizonVertex(dgmHorizon dgm, InterfacePointBase onpoint, double tol)
        {
            constrainedTriangulationVertex result = (constrainedTriangulationVertex)null;

            double dist;
            // Starting the best distance at tol makes the strict comparison below reject anything
            // at or beyond the tolerance.
            double dist2 = tol;

            List<object> selectListVertex = new List<object>();
            if (dgm.InternalTriangulation.InternalPointData.GetSearchData().GetObjectsByPoint(onpoint.X, onpoint.Y, tol, ref selectListVertex, false))
            {
                for (int pi = 0; pi < selectListVertex.Count; pi++)
                {
                    // The cast assumes the point search data holds only
                    // constrainedTriangulationVertex objects.
                    constrainedTriangulationVertex pvskom = (constrainedTriangulationVertex)selectListVertex[pi];
                    dist = GeoTool.Get().PointDistance(onpoint, pvskom);
                    if (dist < dist2)
                    {
                        dist2 = dist;
                        result = pvskom;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Taste S setzt den Startpunkt der vorherigen Bruchkante als aktuellen Punkt
        /// </summary>
        public static void DrawEdgeKeyEvent(graphicInteractiveContext gc, KeyEventArgs key)
        {
            // S makes the first vertex of the previous break line both the current and the last
            // vertex, then fires the special event so the context reacts. PrevStartCreationVertex
            // is set only in PerformDrawEdge, and only that command registers this handler.
            if (key.KeyCode == Keys.S)
            {
                if (PrevStartCreationVertex != null)
                {
                    CurrentCreationVertex = PrevStartCreationVertex;
                    LastCreationVertex = CurrentCreationVertex;
                    gc.FireSpecialEvent();
                }
            }
        }

        /// <summary>
        /// Anzeige Triangulationsdreiecke während der Bearbeitung im Linien-Modus
        /// </summary>
        /// <param name="dragging">Übergabe für Dreicksanzeige</param>
        /// <param name="trilist">anzuzeigende Dreiecke</param>
        public static void DrawDraggingTriangleList(graphicInteractiveContext.DraggingData dragging, List<Triangle> trilist)
        {
            // An empty list returns before any display mode is changed.
            if (trilist.Count==0) { return; }

            dragging.DGL.AddAdaptiveModesOn();

            dragging.DGL.AddLineWidth(0.1);

            // In both shaded modes each triangle is drawn filled in the horizon's triangle color
            // and then outlined. In any other mode only semi-transparent outlines are drawn.
            if (CurrentCreationHorizon.InternalPropertyData.HorizonDisplayMode == dgmHorizonProperty.HorizonDisplayModeType.Schattiert||
                CurrentCreationHorizon.InternalPropertyData.HorizonDisplayMode == dgmHorizonProperty.HorizonDisplayModeType.SchattiertMitKanten)
            {
                //shaded with border
                dragging.DGL.AddColorDef(Color.White, Color.DarkMagenta);
                foreach (Triangle tri in trilist)
                {
                    //border
                    dragging.DGL.AddBorderFillModes(true, true);
                    dragging.DGL.AddShadedTriangle2DONLY(tri, CurrentCreationHorizon.InternalPropertyData.TriangleColor);

                    //no border
                    GeoObjectPolyline pol = new GeoObjectPolyline();
                    pol.AddPoint(tri.Vertex1);
                    pol.AddPoint(tri.Vertex2);
                    pol.AddPoint(tri.Vertex3);
                    // Close turns the three-point polyline into a triangle outline; its result is
                    // not used.
                    bool cbpol = pol.Close();
                    dragging.DGL.AddBorderFillModes(true, false);
                    dragging.DGL.AddPolyline2D(pol);
                }
            }
            else
            {
                //only border
                dragging.DGL.AddBorderFillModes(true, true);
                dragging.DGL.AddColorDef(Color.White, Color.DarkMagenta);

                foreach (Triangle tri in trilist)
                {
                    GeoObjectPolyline pol = new GeoObjectPolyline();
                    pol.AddPoint(tri.Vertex1);
                    pol.AddPoint(tri.Vertex2);
                    pol.AddPoint(tri.Vertex3);
                    bool cbpol = pol.Close();
                    // The outline is drawn with transparency 90 so the preview does not hide the
                    // horizon beneath it.
                    dragging.DGL.AddPolyline2DWithTransparency(pol,90);
                }
            }
        }

        /// <summary>
        /// Dragging callback, invoked by the interactive context on each mouse move during
        /// gic.MouseMove. It draws the preview triangles already accepted, then the edge so far,
        /// snaps the cursor to a vertex and, when the candidate changed, computes a temporary
        /// triangulation of the edge plus that vertex. Its results reach the click loop through
        /// CurrentCreationVertex, CurrentCreationTriangleList and DrawDraggingDrawEdgeHasError.
        /// </summary>
        public static void DrawDraggingDrawEdge(graphicInteractiveContext.DraggingData dragging)
        {
          
            // Converting 15 pixels to world units keeps the snap radius constant on screen at any
            // zoom.
            double tol = dragging.GC.UsedDataSourceModule.ConvertPixelToWorldCoordinates(15);
            // The error flag is reset on every move, so it describes only the current candidate
            // vertex.
            DrawDraggingDrawEdgeHasError = false;

            DrawDraggingTriangleList(dragging, WholeCreationTriangleList);

           
            dragging.DGL.AddAdaptiveModesOn();
            dragging.DGL.AddLineWidth(3);
            dragging.DGL.AddColorDef(Color.Blue);
            dragging.DGL.AddBorderFillModes(true, false);

            bool edgeDrawn = CurrentCreationEdge.drawObjectSingleLinesOnly(dragging.DGL);
            CurrentCreationVertex = SelectHorizonVertex(CurrentCreationHorizon, dragging.World, tol);
            if (CurrentCreationVertex != null)
            {
                if(CurrentCreationEdge.VertexList.Count> 0)
                {
                    bool createChangedTriangleList = true;
                    // If the snapped vertex equals the one from the previous callback, the costly
                    // temporary triangulation is skipped and the last preview list is reused.
                    if (ReferenceEquals(LastCreationVertex, CurrentCreationVertex))
                    {
                        createChangedTriangleList = false;
                    }

                    if (createChangedTriangleList)
                    {
                        // A copy of the edge plus the candidate is triangulated, so
                        // CurrentCreationEdge itself is not changed by the preview.
                        constrainedTriangulationEdge tempEdge = new constrainedTriangulationEdge();
                        tempEdge.VertexList.AddRange(CurrentCreationEdge.VertexList);

                        tempEdge.VertexList.Add(CurrentCreationVertex);

                        // Both output lists are cleared because
                        // PerformTemporaryTriangulationWithOneEdge fills the lists passed in.
                        OLD_CurrentCreationTriangleList.Clear();
                        CurrentCreationTriangleList.Clear();

                        bool test = CurrentCreationHorizon.InternalTriangulation.PerformTemporaryTriangulationWithOneEdge(tempEdge,true, OLD_CurrentCreationTriangleList, CurrentCreationTriangleList);
                        if (test == false)
                        {
                            // A failed temporary triangulation marks the candidate as invalid. The
                            // click loop then ignores a click on it and the rubber line is drawn
                            // thick and red.
                            DrawDraggingDrawEdgeHasError = true;
                        }
                    }

                   
                    if (DrawDraggingDrawEdgeHasError == false)
                    {
                        DrawDraggingTriangleList(dragging, CurrentCreationTriangleList);
                    }
                }

                if (DrawDraggingDrawEdgeHasError==false)
                {
                    dragging.DGL.AddLineWidth(2);
                    bool bhighlight = CurrentCreationVertex.drawObjectSelectionHighlight(dragging.DGL);

                    // The magenta rubber line from the last edge vertex to the cursor appears only
                    // once the edge has a start point.
                    if (CurrentCreationEdge.VertexList.Count > 0)
                    {
                        dragging.DGL.AddColorDef(Color.Magenta);
                        dragging.DGL.AddLine2D(CurrentCreationEdge.GetLastVertex(), dragging.World, 0.5);
                    }
                }
                else
                {
                    dragging.DGL.AddColorDef(Color.Red);
                    dragging.DGL.AddLine2D(CurrentCreationEdge.GetLastVertex(), dragging.World, 5);
                }
            }
            else
            {
                // No vertex within the snap radius: a thin red line shows the cursor is not on a
                // usable point.
                if (CurrentCreationEdge.VertexList.Count > 0)
                {
                    dragging.DGL.AddColorDef(Color.Red);
                    dragging.DGL.AddLine2D(CurrentCreationEdge.GetLastVertex(), dragging.World, 0.5);
                }
            }
            // LastCreationVertex is kept unchanged after an error, so the next move over the same
            // vertex recomputes the triangulation instead of reusing the failed state.
            if (DrawDraggingDrawEdgeHasError == false)
            {
                LastCreationVertex = CurrentCreationVertex;
            }
        }
        #endregion Line Mode Functions

        #region Brüchline

        /// <summary>
        /// Öffnet den BruchtLinien-Modus, der erlaubt Punkt eines Punktfeldes mit Linien zu verbinden.
        /// </summary>
        /// <remarks>outdated</remarks>
        public void PerformDrawEdge()
        {
            // Interactive break-line mode. The outer loop builds one edge per pass and inserts it
            // into the triangulation. The inner loop adds snapped vertices on each click. An edge
            // ending with fewer than two vertices ends the whole command.
            if (this.TestCurrentHorizon() == false)
            {
                return;
            }

            CurrentHorizon.LockResource();

            // Hands the neighbour tool the module's graphic context before any triangulation runs
            // in this mode.
            TriangulationNeighbourTool.GDS = dgmModuleInterface._Instance.GC;

            dgmHorizon actualhorizon = this.CurrentHorizon;

            // Resets the shared static state the dragging callback reads, so nothing from an
            // earlier session is previewed.
            CurrentCreationHorizon = actualhorizon;
            CurrentCreationEdgeList.Clear();
            WholeCreationTriangleList.Clear();
            CurrentCreationTriangleList.Clear();

            graphicInteractiveContext gic = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            gic.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(DrawDraggingDrawEdge));
            gic.SetKeyEventDelegate(new graphicInteractiveContext.CallOnKeyEventDelegate(DrawEdgeKeyEvent));
            gic.DisplayText("Beginnen Sie mit dem Definieren der Bruchkanten");
            Application.DoEvents();
            // Calculation data and point search data are prepared before the loop because
            // SelectHorizonVertex and the temporary triangulations depend on them.
            actualhorizon.InternalTriangulation.SetCalculationData();
            actualhorizon.InternalTriangulation.InternalPointData.CreateSearchData();

            bool done = false;

            while (true)
            {
                CurrentCreationEdge = new constrainedTriangulationEdge();
                while (true)
                {
                    if (CurrentCreationEdge.VertexList.Count==0)
                    {
                        gic.DisplayText("Beginnen Sie mit der Definition einer Bruchkante: Punkt des Horizontes im Drag and Drop anklicken (Abbruch mit Escape - Quell-Punkt mit S)");
                    }
                    else
                    {
                        gic.DisplayText("Folgepunkt anklicken ");
                    }

                    // Cleared before each input so that only a vertex snapped by the dragging
                    // callback during this MouseMove is added; a click away from any vertex adds
                    // nothing.
                    CurrentCreationVertex = null;
                    InputKind inp = gic.MouseMove();
                    // A coordinate or select input keeps the current edge going; any other input,
                    // such as Escape, ends it.
                    if (inp == InputKind.InputCoord || inp == InputKind.InputSelect)
                    {
                        // A click while the preview triangulation failed is ignored, so an edge
                        // never receives a vertex that could not be triangulated.
                        if (DrawDraggingDrawEdgeHasError == false)
                        {
                            #region kein Fehler durch Dragging
                            if (CurrentCreationVertex != null)
                            {
                                if (CurrentCreationEdge.VertexList.Count == 0)
                                {
                                    // The first vertex of each edge is remembered for the S key in
                                    // DrawEdgeKeyEvent.
                                    PrevStartCreationVertex = CurrentCreationVertex;
                                }
                                CurrentCreationEdge.AddNewVertex(CurrentCreationVertex);
                                int numCurrentVertex = CurrentCreationEdge.VertexList.Count; 
                                // The preview triangles of the accepted segment move into the
                                // whole lists, so DrawDraggingDrawEdge keeps drawing them while
                                // later segments are previewed.
                                if (CurrentCreationTriangleList.Count > 0)
                                {
                                    WholeCreationTriangleList.AddRange(CurrentCreationTriangleList);
                                    OLD_WholeCreationTriangleList.AddRange(OLD_CurrentCreationTriangleList);
                                }
                            }
                            #endregion kein Fehler durch Dragging
                        }
                        continue;
                    }
                    break;
                }

                // Two or more vertices make a real edge. With zero or one vertex, for example
                // Escape right after starting, the outer loop ends and the command finishes.
                if (CurrentCreationEdge.VertexList.Count > 1)
                {
                    dgmModuleInterface._Instance.graphicConnection.DisplayText("Triangulation");
                    Application.DoEvents();

                    // The edge is inserted into the triangulation and then stored in the edge data
                    // on the next line; the returned flag is not used.
                    bool teststandardKante = actualhorizon.InternalTriangulation.PerformTriangulationWithOneEdge(CurrentCreationEdge, true);

                    actualhorizon.InternalTriangulation.InternalEdgeData.AddEdge(CurrentCreationEdge);
                    actualhorizon.GetDrawDataBuffer().Redraw();
                    // The previews are cleared because the real triangulation now contains these
                    // triangles and the redrawn buffer shows them.
                    WholeCreationTriangleList.Clear();
                    OLD_WholeCreationTriangleList.Clear();
                    CurrentCreationTriangleList.Clear();
                    OLD_CurrentCreationTriangleList.Clear();

                    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();

                    Application.DoEvents();

                    // All edges of this session are redrawn in light blue in the temporary
                    // graphics, so the user sees what was added so far.
                    CurrentCreationEdgeList.Add(CurrentCreationEdge);
                    gic.TGL.Clear();
                    gic.TGL.AddAdaptiveModesOn();
                    gic.TGL.AddBorderFillModes(true, false);
                    gic.TGL.AddColorDef(Color.LightBlue);
                    gic.TGL.AddLineWidth(2);
                    foreach (constrainedTriangulationEdge ed in CurrentCreationEdgeList)
                    {
                        bool b = ed.drawObjectSingleLinesOnly(gic.TGL);
                    }
                    gic.RedrawTemp();
                    done = true;
                }
                else
                {
                    break;
                }
            }

            // The context is closed and the lock released before the final area calculation.
            gic.CloseContext();

            CurrentHorizon.ReleaseResource();

            // done is true only if at least one edge with two or more vertices was inserted.
            if (done == true)
            {
            
                dgmModuleInterface._Instance.graphicConnection.DisplayText("Bestimme Zweck der Gebiete");
                Application.DoEvents();

                // Areas are recomputed once for all new edges; the calculation data prepared at
                // the start is cleared only on this path.
                actualhorizon.PerformCalculateAreas();
                actualhorizon.InternalTriangulation.ClearCalculationData();
                MemoryTool.PerformGarbageCollectionCompleteImmediately();
                actualhorizon.GetDrawDataBuffer().Redraw();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                dgmModuleInterface._Instance.graphicConnection.DisplayText("Bruchkanten definiert!");
            }
            else
            {
                dgmModuleInterface._Instance.graphicConnection.DisplayText("KEINE Bruchkanten definiert");
            }
        }
        #endregion Brüchline

        #region Umring

        /// <summary>
        /// Interactive hull mode. It follows the break-line loop but registers no key handler,
        /// accepts only coordinate input and turns each edge into a hull of the given kind before
        /// inserting it.
        /// </summary>
        public void PerformDrawHull(constrainedTriangulationEdge.ClosedHullKindDefinition hullkind)
        {
            if (this.TestCurrentHorizon() == false)
            {
                return;
            }

            CurrentHorizon.LockResource();

            dgmHorizon actualhorizon = this.CurrentHorizon;

            CurrentCreationHorizon = actualhorizon;
            CurrentCreationEdgeList.Clear();
            WholeCreationTriangleList.Clear();
            CurrentCreationTriangleList.Clear();

            graphicInteractiveContext gic = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            gic.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(DrawDraggingDrawEdge));
            gic.DisplayText("Beginnen Sie mit dem Definieren der Bruchkanten");
            Application.DoEvents();
            actualhorizon.InternalTriangulation.SetCalculationData();
            // Search data is built before the loop because the dragging callback snaps with
            // SelectHorizonVertex.
            actualhorizon.InternalTriangulation.InternalPointData.CreateSearchData();

           
            // Makes sure outer hulls are removed only before the first inner hull of this command,
            // not again for later ones.
            bool first = true;
            bool done = false;

            while (true)
            {
                CurrentCreationEdge = new constrainedTriangulationEdge();
                while (true)
                {
                    if (CurrentCreationEdge.VertexList.Count == 0)
                    {
                        gic.DisplayText("Beginnen Sie mit der Definition einer Kontur: Punkt des Horizontes im Drag and Drop anklicken (Abbruch mit Escape)");
                    }
                    else
                    {
                        gic.DisplayText("Definieren weiterer Bruchstücke der Kontur: Punkt des Horizontes im Drag and Drop anklicken (Abbruch mit Escape)");
                    }

                    CurrentCreationVertex = null;
                    InputKind inp = gic.MouseMove();
                    // Only coordinate input extends the edge; a select input ends it like Escape.
                    // Unlike break-line mode, the dragging error flag is not checked before a
                    // vertex is added.
                    if (inp == InputKind.InputCoord)
                    {
                        if ( CurrentCreationVertex != null)
                        {
                            CurrentCreationEdge.AddNewVertex(CurrentCreationVertex);
                        }
                        continue;
                    }
                    break;
                }

                if (CurrentCreationEdge.VertexList.Count > 1)
                {
                    // Drawing an inner hull first removes every defined outer hull of the
                    // triangulation.
                    if (hullkind== constrainedTriangulationEdge.ClosedHullKindDefinition.InnerHull)
                    { 
                        if (first == true)
                        {
                            actualhorizon.InternalTriangulation.PerformRemoveAllDefinedOuterHulls();
                            first = false;
                        }
                    }

                    // The hull kind is set before triangulation, so the edge is inserted already
                    // marked as a hull.
                    CurrentCreationEdge.SetEdgeToHull(hullkind);

                    dgmModuleInterface._Instance.graphicConnection.DisplayText("Triangulation");
                    Application.DoEvents();

                    bool teststandardKante = actualhorizon.InternalTriangulation.PerformTriangulationWithOneEdge(CurrentCreationEdge, true);

                    actualhorizon.InternalTriangulation.InternalEdgeData.AddEdge(CurrentCreationEdge);
                    actualhorizon.GetDrawDataBuffer().Redraw();
                    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                    CurrentCreationEdgeList.Add(CurrentCreationEdge);
                    gic.TGL.Clear();
                    foreach (constrainedTriangulationEdge ed in CurrentCreationEdgeList)
                    {
                        bool b = ed.drawObject(gic.TGL);
                    }
                    gic.RedrawTemp();
                    done = true;

                   // A full garbage collection runs after each inserted hull.
                   MemoryTool.PerformGarbageCollectionCompleteImmediately();
                }
                else
                {
                    break;
                }
            }

            gic.CloseContext();

            CurrentHorizon.ReleaseResource();

            if (done == true)
            {
                dgmModuleInterface._Instance.graphicConnection.DisplayText("Bestimme Zweck der Gebiete");
                Application.DoEvents();

                // Calculation data is set again before the final triangulation with edge control,
                // then hulls and border lines are computed from the result.
                actualhorizon.InternalTriangulation.SetCalculationData();
                TriangulationFunctionInterface.PerformTriangulationWithEdgeControl(actualhorizon.InternalTriangulation,true, true, false, true, false);
                actualhorizon.PerformCalculateHullsAndBorderlines(false);

                actualhorizon.InternalTriangulation.ClearCalculationData();
                actualhorizon.GetDrawDataBuffer().Redraw();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                dgmModuleInterface._Instance.graphicConnection.DisplayText("Bruchkanten definiert!");
            }
            else
            {
                dgmModuleInterface._Instance.graphicConnection.DisplayText("KEINE Bruchkanten definiert");
            }
        }



        #region convert hull into break-lines

        /// <summary>
        /// Konvertiert Grenzenlinien (Hulls) von bestehenden Dreiecksnetz in harte Bruchkanten (BreakLines)
        /// </summary>
        /// <remarks>outdated</remarks>
        public void PerformConvertHull()
        {
            // Lets the user pick existing hull lines of the current horizon one at a time and
            // inserts each as a simple constrained edge. The horizon is retriangulated and its
            // areas recomputed at the end, even if nothing was selected.
            if (this.TestCurrentHorizon() == false)
            {
                return;
            }

            CurrentHorizon.LockResource();

            dgmHorizon actualhorizon = this.CurrentHorizon;

            //Aufbau Suchbereich
            actualhorizon.InternalTriangulation.InternalPointData.CreateSearchData(500);

            //Interaktiver Modus
            graphicInteractiveContext gic = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            // Selection is limited to the horizon's layer and to constrainedTriangulationHull
            // objects, so the type test below guards only the cast.
            gic.UseSelectionByLayer(actualhorizon);
            gic.AddSelectionByType(typeof(constrainedTriangulationHull));


            while (true)
            {
                gic.DisplayStateText("Wählen Sie alle Umringlinien die konvertiert werden sollen mit Ctrl-Taste im SelectByLayer-Mode");
                // Any input other than a selection ends the loop.
                InputKind result = gic.SelectObject();

                if (result == InputKind.InputSelect)
                {
                    if (gic.SelectedObject is constrainedTriangulationHull)
                    {
                        gic.DisplayText("Umringlinie umwandeln");
                        constrainedTriangulationHull hull = (constrainedTriangulationHull)gic.SelectedObject;

                        //temporäre Kante (constrained Edge) zur Hullkonvertierung erstellen
                        CurrentCreationEdge = new constrainedTriangulationEdge();
                        CurrentCreationEdge.EdgeKind = constrainedTriangulationEdge.EdgeKindDefinition.SimpleEdge;
                        CurrentCreationEdge.AddHullVertices(actualhorizon.InternalTriangulation, hull);
                        Application.DoEvents();

                        actualhorizon.InternalTriangulation.PerformTriangulationWithOneEdge(CurrentCreationEdge, true);
                        
                        actualhorizon.InternalTriangulation.InternalEdgeData.AddEdge(CurrentCreationEdge);

                        //Anzeige der Objekte neu
                        actualhorizon.GetDrawDataBuffer().Redraw();
                        projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                    }
                }
                else
                {
                    break;
                }
            }

            gic.CloseContext();

            CurrentHorizon.ReleaseResource();

            dgmModuleInterface._Instance.graphicConnection.DisplayText("Bestimme Zweck der Gebiete");
            Application.DoEvents();
            // A full triangulation and area calculation run once after all conversions, and after
            // the lock was released.
            actualhorizon.InternalTriangulation.PerformTriangulation();
            actualhorizon.InternalTriangulation.PerformCalculateAreas();
            actualhorizon.GetDrawDataBuffer().Redraw();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            dgmModuleInterface._Instance.graphicConnection.DisplayText("Bruchkanten definiert!");
        }
        #endregion convert hull into break-lines

        #endregion Umring

        #endregion Dreiecke erzeugen

        #region Info

        #region auxillary functions

        /// <summary>
        /// Shared guard for the horizon commands: shows a warning and returns false when no horizon
        /// is selected, so callers return without doing anything.
        /// </summary>
        public bool TestCurrentHorizon()
        {
            if (this.CurrentHorizon == null)
            {
                garvotorMessageBox.ShowMessage("Achtung!", "Es wurde kein Horizont ausgewählt.", null);
                return false;
            }
            return true;
        }


        #endregion auxillary functions

        #region Displayhullinfo

      
        /// <summary>
        /// Computes the hull info for the current horizon and passes the tool to the virtual dialog
        /// hook.
        /// </summary>
        public void PerformDisplayHullinfo()
        { 
            if (this.TestCurrentHorizon() == false)
            {
                return;
            }


            dgmInfoDisplayHulls tool = new dgmInfoDisplayHulls();
            tool.SetData(this.CurrentHorizon);
            tool.PerformCalculation();
            this.CallDisplayHullinfoDialog(tool);
        }

        /// <summary>
        /// Empty here, so nothing is displayed unless a derived UI class overrides it with a
        /// dialog.
        /// </summary>
        public virtual void CallDisplayHullinfoDialog(dgmInfoDisplayHulls tool)
        {
        }

        #endregion Displayhullinfo

        #region Export triangle information

        /// <summary>
        /// Prepares the triangle-to-layer export tool for the current horizon; the dialog hook
        /// below does the work.
        /// </summary>
        public void PerformExportTrianglenamesToLayer()
        {
            if (this.TestCurrentHorizon() == false)
            {
                return;
            }


            ExportToolTriangleToLayer tool = new ExportToolTriangleToLayer();
            tool.SetData(this.CurrentHorizon);
            this.CallDisplayExportTriangleDataToLayer(tool);
        }

        /// <summary>
        /// Empty in this class, like CallDisplayHullinfoDialog; an override must show the dialog
        /// and run the export.
        /// </summary>
        public virtual void CallDisplayExportTriangleDataToLayer(ExportToolTriangleToLayer tool)
        {
        }
        #endregion

        #endregion Info

        #region Check

        #region CheckDensity

        /// <summary>
        /// Point density check with two confirmations. "No" to the first question ends the command.
        /// The second question decides whether the result becomes a new horizon or is shown in the
        /// existing one. Nothing else happens when the task reports failure.
        /// </summary>
        public void PerformCheckPointDensity()
        {
            if (this.TestCurrentHorizon() == false) { return; }

            //rückfrage ob nur prüfen wirklich gewünscht
            if(Message.ShowMessageBoxYesNo("Das Triangulieren von großen " +
                "DGMs kann längere Zeit in Anspruch nehmen. " +
                "Sind sicher, dass sie die Vorkommastellenhomogenisierung auf \""+ this.CurrentHorizon.GetIdentificationName() + "\" durchführen wollen?", " Wollen Sie das DGM wirklich bearbeiten?") == Message.DialogResult.Yes)
            {

                bool createCopy = false;
                if (Message.ShowMessageBoxYesNo("Soll eine Kopie des prüften DGMs erstellt und geöffnet werden?", " Wollen Sie das DGM wirklich bearbeiten?") == Message.DialogResult.Yes)
                {
                    createCopy = true;
                }

                //prüfen, wenn ja ausrechnen
                dgmLocalCheckPointDensity tool = new dgmLocalCheckPointDensity();
                tool.SetHorizon(_Instance.CurrentHorizon);
                tool.CreateCopy = createCopy;
           
                if (tool.PerformAsTask() == true)
                {
             

                    //bei copy Übergabe übernhemen von dialog parameter
                    dgmHorizon resulthorizon = tool.ResultHorizon;
                    // In both cases the result horizon takes the property data of the current
                    // horizon before it is shown or edited.
                    resulthorizon.InternalPropertyData.SetDataByOther(this.CurrentHorizon.InternalPropertyData);
                 

                    if (createCopy == true)
                    {
                        HorizonDataEditProperties eprop = new HorizonDataEditProperties();
                        // The copy's property dialog starts with no point or line group selected.
                        eprop.pointgroup = null;
                        eprop.selectpointgroup = false;
                        eprop.linegroup = null;
                        eprop.selectLineGroup = false;

                        // Cancelling the property dialog discards the copy; it is never added as a
                        // node.
                        if (this.EditHorizonData(resulthorizon, eprop) == true)
                        {
                            //Kopie als neues DGM anzeigen
                            dgmModuleInterface._Instance.AddHorizonNode(resulthorizon);
                            dgmModuleInterface._Instance.PerformCompleteRefresh();
                        }
                        else
                        {
                            dgmModuleInterface._Instance.GC.DisplayText("Analyse abgebrochen!");
                        }
                    }
                    else
                    {
                        //prüfen, wenn ja anzeigen im ursprünglichen dgm als neues Kontenobjekt
                        tool.CurrentHorizon.GetDrawDataBuffer().Redraw();

                        //Muss ausgelöst  werden, da sonst anfangstriangles abgefragt werden und nicht die prüfungstriangles
                        dgmModuleInterface._Instance.PerformCompleteRefresh();
                    }
                }
            }
        }
        #endregion CheckDensity

        #endregion Check

      

   

        #region PerformViewHorizonHeight

        /// <summary>
        /// Starts the dynamic height display for all active horizons, and warns instead when none
        /// are active.
        /// </summary>
        public void PerformDisplayHeight()
        {
            List<dgmHorizon> visiblehorizonlist = dgmModuleInterface._Instance.GetActiveHorizonList();

            if (visiblehorizonlist.Count < 1)
            {
                Message.ShowMessageBox("Dem Modul sind noch keine aktiven DGMs bekannt." +
                "\r\nDrucken Sie die rechte Maustaste und wählen Sie \"Alle Sichtbaren DGMs bearbeiten\" aus! ",
                "Horizonte", IconTypes.Warnung);
                return;
            }

            dgmHorizonUserFunctions UF = new dgmHorizonUserFunctions();
            UF.CallDynamicHeightDisplay(visiblehorizonlist);
        }

        /// <summary>
        /// Height difference display against the reference horizon upper. It aborts when no horizon
        /// is active, or when the only active one is upper itself. For example, active [A] with
        /// upper A stops, while active [A] with upper B proceeds.
        /// </summary>
        public void ShowHorizonDiffHeight(dgmHorizon upper)
        {
            List<dgmHorizon> visiblehorizonlist = dgmModuleInterface._Instance.GetActiveHorizonList();

            if (visiblehorizonlist.Count < 1)
            {
                Message.ShowMessageBox("Keine DGM-Objekte vorhanden"
            , "DGM Differenz");
                return;
            }
            if (visiblehorizonlist.Count == 1 && visiblehorizonlist[0] == upper)
            {
                Message.ShowMessageBox("Nur ein DGM-Objekt vorhanden."
            , "DGM Differenz");
                return;
            }

            dgmHorizonUserFunctions UF = new dgmHorizonUserFunctions();
            // The reference must be set before CallDynamicHeightDisplay, since the display is
            // called on the same tool instance.
            UF.setRefHorizon(upper);
            UF.CallDynamicHeightDisplay(visiblehorizonlist);
        }
        #endregion PerformViewHorizonHeight

        #endregion
    }
}
