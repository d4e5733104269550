/*
 * Turns the entities of the current CAD layer, or the 3D faces of a DWG/DXF drawing, into a
 * dgmHorizon terrain model. PerformImport and PerformImportOnlyDGM read IF's current layer list.
 * They route triangles into the horizon's triangulation, polyline segments and lines into a
 * buffered edge list, and points into the horizon's point data. Then they add the edges and decide
 * whether the imported triangles suffice or a fresh triangulation from the points is needed.
 * PerformImport shows the horizon dialog and adds the result to the project, while
 * PerformImportOnlyDGM only collects it in ImportedHorizonList. PerformImportDirectDWGDXF runs the
 * nested importTask, which reads a drawing through Teigha in two passes over model space: one for
 * extents and a face count, one to build triangles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Teigha.DatabaseServices;
using Teigha.Runtime;
using Teigha.Geometry;
using BralaVel;
using GeometrieManager;
using valtenia.VectorGeometry;
using solvino;
using torvaRel;
using HelixToolkit.Wpf.SharpDX.Model.Scene;


using telnoVex;
using zalroRia;
using bridaVik.DataStructures;

namespace bridaVik
{
    /// <summary>
    /// ImportToolCad
    /// </summary>
    public class ImportToolCadLayer
    {
        /// <summary>
        /// temporare Hilfbklasse zum speichern der Edges
        /// </summary>
        private class ImportEdge
        {
            /// <summary>
            /// Startpunkt
            /// </summary>
            public GeoPoint3D StartPoint = new GeoPoint3D();
            /// <summary>
            /// Endpunkt
            /// </summary>
            public GeoPoint3D EndPoint = new GeoPoint3D();
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="pa"></param>
            /// <param name="pe"></param>
            public ImportEdge(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe)
            {
                // The horizon later receives these two GeoPoint3D fields, filled by set3D, rather
                // than the CAD vertices, when AddEdgeWithPointControl is called for the edge.
                StartPoint.set3D(pa);
                EndPoint.set3D(pe);
            }
        }

        /// <summary>
        /// Aktuelles dgmHorizon
        /// </summary>
        dgmHorizon CurrentImportHorizon;


        //Dictionary zum schnelleren Finden von Points: 2023
        Dictionary<CAD_Vertex_3D, constrainedTriangulationVertex> verticesDictionary;

        /// <summary>
        /// Liste der importierten Horizonte
        /// </summary>
        public List<dgmHorizon> ImportedHorizonList = new List<dgmHorizon>();

        // Constructor leer
        /// <summary>
        /// Constructor leer
        /// </summary>
        public ImportToolCadLayer()
        {
        }


        /// <summary>
        /// Looks the vertex up in verticesDictionary and adds it to the horizon's point data only
        /// on the first lookup, so triangles sharing a vertex key reference one
        /// constrainedTriangulationVertex. Which keys count as equal is decided by CAD_Vertex_3D's
        /// own equality. It needs CurrentImportHorizon and verticesDictionary to have been created
        /// by PerformImport; until then both fields are null.
        /// </summary>
        private constrainedTriangulationVertex GetOrAddHorizonPoint(CAD_Vertex_3D vertex)
        {
            constrainedTriangulationVertex point = null;
            if (!verticesDictionary.ContainsKey(vertex))
            {
                point = CurrentImportHorizon.InternalTriangulation.InternalPointData.AddPointWithoutCheck(vertex);
                verticesDictionary.Add(vertex, point);
            }
            else
                point = verticesDictionary[vertex];
            return point;
        }

        /// <summary>
        /// PerformImport
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="isImportWithZeroHeight"></param>
        /// <returns></returns>
        public bool PerformImport(BralaVel.CAD_ObjectLayer layer, bool isImportWithZeroHeight)
        {
            CAD_ConversionTool ct = new CAD_ConversionTool();

            // The entities for every pass below come from IF's current CAD layer, and the
            // zero-height step removes entries from that same list.
            IF _if = IF.Get();
            GARVOTOR_ConversionDef upd = GARVOTOR_ConversionDef.Get();
            // When ConvertSimplePointsToModule is false, plain CAD_Point entities are ignored in
            // every pass of this method, while CAD_Point_GEODATA points are always taken.
            bool isConvertSimplePointsToModule = upd.ConvertSimplePointsToModule;

            // A new horizon and a new vertex map are created on each call, so vertices of an
            // earlier import are never looked up or reused.
            CurrentImportHorizon = new dgmHorizon();

            verticesDictionary = new Dictionary<BralaVel.CAD_Vertex_3D, constrainedTriangulationVertex>();


            bool isNewHorizon = true; // If No triangles, it is true, it is false ortherwise

            // Edges are buffered here and added to the horizon only after all triangles and loose
            // points are in place.
            List<ImportEdge> edgeList = new List<ImportEdge>();
            // Loose points are collected here but enter the horizon only if no triangle is found
            // in the layer.
            List<GeoPoint3D> NoTIN_PointList = new List<GeoPoint3D>();
            GeoExtents ext = new GeoExtents();

            #region delete entities with value 0 in height axis

            // delete entities with value 0 in height axis

            if (isImportWithZeroHeight == false)
            {
                // ct_del counts the removed entities for the message shown after the loop.
                int ct_del = 0;
                // Heights within 0.0001 of zero count as zero. For example, Z = 0.00005 removes
                // the entity and Z = 0.0002 keeps it.
                double del_tol = 0.0001;
                CAD_Data_Base del_b = null;
                // The loop runs backwards so that RemoveAt(i) only shifts entries that have
                // already been visited. A forward loop would skip the element following each
                // removal.
                for (int i = (_if.CurrentCADLayer.CADObjectList.Count - 1); i > -1; i--)
                {
                    del_b = (CAD_Data_Base)_if.CurrentCADLayer.CADObjectList[i];
                    if (del_b is BralaVel.CAD_Point_GEODATA)
                    {
                        if (Math.Abs((((CAD_Point_GEODATA)del_b).Z)) < del_tol)
                        {
                            _if.CurrentCADLayer.CADObjectList.RemoveAt(i);
                            ct_del++;
                        }
                    }
                    else if (del_b is BralaVel.CAD_Point)
                    {
                        // Plain points are pruned only when they would be imported at all, which
                        // keeps this step consistent with the passes below.
                        if (isConvertSimplePointsToModule == true)
                        {
                            if (Math.Abs((((CAD_Point)del_b).Z)) < del_tol)
                            {
                                _if.CurrentCADLayer.CADObjectList.RemoveAt(i);
                                ct_del++;
                            }
                        }
                    }
                    else if (del_b is BralaVel.CAD_Triangle)
                    {
                        // A triangle is removed if any one of its three corners is near zero. The
                        // else-if chain stops at the first match, so the triangle is removed and
                        // counted once.
                        CAD_Triangle del_tri = (CAD_Triangle)del_b;
                        if (Math.Abs((((CAD_Triangle)del_tri).V1.Z)) < del_tol)
                        {
                            _if.CurrentCADLayer.CADObjectList.RemoveAt(i);
                            ct_del++;
                        }
                        else if (Math.Abs((((CAD_Triangle)del_tri).V2.Z)) < del_tol)
                        {
                            _if.CurrentCADLayer.CADObjectList.RemoveAt(i);
                            ct_del++;

                        }
                        else if (Math.Abs((((CAD_Triangle)del_tri).V3.Z)) < del_tol)
                        {
                            _if.CurrentCADLayer.CADObjectList.RemoveAt(i);
                            ct_del++;
                        }
                    }
                    else if (del_b is BralaVel.CAD_Polyline)
                    {
                        CAD_Polyline pl_tri = (CAD_Polyline)del_b;
                        // A single near-zero vertex removes the whole polyline. The break is
                        // required because after RemoveAt the index i no longer refers to this
                        // polyline.
                        for (int j = 0; j < pl_tri.Vertices.Count; j++)
                        {
                            if (Math.Abs((((CAD_Vertex_3D)pl_tri.Vertices[j]).Z)) < del_tol)
                            {
                                _if.CurrentCADLayer.CADObjectList.RemoveAt(i);
                                ct_del++; break;
                            }
                        }
                    }
                    //add Line: 2023
                    else if (del_b is BralaVel.CAD_Line)
                    {
                        CAD_Line pl_tri = (CAD_Line)del_b;

                        // A line goes if either end is near zero; the else-if ensures a line with
                        // both ends at zero is removed only once.
                        if (Math.Abs((((CAD_Line)pl_tri).StartVertex.Z)) < del_tol)
                        {
                            _if.CurrentCADLayer.CADObjectList.RemoveAt(i);
                            ct_del++;
                        }
                        else if (Math.Abs((((CAD_Line)pl_tri).EndVertex.Z)) < del_tol)
                        {
                            _if.CurrentCADLayer.CADObjectList.RemoveAt(i);
                            ct_del++;
                        }
                    }
                }
                // Nothing is shown when no entity was removed.
                if (ct_del > 0)
                {
                    garvotorMessageBox.ShowMessage(ct_del.ToString() + " " + "Entities removed by zero-height-value!", Language.Template.garvotorMessage_Info, null);
                }

            }
            #endregion delete entities with value 0 in height axis

            // This separate pass over the pruned list computes the extents of every coordinate
            // that can reach the horizon, using the same type rules as the import pass. The search
            // data built below therefore covers all points added later.
            foreach (CAD_Data_Base b in _if.CurrentCADLayer.CADObjectList)
            {
                if (b is BralaVel.CAD_Point_GEODATA)
                {
                    CAD_Point_GEODATA p = (CAD_Point_GEODATA)b;
                    ext.ExtendByPoint(p);
                }
                else if (b is BralaVel.CAD_Point)
                {
                    if (isConvertSimplePointsToModule == true)
                    {
                        CAD_Point p = (CAD_Point)b;
                        ext.ExtendByPoint(p);
                    }
                }
                else if (b is BralaVel.CAD_Triangle)
                {
                    CAD_Triangle tri = (CAD_Triangle)b;
                    ext.ExtendByPoint(tri.V1);
                    ext.ExtendByPoint(tri.V2);
                    ext.ExtendByPoint(tri.V3);

                }
                else if (b is BralaVel.CAD_Polyline)
                {
                    CAD_Polyline pl = (CAD_Polyline)b;
                    for (int i = 0; i < (pl.Vertices.Count); i++)
                    {
                        CAD_Vertex_3D v = (CAD_Vertex_3D)(pl.Vertices[i]);
                        ext.ExtendByPoint(v);
                    }
                }
                else if (b is BralaVel.CAD_Line)
                {
                    CAD_Line line = (CAD_Line)b;
                    ext.ExtendByPoint(line.StartVertex);
                    ext.ExtendByPoint(line.EndVertex);
                }
            }

            // The extents are widened by an offset of 1.0 and then used to create the point search
            // data before the triangle loop adds its first point.
            ext.ExtendByOffset(1.0);
            CurrentImportHorizon.InternalTriangulation.InternalPointData.CreateSearchData(ext, 10000);
            //Die Gruppe gleich in trueTriangle...
            TriangleGroup grp = CurrentImportHorizon.InternalTriangulation.GetStandardSolidgroup();


            #region Counter


            // all_counter is the list size after pruning, so the progress text counts only
            // entities that survived the zero-height step.
            int all_counter = _if.CurrentCADLayer.CADObjectList.Count;
            int show_counter = 0;
            int to_show = 0;
            int complete_triangle_counter = 0;
            int failcount = 0;

            #endregion Counter


            foreach (CAD_Data_Base b in _if.CurrentCADLayer.CADObjectList)
            {
                if (b is BralaVel.CAD_Polyline)
                {
                    CAD_Polyline bl = (CAD_Polyline)b;
                    // A polyline with n vertices yields n-1 edges, one per consecutive pair, and
                    // no segment from the last vertex back to the first. A polyline with a single
                    // vertex yields no edge.
                    for (int i = 1; i < bl.Vertices.Count; i++)
                    {
                        CAD_Vertex_3D bl_start = (CAD_Vertex_3D)(bl.Vertices[i - 1]);
                        CAD_Vertex_3D bl_end = (CAD_Vertex_3D)(bl.Vertices[i]);
                        ImportEdge ed = new ImportEdge(bl_start, bl_end);
                        edgeList.Add(ed);
                    }
                }
                else if (b is BralaVel.CAD_Line)
                {
                    CAD_Line linet = (CAD_Line)b;
                    ImportEdge ed = new ImportEdge(linet.StartVertex, linet.EndVertex);
                    edgeList.Add(ed);

                }
                else if (b is BralaVel.CAD_Triangle)
                {

                    isNewHorizon = false;  //not true!!!
                    //Alles in ein TINHorizon

                    CAD_Triangle triCAD = (CAD_Triangle)b;

                    // The corners pass through GetOrAddHorizonPoint, so adjacent triangles with
                    // equal corner keys share vertices in the group.
                    constrainedTriangulationVertex pA = GetOrAddHorizonPoint(triCAD.V1);
                    constrainedTriangulationVertex pB = GetOrAddHorizonPoint(triCAD.V2);
                    constrainedTriangulationVertex pC = GetOrAddHorizonPoint(triCAD.V3);

                    complete_triangle_counter++;
                    // A triangle rejected by the constructor or by AddTriangle is counted in
                    // failcount and skipped. Its corner points remain in the point data, having
                    // been added just above.
                    try
                    {
                        Triangle tri = new Triangle(pA, pB, pC);
                        grp.AddTriangle(tri);   //treue Triangle
                    }
                    catch
                    {
                        failcount++;
                    }

                }
                else if (b is BralaVel.CAD_Point_GEODATA)
                {
                    CAD_Point_GEODATA p = (CAD_Point_GEODATA)b;
                    NoTIN_PointList.Add(new GeoPoint3D(p));
                }
                else if (b is BralaVel.CAD_Point)
                {
                    if (isConvertSimplePointsToModule == true)
                    {
                        CAD_Point p = (CAD_Point)b;
                        NoTIN_PointList.Add(new GeoPoint3D(p));
                    }
                }

                // Progress text appears once per 5000 entities of any type, including entities of
                // types this loop does not import.
                show_counter++;
                to_show++;
                if (to_show >= 5000)
                {

                    string display = "Entities: " + show_counter.ToString() + " von " + all_counter.ToString() + " bearbeitet.";
                    dgmModuleInterface._Instance.GC.DisplayText(display);
                    to_show = 0;
                }
            }
            // The rejection summary is shown only if at least one triangle failed.
            if (failcount > 0)
            {
                string display = "Triangles count: " + complete_triangle_counter.ToString() + " Triangles rejected: " + failcount.ToString() + ".";
                dgmModuleInterface._Instance.GC.DisplayText(display);
            }

            // Loose points enter the horizon only when the layer held no triangle; with triangles
            // present they are dropped. These points go through AddPointWithCheck, unlike the
            // triangle corners, which were added without a check.
            if (isNewHorizon == true)
            {
                //alle Points aufnehmen
                foreach (GeoPoint3D p in (NoTIN_PointList))
                {
                    CurrentImportHorizon.InternalTriangulation.InternalPointData.AddPointWithCheck(p);
                }
            }

            // The counters restart for the edge pass, which reports progress every 500 edges
            // against the number of buffered edges.
            all_counter = edgeList.Count;
            show_counter = 0;
            to_show = 0;
            foreach (ImportEdge ed in edgeList)
            {
                // Edges are added last, after the triangles or loose points already sit in the
                // horizon's point data.
                CurrentImportHorizon.AddEdgeWithPointControl(ed.StartPoint, ed.EndPoint);
                show_counter++;
                to_show++;
                if (to_show >= 500)
                {
                    string display = "Entities: " + show_counter.ToString() + " von " + all_counter.ToString() + " bearbeitet.";
                    dgmModuleInterface._Instance.GC.DisplayText(display);
                    to_show = 0;
                }

            }

            //Namen austauschen:
            foreach (CAD_Data_Base b in _if.CurrentCADLayer.CADObjectList)
            {
                // Only GEODATA points carry a name and code to transfer. This runs after the
                // points are in the horizon, so FindPoint can locate the matching vertex.
                if (b is BralaVel.CAD_Point_GEODATA)
                {
                    CAD_Point_GEODATA p = (CAD_Point_GEODATA)b;

                    // Points with neither a name nor a code are skipped. A null result from
                    // FindPoint leaves nothing to update.
                    if (p.PointName.Length > 0 || p.PointCode.Length > 0)
                    {
                        //The point is contained in the horiozn, the 'name' is empty. Set the points name and code, if in original data is a name
                        constrainedTriangulationVertex v = CurrentImportHorizon.InternalTriangulation.InternalPointData.FindPoint(p);
                        if (null != v)
                        {
                            v.Name = p.PointName;
                            v.Code = p.PointCode;
                        }

                    }
                }
            }

            // The progress display ends here, before the validity checks and the dialog.
            dgmModuleInterface._Instance.graphicConnection.StopProgressBar();

            bool isPerformImport = true;
            if (isNewHorizon == true)
            {
                // Without triangles, fewer than 3 points cannot form a surface, so an error box is
                // shown and the horizon is not added.
                if (CurrentImportHorizon.InternalTriangulation.InternalPointData.internalPointList.Count < 3)
                {
                    isPerformImport = false;
                    fenreNo.Message.ShowMessageBox("The horizon is incomplete and not sufficient (3 points minimum)!", "Import Interruption", fenreNo.IconTypes.Error);
                }
            }
            else
            {
                // With triangles, the count of complete triangles is compared with a third of the
                // point count, using integer division. With 10 points the limit is 3, so 2
                // triangles clear the triangulation and switch to triangulating the points, while
                // 3 triangles keep the imported TIN.
                if (CurrentImportHorizon.InternalTriangulation.Groups.CompleteTriangleCount < (CurrentImportHorizon.InternalTriangulation.InternalPointData.internalPointList.Count / 3))
                {
                    CurrentImportHorizon.InternalTriangulation.Clear();
                    isNewHorizon = true;
                }
            }

            if (isPerformImport == true)
            {
                //From 24.05.2014 display DGM Dialog
                if (dgmModuleUI._Instance.EditHorizonData(CurrentImportHorizon, null) == true)
                {
                    // Only a horizon without usable imported triangles is triangulated from its
                    // points; an accepted imported TIN is kept as it is. This runs only after the
                    // user confirms the dialog.
                    if (isNewHorizon == true)
                        CurrentImportHorizon.InternalTriangulation.PerformTriangulationOnly();

                    // Calculation data is set here because the horizon node is then added to the
                    // project without further calculation.
                    CurrentImportHorizon.InternalTriangulation.REALLYSetCalculationData();

                    dgmModuleInterface._Instance.AddHorizonNodeWithoutCalculation(CurrentImportHorizon);
                    dgmModuleUI._Instance.ReloadHorizonData();
                    CurrentImportHorizon.GetDrawDataBuffer().Redraw();
                    dgmModuleInterface._Instance.PerformCompleteRefresh();
                }
            }

            // The method returns true whether or not the horizon was added to the project.
            return true;
        }


        ////<summary>
        ///Importing only horizontes in DGM ()
        ///</summary>
        ///<param name="layer"></param>
        public bool PerformImportOnlyDGM(BralaVel.CAD_ObjectLayer layer)
        {
            bool isimport = false;
            // The list is cleared so that after this call it holds at most the horizon built here.
            this.ImportedHorizonList.Clear();

            CAD_ConversionTool ct = new CAD_ConversionTool();

            IF _if = IF.Get();
            GARVOTOR_ConversionDef upd = GARVOTOR_ConversionDef.Get();
            bool isConvertSimplePointsToModule = upd.ConvertSimplePointsToModule;

            dgmHorizon currentImportHorizon = new dgmHorizon();

            bool newHorizon = true;

            List<constrainedTriangulationVertex> forAddTINpointList = new List<constrainedTriangulationVertex>();

            List<ImportEdge> edgeList = new List<ImportEdge>();

            // The group is named after the layer's file name, while the entities themselves are
            // read from IF's current layer.
            CommonDataNamedPointGroupInternal originalPointsList = new CommonDataNamedPointGroupInternal();
            originalPointsList.GroupName = layer.FileName;

            foreach (CAD_Data_Base b in _if.CurrentCADLayer.CADObjectList)
            {
                if (b is BralaVel.CAD_Point_GEODATA)
                {
                    CAD_Point_GEODATA p = (CAD_Point_GEODATA)b;
                    string PointCode = p.PointCode;
                    string PointName = p.PointName;
                    // GEODATA points keep their name and code; plain points below enter the group
                    // with empty name and code.
                    CommonDataNamedPoint point = originalPointsList.AddNewPointWithPointnumberCheck(PointName, p.Coordinates.X, p.Coordinates.Y, p.Coordinates.Z, PointCode);

                }
                else if (b is BralaVel.CAD_Point)
                {
                    if (isConvertSimplePointsToModule == true)
                    {
                        CAD_Point p = (CAD_Point)b;
                        CommonDataNamedPoint point = originalPointsList.AddNewPointWithPointnumberCheck("", p.Coordinates.X, p.Coordinates.Y, p.Coordinates.Z, "");
                    }
                }
            }

            // Every point of the group is then placed in the horizon's vertex list with the
            // survey-import origin, before any triangle or edge is added.
            foreach (CommonDataNamedPoint p in originalPointsList.GetOriginalPointList())
                currentImportHorizon.AddPointDirectToVertexlist(p, solsaBex.isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition.SurveyImport);

            foreach (CAD_Data_Base b in _if.CurrentCADLayer.CADObjectList)
            {
                if (b is BralaVel.CAD_Polyline)
                {

                    CAD_Polyline bl = (CAD_Polyline)b;
                    for (int i = 1; i < bl.Vertices.Count; i++)
                    {
                        CAD_Vertex_3D bl_start = (CAD_Vertex_3D)(bl.Vertices[i - 1]);
                        CAD_Vertex_3D bl_end = (CAD_Vertex_3D)(bl.Vertices[i]);
                        ImportEdge ed = new ImportEdge(bl_start, bl_end);
                        edgeList.Add(ed);
                    }
                }
                else if (b is BralaVel.CAD_Line)
                {
                    CAD_Line linet = (CAD_Line)b;
                    ImportEdge ed = new ImportEdge( linet.StartVertex, linet.EndVertex);
                    edgeList.Add(ed);
                }
                else if (b is BralaVel.CAD_Triangle)
                {
                    CAD_Triangle bl = (CAD_Triangle)b;
                    // Triangles are added through the horizon by their corner points with a check,
                    // not through a vertex map as in PerformImport.
                    currentImportHorizon.AddTriangleByPointsWithCheck(bl.V1, bl.V2, bl.V3);
                    newHorizon = false;  //not true!!!
                }

            }

            // Edges are added only after all points and triangles, as in PerformImport.
            foreach (ImportEdge ed in edgeList)
            {
                currentImportHorizon.AddEdgeWithPointControl(ed.StartPoint, ed.EndPoint);
            }



            bool isPerformImport = true;
            if (newHorizon == true)
            {
                // Without triangles, fewer than 3 points stops the import with an error box and
                // the method returns false.
                if (currentImportHorizon.InternalTriangulation.InternalPointData.internalPointList.Count < 3)
                {
                    isPerformImport = false;
                    fenreNo.Message.ShowMessageBox("The horizon is incomplete and not sufficient (3 points minimum)!", "Import Interruption", fenreNo.IconTypes.Error);
                }
            }
            else
            {
                // The same rule as in PerformImport applies. With 9 points the limit is 3, so
                // fewer than 3 complete triangles discard the imported TIN and the points are
                // triangulated instead.
                if (currentImportHorizon.InternalTriangulation.Groups.CompleteTriangleCount < (currentImportHorizon.InternalTriangulation.InternalPointData.internalPointList.Count / 3))
                {
                    currentImportHorizon.InternalTriangulation.Clear();
                    newHorizon = true;
                }
            }

            if (isPerformImport == true)
            {

                if (newHorizon == true)
                    currentImportHorizon.InternalTriangulation.PerformTriangulationOnly();


                // Unlike PerformImport, no dialog is shown and nothing is added to the project;
                // the caller reads the horizon from ImportedHorizonList.
                ImportedHorizonList.Add(currentImportHorizon);
                isimport = true;
            }

            return isimport;
        }


        /// <summary>
        /// PerformImportCADLayer direct from dwg file, not using the (geodata) ImportTool
        /// </summary>
        public void PerformImportDirectDWGDXF()
        {
            System.Windows.Forms.OpenFileDialog ImportFileDialog = new System.Windows.Forms.OpenFileDialog();
            ImportFileDialog.Title = "Select file for importing";
            // The filter offers both DWG and DXF files, and both are read later by the same
            // ReadDwgFile call.
            ImportFileDialog.Filter = "Drawing files (*.dwg *.dxf) | *.dwg;*.dxf";
            if (ImportFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The import runs as a task in the foreground. If the dialog is cancelled, no task
                // is created.
                importTask X = new importTask();
                X.ImportFilename = ImportFileDialog.FileName;
                X.PerformFunctionForeground();

            }

        }



        #region Import direct from dwg

        /// <summary>
        /// Task wrapper around the Teigha import that reports progress and can be cancelled. It
        /// keeps its own horizon, solid group and vertex map, mirroring the outer class's fields,
        /// plus a face count gathered in the extents pass.
        /// </summary>
        private class importTask : solvino.garvotor_taskManager.taskDescriptionBase
        {

            /// <summary>
            /// The Teigha services object lives from EventBeforeTaskPerforming until
            /// EventAfterTaskPerforming disposes it.
            /// </summary>
            public Teigha.Runtime.Services TSrv;
            /// <summary>
            /// Dateiname
            /// </summary>
            public string ImportFilename = string.Empty;

            /// <summary>
            /// constructor
            /// </summary>
            public importTask()
            {
                this.CancelProgressBarMessage = "Perform import from DWG, DXF";
            }

            /// <summary>
            /// CurrentImportHorizon, CurrentTriangleGroup and verticesDictionary are all set up by
            /// ImportDatabase before the object pass uses them.
            /// </summary>
            dgmHorizon CurrentImportHorizon;
            TriangleGroup CurrentTriangleGroup;
            /// <summary>
            /// MaximalImportCounter counts the visible faces found in the extents pass and later
            /// serves as the maximum in the progress text.
            /// </summary>
            int MaximalImportCounter;
            Dictionary<CAD_Vertex_3D, constrainedTriangulationVertex> verticesDictionary;

            /// <summary>
            /// EventBeforeTaskPerforming
            /// </summary>
            public override void EventBeforeTaskPerforming()
            {
                //Teigha namespace:
                Teigha.Runtime.Services.odActivate("TD_Db", "TD_Db_18.dll");
                // The Services object is created after the library activation call above.
                TSrv = new Teigha.Runtime.Services();

            }

            /// <summary>
            /// EventAfterTaskPerforming
            /// </summary>
            public override void EventAfterTaskPerforming()
            {
                // If the task was cancelled, only an abort note is shown. No horizon is added,
                // because every stage checks IsTaskCancelled before doing its work.
                TSrv.Dispose();
                TSrv = null;
                if (this.IsTaskCancelled())
                {
                    dgmModuleInterface._Instance.GC.DisplayText("Process aborted.");
                }

            }

            /// <summary>
            /// EventTaskPerformingMainfunction
            /// </summary>
            public override void EventTaskPerformingMainfunction()
            {
                // The file name must be set before the task runs; PerformImportDirectDWGDXF in the
                // outer class sets it from the dialog.
                this.PerformImportDirectDWGDXF(ImportFilename);
            }

            /// <summary>
            /// Set after import: Import from dwg, dxf
            /// </summary>
            /// <param name="filename"></param>
            public void PerformImportDirectDWGDXF(string filename)
            {
                CounterMessage("Read data from file.");
                //Create a new database to contain the DXF information
                using (Teigha.DatabaseServices.Database db = new Teigha.DatabaseServices.Database(false, true))
                {
                    // Meters and metric units are set on the empty database before the file is
                    // read into it. The database is also made the working database for the read
                    // and the import.
                    db.Insunits = Teigha.DatabaseServices.UnitsValue.Meters;
                    db.Measurement = Teigha.DatabaseServices.MeasurementValue.Metric;
                    Teigha.DatabaseServices.HostApplicationServices.WorkingDatabase = db;
                    // Cancellation is checked between the read and the import, so a cancel during
                    // reading skips the whole import.
                    if (this.IsTaskCancelled() == false)
                        db.ReadDwgFile(filename, Teigha.DatabaseServices.FileOpenMode.OpenForReadAndAllShare, false, "", false);
                    if (this.IsTaskCancelled() == false)
                        this.ImportDatabase(db);
                }
                CounterMessage("Import data completed.");
            }
             
             

            /// <summary>
            /// CounterCurrent counts steps since the last progress text, CounterAll counts all
            /// steps, and CounterMaximal is the expected total.
            /// </summary>
            private int CounterCurrent;
            private int CounterAll;
            private int CounterMaximal;
            int CounterStepToDisplay = 5000;

            /// <summary>
            /// The order matters: the extents come first, then the search data is created from
            /// them, then the triangles are built, and finally the dialog and project insertion
            /// run.
            /// </summary>
            void ImportDatabase(Teigha.DatabaseServices.Database db)
            {
                CurrentImportHorizon = new dgmHorizon();

                verticesDictionary = new Dictionary<BralaVel.CAD_Vertex_3D, constrainedTriangulationVertex>();

                GeoExtents ext = new GeoExtents();
                //Daten: Extent
                this.LoadDatabaseExtents(db, ext);
                //create search arrays:
                CurrentImportHorizon.IF_CreateSearchData(ext as solsaBex.garvotor_interface_geoExtents);
                CurrentTriangleGroup = CurrentImportHorizon.InternalTriangulation.GetStandardSolidgroup();
                this.ImportDatabaseObjects(db);
                this.AddHorizonToProject();
            }

            /// <summary>
            /// No triangulation step runs here, because the faces already supply the triangles. The
            /// horizon is added only if the task was not cancelled and the dialog is confirmed.
            /// </summary>
            void AddHorizonToProject()
            {
                if (this.IsTaskCancelled() == false)
                {
                    CounterMessage("Perform edition dialog for imported dwg.");
                    //From 24.05.2014 display DGM Dialog
                    if (dgmModuleUI._Instance.EditHorizonData(CurrentImportHorizon, null) == true)
                    {
                        CounterMessage("Perform addition dwg to project.");
                        CurrentImportHorizon.InternalTriangulation.REALLYSetCalculationData();
                        dgmModuleInterface._Instance.AddHorizonNodeWithoutCalculation(CurrentImportHorizon);
                        dgmModuleUI._Instance.ReloadHorizonData();
                        CurrentImportHorizon.GetDrawDataBuffer().Redraw();
                        dgmModuleInterface._Instance.PerformCompleteRefresh();
                    }
                }
            }

            void LoadDatabaseExtents(Teigha.DatabaseServices.Database db, GeoExtents ext)
            {
                if (this.IsTaskCancelled() == false)
                {
                    CounterMessage("Compute extents of data.");
                    // The counter is reset so that it ends as the number of visible faces in model
                    // space.
                    MaximalImportCounter = 0;

                    // The block table and model space are opened read-only, and each entity is
                    // visited together with its layer record; the object pass below walks the same
                    // structure.
                    using (
                    Teigha.DatabaseServices.BlockTable bt = db.BlockTableId.GetObject(
                    Teigha.DatabaseServices.OpenMode.ForRead) as Teigha.DatabaseServices.BlockTable)
                    {
                        // get the model space block's data
                        using (Teigha.DatabaseServices.BlockTableRecord btr = bt[
                        Teigha.DatabaseServices.BlockTableRecord.ModelSpace
                        ].GetObject(Teigha.DatabaseServices.OpenMode.ForRead) as Teigha.DatabaseServices.BlockTableRecord)
                        {
                            foreach (Teigha.DatabaseServices.ObjectId id in btr)
                            {
                                // open the entity (shouldn't fail)
                                using (Teigha.DatabaseServices.Entity ent =
                                id.GetObject(Teigha.DatabaseServices.OpenMode.ForRead, false, true) as Teigha.DatabaseServices.Entity)
                                {
                                    // get its parent layer
                                    using (Teigha.DatabaseServices.LayerTableRecord layer =
                                    ent.LayerId.GetObject(
                                    Teigha.DatabaseServices.OpenMode.ForRead) as Teigha.DatabaseServices.LayerTableRecord)
                                    {
                                        this.PerformLoadtEntityExtents(ent, layer, true, ext);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Only Face entities extend the extents, using the X and Y of their first three
            /// corners. The visibility test matches the object pass, so the face count equals the
            /// number of faces imported later.
            /// </summary>
            void PerformLoadtEntityExtents(Teigha.DatabaseServices.Entity dbent, Teigha.DatabaseServices.LayerTableRecord layer, bool checkLayer, GeoExtents ext)
            {
                if (checkLayer == true)
                {
                    if (IsObjectVisible(dbent, layer) == false)
                        return;
                }

                if (dbent is Teigha.DatabaseServices.Face)
                {
                    Teigha.DatabaseServices.Face face = (Teigha.DatabaseServices.Face)dbent;
                    Teigha.Geometry.Point3d p1 = face.GetVertexAt(0);
                    Teigha.Geometry.Point3d p2 = face.GetVertexAt(1);
                    Teigha.Geometry.Point3d p3 = face.GetVertexAt(2);

                    bool isExtended = ext.ExtendByCoord(p1.X, p1.Y);
                    ext.ExtendByCoord(p2.X, p2.Y);
                    ext.ExtendByCoord(p3.X, p3.Y);
                    this.MaximalImportCounter++;
                }
            }


            /// <summary>
            /// This second pass over model space checks for cancellation after each entity and
            /// returns as soon as the task is cancelled.
            /// </summary>
            void ImportDatabaseObjects(Teigha.DatabaseServices.Database db)
            {
                if (this.IsTaskCancelled() == false)
                {
                    // The progress maximum is the face count from the extents pass, and text
                    // appears every CounterStepToDisplay faces.
                    CounterStart(this.MaximalImportCounter, CounterStepToDisplay, "Perform objects import from data.");
                    using (
                    Teigha.DatabaseServices.BlockTable bt = db.BlockTableId.GetObject(
                    Teigha.DatabaseServices.OpenMode.ForRead) as Teigha.DatabaseServices.BlockTable)
                    {
                        // get the model space block's data
                        using (Teigha.DatabaseServices.BlockTableRecord btr = bt[
                        Teigha.DatabaseServices.BlockTableRecord.ModelSpace
                        ].GetObject(Teigha.DatabaseServices.OpenMode.ForRead) as Teigha.DatabaseServices.BlockTableRecord)
                        {
                            foreach (Teigha.DatabaseServices.ObjectId id in btr)
                            {
                                // open the entity (shouldn't fail)
                                using (Teigha.DatabaseServices.Entity ent =
                                id.GetObject(Teigha.DatabaseServices.OpenMode.ForRead, false, true) as Teigha.DatabaseServices.Entity)
                                {
                                    // get its parent layer
                                    using (Teigha.DatabaseServices.LayerTableRecord layer =
                                    ent.LayerId.GetObject(
                                    Teigha.DatabaseServices.OpenMode.ForRead) as Teigha.DatabaseServices.LayerTableRecord)
                                    {
                                        this.PerformImportEntityData(ent, layer, true);
                                    }

                                    if (this.IsTaskCancelled() == true)
                                        return;
                                }
                            }
                        }
                    }
                }
            }

            void PerformImportEntityData(Teigha.DatabaseServices.Entity dbent, Teigha.DatabaseServices.LayerTableRecord layer, bool checkLayer)
            {
                if (checkLayer == true)
                {
                    if (IsObjectVisible(dbent, layer) == false)
                        return;
                }

                // Only Face entities are imported, and other entity types in the drawing are
                // ignored. A four-cornered face contributes its first three corners as one
                // triangle.
                if (dbent is Teigha.DatabaseServices.Face)
                {
                    Teigha.DatabaseServices.Face face = (Teigha.DatabaseServices.Face)dbent;

                    Teigha.Geometry.Point3d p1 = face.GetVertexAt(0);
                    Teigha.Geometry.Point3d p2 = face.GetVertexAt(1);
                    Teigha.Geometry.Point3d p3 = face.GetVertexAt(2);


                    // Each corner is wrapped in a new CAD_Vertex_3D so it can pass through
                    // verticesDictionary. Reuse of a corner then depends on CAD_Vertex_3D
                    // equality.
                    constrainedTriangulationVertex A = GetOrAddHorizonPoint(new BralaVel.CAD_Vertex_3D(p1.X, p1.Y, p1.Z));
                    constrainedTriangulationVertex B = GetOrAddHorizonPoint(new BralaVel.CAD_Vertex_3D(p2.X, p2.Y, p2.Z));
                    constrainedTriangulationVertex C = GetOrAddHorizonPoint(new BralaVel.CAD_Vertex_3D(p3.X, p3.Y, p3.Z));


                    valtenia.VectorGeometry.Triangle tri = new valtenia.VectorGeometry.Triangle(A, B, C);

                    // The triangle goes into the standard solid group fetched in ImportDatabase.
                    this.CurrentTriangleGroup.AddTriangle(tri);
                    this.CounterStep("Triangle");
                }
            }

            /// <summary>
            /// Same lookup as the outer GetOrAddHorizonPoint, but working on this task's own
            /// horizon and vertex map.
            /// </summary>
            private constrainedTriangulationVertex GetOrAddHorizonPoint(CAD_Vertex_3D vertex)
            {
                constrainedTriangulationVertex point = null;
                if (!verticesDictionary.ContainsKey(vertex))
                {
                    point = CurrentImportHorizon.InternalTriangulation.InternalPointData.AddPointWithoutCheck(vertex);
                    verticesDictionary.Add(vertex, point);
                }
                else
                    point = verticesDictionary[vertex];
                return point;
            }

            /// <summary>
            /// IsObjectVisible
            /// </summary>
            /// <param name="dbent"></param>
            /// <param name="layer"></param>
            /// <returns></returns>
            private bool IsObjectVisible(Teigha.DatabaseServices.Entity dbent, Teigha.DatabaseServices.LayerTableRecord layer)
            {
                // An entity counts only if it is visible itself and its layer is not hidden,
                // frozen or off; any one of these conditions excludes it.
                if (dbent.Visible == false)
                    return false;
                if (layer.IsHidden == true)
                    return false;
                if (layer.IsFrozen == true)
                    return false;
                if (layer.IsOff == true)
                    return false;
                return true;
            }

            /// <summary>
            /// Counter Start
            /// </summary>
            /// <param name="maxcounter"></param>
            /// <param name="stepToDisplay"></param>
            /// <param name="message"></param>
            public void CounterStart(int maxcounter, int stepToDisplay, string message)
            {
                // Both counts are reset, so a new counter run starts from zero.
                this.CounterMaximal = maxcounter;
                this.CounterStepToDisplay = stepToDisplay;
                this.CounterAll = 0;
                this.CounterCurrent = 0;
                this.SetProgressBarText(message, 0);
            }

            /// <summary>
            /// CounterStep
            /// </summary>
            /// <param name="objectname"></param>
            public void CounterStep(string objectname)
            {
                // For example, with a step of 5000 and 12000 faces, text appears after 5000 and
                // 10000 faces, showing the running total, the object name and the maximum. The
                // last 2000 faces produce no further text.
                this.CounterAll++;
                this.CounterCurrent++;
                if (this.CounterCurrent >= this.CounterStepToDisplay)
                {
                    string message = "Entities: " + this.CounterAll.ToString() + " / " + objectname + ": " + CounterMaximal.ToString() + " bearbeitet.";
                    this.SetProgressBarText(message, 0);
                    this.CounterCurrent = 0;
                }
            }

            /// <summary>
            /// CounterMessage
            /// </summary>
            /// <param name="message"></param>
            public void CounterMessage(string message)
            {
                // The message replaces the progress bar text directly, with no counting involved.
                this.SetProgressBarText(message, 0);
            }
        }

        #endregion Import direct from dwg

    }

}
