/*
 * Adds interactive and batch operations on the current horizon, a triangulated terrain model:
 * drawing triangles by picking three vertices, checking the angles between neighbouring triangles,
 * importing point files, exporting to LandXML, to an external Trimble converter, to REB and to a
 * point group, and sorting the module tree by name. Most methods read or change the shared
 * CurrentHorizon. The drawing loop keeps its progress in the fields p1, p2, p3 and
 * CurrentCreationVertex. LandXML export shares a name dictionary and a counter with its two naming
 * helpers, and ExportLandXML resets both before every run, so the helpers give correct names only
 * inside that call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using valtenia;
using torvaRel;
using valtenia.VectorGeometry;
using DevExpress.XtraTreeList.Nodes;
using solsaBex;
using bridaVik.DataStructures;
using lorlaZa;
using velriZa;
using zalroRia;
using caltaBex;
using valtenia.ComputationalGeometry;
using static lorlaZa.graphicDataSourceModule;
using talneRa;
using solvino;

namespace bridaVik
{
    public partial class dgmModuleUI
    {
        
        #region shared properties

        /// <summary>
        /// draw triangles in current hoizon model
        /// </summary>
        public void PerformDrawTriangles()
        {
            // Returns before locking when there is no usable horizon. The lock taken next is
            // released only after the input loop ends.
            if (! TestCurrentHorizon()) return;
            CurrentHorizon.LockResource();
            CurrentCreationHorizon = CurrentHorizon;

            graphicInteractiveContext GC = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            int CurrentDrawStep = 0;
            // p1..p3 are fields rather than locals, so they are cleared here and no vertex from an
            // earlier drawing session is carried into this one.
            p1 = null;
            p2 = null;
            p3 = null;

            // generate search data
            // refresh snaping data
            CurrentHorizon.InternalTriangulation.SetCalculationDataWithUnusedTriangles();
            // The point search data is rebuilt after the calculation data is set, so that it
            // covers the triangulation that includes the unused triangles.
            CurrentHorizon.InternalTriangulation.InternalPointData.CreateSearchData();
            // Unused triangles are made visible and redrawn so the user can see candidate vertices
            // while picking. The flag is set again further down and cleared after the loop.
            CurrentHorizon.drawCurrentlyUnusedTriangles = true;
            CurrentHorizon.GetDrawDataBuffer().Redraw();
            dgmModuleInterface._Instance.GC.RedrawAll();
                // write dialog to the console
            GC.DisplayText(Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM,sResourceTIBauDGM.DrawTrianglesFirstMessage));
            GC.SetDraggingFunction(DrawDraggingTriDraw);

            CurrentHorizon.drawCurrentlyUnusedTriangles = true;

            #region user interaction
            bool ShouldRecalculate = false;
            // Runs until MouseMove returns anything other than a coordinate input. Each coordinate
            // input that lands on a vertex advances a three-step state (0, 1, 2).
            while (true) {
                // Cleared before every input, so a vertex from the previous click is never reused.
                // If it is still null after MouseMove, the click hit no vertex and the step does
                // not change.
                CurrentCreationVertex  = null ; // remove drag points
                if (GC.MouseMove() != InputKind.InputCoord) break;

                if (( null != CurrentCreationVertex) ) {
                    // Example: clicks on vertices A, B, C give p1=A and step 1, then p2=B and step
                    // 2, then p3=C, which triggers the triangle attempt and resets the step to 0.
                    if (CurrentDrawStep == 0) {
                        p1 = CurrentCreationVertex;
                        GC.DisplayText(Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM,sResourceTIBauDGM.DrawTrianglesSecondMessage));
                        CurrentDrawStep++;
                    }   else if (CurrentDrawStep == 1) {
                            p2 = CurrentCreationVertex;
                            GC.DisplayText(Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.DrawTrianglesThirdMessage));
                            CurrentDrawStep++;
                    }   else {
                            p3 = CurrentCreationVertex;
                            // Whether the triangle is accepted or refused, the step and all three
                            // picks are reset afterwards, so a refused triangle needs all three
                            // vertices picked again.
                            if (CurrentHorizon.AddTriangleByVerticesWithTest(p1, p2, p3))
                            {
                                CurrentHorizon.GetDrawDataBuffer().Redraw();
                            } else {
                                GC.DisplayText(Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.AddTriangleNotSuccessful));
                            }
                            CurrentDrawStep = 0;
                            p1 = null;
                            p2 = null;
                            p3 = null;
                            dgmModuleInterface._Instance.GC.RedrawAll();
                            // Set after every completed triple, even a refused one, so any third
                            // pick leads to the recalculation after the loop.
                            ShouldRecalculate = true;
                    }
                }
            }
            #endregion

            // The flag is cleared and the context closed before the lock is released and the
            // horizon is recalculated.
            CurrentHorizon.drawCurrentlyUnusedTriangles = false;
            GC.CloseContext();
            CurrentHorizon.ReleaseResource();
            // Hulls, borderlines and areas are recomputed only if at least one triple was
            // completed. Otherwise only the "not successful" message is shown.
            if ( ShouldRecalculate)
            {
                CurrentHorizon.PerformCalculateHullsAndBorderlines(true);
                CurrentHorizon.IF_ClearCalculationData();
                CurrentHorizon.PerformCalculateAreas();
                CurrentHorizon.GetDrawDataBuffer().Redraw();
                dgmModuleInterface._Instance.PerformLocalGraphicRefresh(); // redraw other hoirzons
            } else {
                bridaVik.dgmModuleInterface._Instance.graphicConnection.DisplayText(Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.MSG_DrawTrianglesNotSucc));
            }
        }

        #region testing edges
        /// <summary>
        /// test the edges between triangles for breaklines to SD and otherwise for complete straight triangles (all 20gon-triangles could be deleted)
        /// </summary>
        public void testEdgesAndBreaklines(double tolAngleBreakl, double tolAgnleOther)
        {
            // Without a selected horizon the user is told to select one and nothing is checked.
            if (CurrentHorizon == null)
            {
                DialogResult dTemp = garvotorMessageBox.ShowMessage(Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM,sResourceTIBauDGM.SelectHorizon), Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.Common,sResourceTIBauCommon.Error),null);
                return;
            }

            // The global error list is cleared first, so the check at the end shows only the
            // findings of this run.
            GARVOTOR_errorList._Instance.clearErrors();

            var testNeighbours = new TriangulationNeighbourTool();
            // The neighbour tool works on the original triangulation container and yields, for
            // each edge, its up to two neighbouring triangles and its OriginalUserEdge, if any.
            testNeighbours.SetData(CurrentHorizon.InternalTriangulation.InternalCalculationData.OriginalTriangulationContainer);
            
            // Vector3d.Angle is compared against these values, so the degree tolerances are
            // converted to radians, e.g. 5° gives 5/180·π ≈ 0.0873.
            double tolAngleBreaklRad = tolAngleBreakl / 180 * Math.PI;
            double tolAngleOtherRad = tolAgnleOther / 180 * Math.PI;

            Vector3d vector;
            List<Edge> brErrorEdges = new List<Edge>();
            List<Edge> otrErrorEdges = new List<Edge>();
            foreach (var ne in testNeighbours.ListOfNeighbourEdges)
            {
                // Edges with an OriginalUserEdge and two neighbours are flagged when the two
                // normals are almost parallel, i.e. the angle is below the breakline tolerance.
                // Edges with only one neighbour are never checked in either branch.
                if (ne.OriginalUserEdge != null)
                {
                    if (ne.NeighbourONE != null)
                    {
                        if (ne.NeighbourTWO != null)
                        {
                            Vector3d nORmVectorONE = ne.NeighbourONE.Original.NormalVector.Normalize();
                            vector = ne.NeighbourTWO.Original.NormalVector.Normalize();

                            if (Vector3d.Angle(nORmVectorONE, vector) < tolAngleBreaklRad)
                            {
                                brErrorEdges.Add(new Edge(ne.StartPoint,ne.EndPoint));
                            }
                        }
                    }
                }
                else
                {
                    if (ne.NeighbourONE != null && ne.NeighbourTWO != null)
                    {
                        Vector3d curOrmVector = ne.NeighbourONE.Original.NormalVector.Normalize();
                        vector = ne.NeighbourTWO.Original.NormalVector.Normalize();
                        // Example with tolAgnleOther = 20: normals 25° apart are flagged, 15°
                        // apart are not. Exactly 20° is flagged because the test is >=.
                        if (Vector3d.Angle(curOrmVector, vector) >= tolAngleOtherRad)
                        {
                            otrErrorEdges.Add(new Edge(ne.StartPoint,ne.EndPoint));
                        }
                    }
                }
            }

            #region visualize errors
            // Each category gets its own message text, and each is added only when it has at least
            // one edge.
            if (brErrorEdges.Count > 0)
            {
                createErrMessges(brErrorEdges, Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.BreaklineProofMssg));
            }
            if (otrErrorEdges.Count > 0)
            {
                createErrMessges(otrErrorEdges, Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.EdgeProofMssg));
            }

            if (GARVOTOR_errorList._Instance.hasMessages)
            {
                // The error form is shown non-modally with the zoom button enabled and no cancel
                // button, and only when either check added a message.
                frmErrorMessg errl = new frmErrorMessg(Module_functions.GetString(ResourceTypeEnum.Common, Constant.Common.generalError), Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.EdgeBrClickToolMssg), true);
                errl.SetCancelButtonInvisible();
                errl.setZoom_ButtonVisible(true);
                errl.Show();
            }
            #endregion
        }

        /// <summary>
        /// create error messages (at the edges)
        /// </summary>
        /// <param name="errEdges"> list of edges that express the problem</param>
        /// <param name="mssg">showen text</param>
        private void createErrMessges(List<Edge> errEdges, string mssg)
        {

            GeometrieManager.GeoPoint geop = null;
            int nrLines = 0;
            List<Point> pcloud = new List<Point>();
            // The loose edges are joined into polylines, and each polyline yields at most one
            // error marker.
            List<Polyline> polylineList = Polyline.ConstructFromUnorderedSegments(errEdges, 3, ref nrLines, true);
            foreach (var pl in polylineList)
            {
                pcloud = pl.GetPointList();
                // Only polylines with more than two points are reported, so a polyline made of a
                // single edge (two points) yields no marker.
                if (pcloud.Count > 2)
                {
                    // The division is done on integers before the result is stored as a double: 5
                    // points give index 2 (the true middle), and 4 points also give index 2.
                    double cen = pcloud.Count / 2;
                    geop = new GeometrieManager.GeoPoint (pcloud[(int)cen].X, pcloud[(int)cen].Y);
                    GARVOTOR_errorList._Instance.addError2D(mssg, geop, ISL_ErrorTyp.Fehler);
                }
            }
        }

        #endregion
        #region import data


        /// <summary>
        /// Returns true once the count passes 100000 and stops reading at that point. The final
        /// null read is counted too, so a file with exactly 100000 lines already returns true.
        /// </summary>
        private bool checkFile(string fileName)
        {
            string line = "";
            int index = 0;
            bool shold = false;
            using (StreamReader file = new StreamReader(fileName))
            {
                while (line != null)
                {
                    line = file.ReadLine();
                    index++;
                    if (index > 100000)
                    {
                        shold = true;
                        break;
                    }
                }
            }
            return shold;
        }

        /// <summary>
        /// add Data from a Filesystem to a Horizon
        /// </summary>
        public void PerformAddDataToHorizon(bool setPoiuntNumber, bool onlyCSV = false)
        {
            if (this.CurrentHorizon == null) return;
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                // onlyCSV only switches the dialog title and the file filter. Which import path
                // runs later depends on the chosen file's extension.
                if (!onlyCSV)
                {
                    ofd.Title = Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.AddData2Horizon);
                    ofd.Filter = Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.ImportFilter);
                }
                else
                {
                    ofd.Title = Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.AddDataCSV2Horizon);
                    ofd.Filter = Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.ImportCSVFilter);
                }

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    if (ofd.FileName.Length > 0)
                    {
                        // The extension is upper-cased so ".reb" and ".REB" both take the REB
                        // path.
                        string extension = System.IO.Path.GetExtension(ofd.FileName).ToUpper();

                        dgmModuleInterface._Instance.GC.StartProgressBar(Module_Tiefbauingenieur.GetString( ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.ImportOfModels));
                        //Refresh the Object data of storage before performing the changes
                        projectManagermentInterface._Instance.CallSaveCompleteProjects(true);

                        if (extension == ".REB")
                        {
                            dgmImportREB impREB = new dgmImportREB();
                            impREB.AddDataToHorizon(this.CurrentHorizon, ofd.FileName);
                        } else   {
                            // The line-count warning appears only in a 32-bit process. Answering
                            // No stops the progress bar and aborts; any other answer continues the
                            // import.
                            if (Environment.Is64BitProcess == false)
                            {
                                if (checkFile(ofd.FileName))
                                {
                                    if (garvotorMessageBox.ShowMessage(Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.MS_TooManyPoints),null)
                                    == DialogResult.No)
                                    {
                                        dgmModuleInterface._Instance.GC.StopProgressBar();
                                        return;
                                    }
                                }
                            }
                            briraVik.bridaVik.FunctionImport.ImportToolPointData impPts = new briraVik.bridaVik.FunctionImport.ImportToolPointData();

                            string errMSG;
                            // On failure the progress bar is stopped before the error box is
                            // shown, and the horizon is not triangulated.
                            if (! impPts.ImportWithFilePath(CurrentHorizon, ofd.FileName, setPoiuntNumber, out errMSG))
                            {
                                dgmModuleInterface._Instance.GC.StopProgressBar();
                                garvotorMessageBox.ShowMessage(errMSG, Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.Common, sResourceTIBauCommon.Error), null);
                                return;
                            }
                            // Only the point import triangulates here; the REB path goes straight
                            // to the shared steps below.
                            CurrentHorizon.PerformTriangulation();
                        }
                        // Both import paths finish with the same sequence: calculation data, hull
                        // data, redraw, then a module-wide refresh and progress bar stop.
                        CurrentHorizon.InternalTriangulation.SetCalculationData();
                        CurrentHorizon.PerformCalculateHullData();
                        CurrentHorizon.GetDrawDataBuffer().Redraw();

                        dgmModuleInterface._Instance.RefreshModuleGraphic();
                        dgmModuleInterface._Instance.GC.StopProgressBar();
                    }
                }
            }

        }
        #endregion
        #region  landXML - Export
        private string PerformExportLandXMLCheckName(string oldname, bool useOriPointNum)
        {
            // verändert den Name ggf und gibt den neuen namen zurück

            string neworiname = oldname;
            // With original numbers, a non-empty name not yet used is kept and recorded. Empty or
            // already used names get an underscore-prefixed counter name. Without original
            // numbers, every point gets a plain counter name. Example with the counter at 1: "7",
            // "7", "" become "7", "_1", "_2".
            if (useOriPointNum)
            {
                if (neworiname.Length > 0)
                {   // Punktnamen schon vorhanden ?
                    // An existing original name that is already in the dictionary is replaced
                    // by a generated name, so no two points share it.
                    if (! (PerformExportLandXMLPointNameDictionary.ContainsKey(neworiname)))
                        PerformExportLandXMLPointNameDictionary.Add(neworiname, neworiname);
                    else
                        neworiname = getNewName(true);
                }
                else
                {
                    neworiname = getNewName(true);
                }
            }
            else
            {
                {   // neuer Name 
                    neworiname = getNewName(false);
                }
            }
            return neworiname;
        }

        private string getNewName( bool withUnderScore)
        {
            string testname = "";
            bool ispoint;
            do
            {
                if (withUnderScore) testname = "_";
                testname += PerformExportLandXMLNewNameCounter.ToString();
                PerformExportLandXMLNewNameCounter++;
                ispoint = PerformExportLandXMLPointNameDictionary.ContainsKey(testname);
            } while (ispoint == true);
            PerformExportLandXMLPointNameDictionary.Add(testname, testname);

            return testname;
        }
        
        public void ExportTrimble(dgmHorizon selectedDgm, string destFilePath, string fileName, string trimbleType)
        {
            // The horizon is first written as LandXML to fileName.xml under the project base path,
            // always with generated point names (false).
            string penTemp = System.IO.Path.Combine(InterfaceProjectManagement.Instance.IF_GetProjectBasePath(), fileName + ".xml");
            ExportLandXML(selectedDgm, penTemp, false);

            System.Diagnostics.Process pp = new Process();
            string executablePath = @"commandTools\ExportTrimblePen.exe";
            // Paths and the output name fileName.ptx are quoted with QuoteArg. trimbleType is
            // passed unquoted, so it must not contain spaces.
            string arg = QuoteArg(@"pentxtaschen\" + penTemp) + @" " + QuoteArg(destFilePath) + @" " + trimbleType + @" " + QuoteArg(fileName + @".ptx");

            try
            {
                pp.StartInfo = new ProcessStartInfo(executablePath);
                pp.StartInfo.Arguments = arg;
                // Start does not wait for the tool to finish, so the method returns at once and
                // the tool's result is not checked here.
                pp.Start();
            }
            catch (Exception e)
            {
                DialogResult dTemp = garvotorMessageBox.ShowMessage(Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.MS_TrimbleLandXML), Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.Common, sResourceTIBauCommon.Error), null);
                return;
            }
        }

        private static string QuoteArg(string value)
        {
            // Trailing backslashes are doubled so that, under the usual Windows command-line
            // parsing, the closing quote is not taken as escaped. Example: C:\out\ becomes
            // "C:\out\\".
            int trailing = value.Length - value.TrimEnd('\\').Length;
            return "\"" + value + new string('\\', trailing) + "\"";
        }

        /// <summary>
        /// checks whether all point names of the used triangles are numeric
        /// </summary>
        public bool hasNumericPointNumbers()
        {
            // Returns false when there is no usable horizon. Returns true when no triangle is in
            // use.
            if (!TestCurrentHorizon()) return false;
            var tc = CurrentHorizon.InternalTriangulation.Groups.GetCompleteTriangleList();
            constrainedTriangulationVertex tp = null;
            foreach (var t in tc)
            {
                if (t.IsCurrentlyUsedTriangle)
                {
                    tp = (constrainedTriangulationVertex)t.Vertex1;
                    // Any vertex of a used triangle with an empty or non-integer name ends the
                    // check with false at once.
                    if ((string.IsNullOrWhiteSpace(tp.Name)) || (!isNumericInt(tp.Name))) return false;
                    tp = (constrainedTriangulationVertex)t.Vertex2;
                    if ((string.IsNullOrWhiteSpace(tp.Name)) || (!isNumericInt(tp.Name))) return false;
                    tp = (constrainedTriangulationVertex)t.Vertex3;
                    if ((string.IsNullOrWhiteSpace(tp.Name)) || (!isNumericInt(tp.Name))) return false;
                }
            }
            return true;
        }
        private bool isNumericInt(string pointName)
        {
            // Names with '.' or ',' are rejected before parsing. The rest must fit an Int32, so
            // "12" and "-3" pass, while "3000000000" fails by overflow.
            if ((pointName.Contains("."))||(pointName.Contains(","))) return false;
            int foo;
            return int.TryParse(pointName, out foo);
        }

        public void ExportLandXML(dgmHorizon selectedDgm,string filePath, bool useOriginalPointNumber)
        {
            // The export works on a copy of the horizon because the vertex names are overwritten
            // further down, which leaves the selected horizon's names unchanged.
            dgmHorizon TempHorizon = selectedDgm.CreateCopy(true, true);
            LandXML._Instance.Clear();
            // The naming dictionary and counter are reset here, so names from an earlier export
            // never collide with this one and generated names start at 1.
            PerformExportLandXMLPointNameDictionary.Clear();
            PerformExportLandXMLNewNameCounter = 1;

            List<constrainedTriangulationVertex> ListExportPoints = new List<constrainedTriangulationVertex>();
            // The dictionary serves as a set that keeps each shared vertex from being added or
            // renamed twice. The list keeps the order in which vertices are first met, which is
            // the order the points are written.
            Dictionary<constrainedTriangulationVertex, constrainedTriangulationVertex> DicExportPoints = new Dictionary<constrainedTriangulationVertex, constrainedTriangulationVertex>();

            ReadOnlyCollection < valtenia.VectorGeometry.Triangle> tc = TempHorizon.InternalTriangulation.Groups.GetCompleteTriangleList();
            int HorizontKennziffer;
            DGM.Horizont Dgm2XMLHorizont;

            foreach (var triangle in tc)
            {
                if (triangle.IsCurrentlyUsedTriangle)
                {
                    constrainedTriangulationVertex curPoint = (constrainedTriangulationVertex) triangle.Vertex1;
                    if (! DicExportPoints.ContainsKey(curPoint))
                    {
                        DicExportPoints.Add(curPoint,curPoint);
                        ListExportPoints.Add(curPoint);
                        // Each vertex is renamed exactly once, when first met. This guarantees
                        // that the triangle references written later use the same names as the
                        // points.
                        curPoint.Name = PerformExportLandXMLCheckName(curPoint.Name, useOriginalPointNumber);
                    }
                    curPoint = (constrainedTriangulationVertex)triangle.Vertex2;
                    if (!DicExportPoints.ContainsKey(curPoint))
                    {
                        DicExportPoints.Add(curPoint, curPoint);
                        ListExportPoints.Add(curPoint);
                        curPoint.Name = PerformExportLandXMLCheckName(curPoint.Name, useOriginalPointNumber);
                    }
                    curPoint = (constrainedTriangulationVertex)triangle.Vertex3;
                    if (!DicExportPoints.ContainsKey(curPoint))
                    {
                        DicExportPoints.Add(curPoint, curPoint);
                        ListExportPoints.Add(curPoint);
                        curPoint.Name = PerformExportLandXMLCheckName(curPoint.Name, useOriginalPointNumber);
                    }
                }
            }

            HorizontKennziffer = TempHorizon.InternalPropertyData.GetKennzifferInteger ();
            // The horizon entry is created in the DGM singleton under the copy's integer code and
            // name. Points, triangles and breaklines are added to it in that order before the
            // LandXML document is saved.
            Dgm2XMLHorizont = DGM._Instance.AddHorizont(HorizontKennziffer, TempHorizon.InternalPropertyData.Name);
            
            foreach (var p in ListExportPoints)
            {
                Dgm2XMLHorizont.AddPunkt(p.Name, p.X, p.Y, p.Z);
            }
            
            foreach (var triangle in tc)
            {
                if (triangle.IsCurrentlyUsedTriangle)
                {
                    // The result of AddDreieck is not checked, so a triangle the writer rejects is
                    // silently left out.
                    bool ok = Dgm2XMLHorizont.AddDreieck(((constrainedTriangulationVertex)triangle.Vertex1).Name,
                                        ((constrainedTriangulationVertex)triangle.Vertex2).Name, 
                                        ((constrainedTriangulationVertex)triangle.Vertex3).Name);
                }
            }

            // All breaklines of the copy are written, whether or not they border used triangles.
            foreach (var breakline in TempHorizon.InternalTriangulation.InternalEdgeData.internalEdgeList)
            {
                Dgm2XMLHorizont.addBreakline(breakline.IF_GetVertexList());
            }
            LandXML._Instance.SaveXMLDocument(filePath, false);
        }

        public void PerformExportLandXML(bool useOriginalPointNumber)
        {
            if (! TestCurrentHorizon()) return;

            using (SaveFileDialog saveFileDialog = new SaveFileDialog ())
            {
                saveFileDialog.Title = Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.DGMLandXMLExportTitle);
                saveFileDialog.Filter = Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.LandXMLFilter);
                // The dialog starts in the project folder with the horizon name plus ".xml" as the
                // default file name.
                saveFileDialog.InitialDirectory = WelvaNix.Projekt._Instance._Projektpfad;
                saveFileDialog.FileName = CurrentHorizon.InternalPropertyData.Name + ".xml";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ExportLandXML(CurrentHorizon, saveFileDialog.FileName, useOriginalPointNumber);
                    fenreNo.Message.ShowMessageBox(Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.DGMLandXMLExportDone),
                          Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.Common, sResourceTIBauCommon.Info), fenreNo.IconTypes.Information);
                }
            }
        }
        #endregion

        #region export as REB
        public void PerformRepairREB()
        {
            // CallExportREB is empty in this class, so this call does nothing unless a derived
            // class overrides it.
            CallExportREB();
        }

        public virtual void CallExportREB()
        {
        }
        public void PerformRepairAndExportREB(dgmHorizon dgmOne, dgmHorizon dgmTwo, bool performCorrection) {
            DgmExportREB expREB = new DgmExportREB();
            expREB.RepairAndExportTwoHorizons(dgmOne, dgmTwo, performCorrection);
        }

        /// <summary>
        /// exports two horizons to one REB file
        /// </summary>
        public void PerformExportREBforTwo()
        {
            bool shoulBreak;
            // Asks for two horizons. shoulBreak aborts silently, while a selection of fewer than
            // two shows an error.
            List<dgmSelectionBase> dgmList = CallSelectHorizon(2, out shoulBreak);
            if (shoulBreak) return;
            if (dgmList.Count < 2)
            {
                fenreNo.MessageInterface.Instance.ShowMessageBox(Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, sResourceTIBauDGM.MS_NotEnoughHor),
                    Module_Tiefbauingenieur.GetString(sResourceTIBauCommon.Error), fenreNo.IconTypes.Error);
                return;
            }
            // The order matters: the first selected horizon is passed to the REB export before the
            // second.
            dgmHorizon de_hor = dgmList[0].GetHorizon();
            dgmHorizon th_hor = dgmList[1].GetHorizon();

            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Title = Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM,sResourceTIBauDGM.DGMREBExportTitle);
                saveFileDialog.Filter = Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM,sResourceTIBauDGM.REBFilter);
                saveFileDialog.FileName = Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM,sResourceTIBauDGM.RebFileName);

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Pending UI messages are processed before the export runs, e.g. to let the
                    // closed dialog repaint.
                    Application.DoEvents();
                    DgmExportREB expREB = new DgmExportREB();
                    expREB.ExportTwoHorizons(saveFileDialog.FileName, de_hor, th_hor, "",false);
                }
            }
        }
        #endregion

        public void PerformExportPointsToPointgroup(CommonDataNamedPointGroupInternal pointgroup, dgmHorizon dgm)
        {
            // Only the points the horizon really uses are copied, with coordinates, name and code.
            // Handling of duplicate point numbers is left to AddNewPointWithPointnumberCheck.
            List<TriangulationPoint> exportlist = dgm.GetReallyUsedPoints();
            foreach (var p in exportlist) {
                constrainedTriangulationVertex dot = (constrainedTriangulationVertex) p;
                CommonDataNamedPoint newPOI = new CommonDataNamedPoint();
                newPOI.X = dot.X;
                newPOI.Y = dot.Y;
                newPOI.Z = dot.Z;
                newPOI.Name = dot.Name;
                newPOI.Code = dot.Code;
                pointgroup.AddNewPointWithPointnumberCheck(newPOI);
            }

            // The completion message is shown every time, even if no point was copied.
            fenreNo.Message.ShowMessageBox(Module_Tiefbauingenieur.GetString(ModuleResourcesTypeEnum.DGM, 
                sResourceTIBauDGM.MS_PKTExport4), Module_Tiefbauingenieur.GetString(sResourceTIBauCommon.Info), 
                fenreNo.IconTypes.Information);
        }

        private int compareNodeByName(CommonDataObjectNode one, CommonDataObjectNode two)
        {
            // Two horizons compare by name, using culture-sensitive CompareTo. As a side effect,
            // the first one is also redrawn.
            if ( (one.InternalObject is dgmHorizon) && ( two.InternalObject is dgmHorizon))
            {
                ((dgmHorizon)one.InternalObject).GetDrawDataBuffer().Redraw();
                return ((dgmHorizon)one.InternalObject).InternalPropertyData.Name.CompareTo(((dgmHorizon)two.InternalObject).InternalPropertyData.Name);
            }
            else if ( (one.InternalObject is dgmGroupData ) && ( two.InternalObject is dgmGroupData) )
            {
                // Comparing groups sorts their child lists recursively with the same comparer, so
                // sorting the root sorts the whole tree. A subtree may be sorted several times,
                // once for each comparison it takes part in.
                one.SubObjectList.Sort(compareNodeByName);
                two.SubObjectList.Sort(compareNodeByName);
                return ((dgmGroupData)one.InternalObject).Name.CompareTo(((dgmGroupData)two.InternalObject).Name);
            }
            else if (one.InternalObject is dgmGroupData)
            {
                one.SubObjectList.Sort(compareNodeByName);
                // A group placed after any non-group, and any other mix of types, counts as equal.
                // Example: [group G, horizon B, horizon A] sorts to A, B, G.
                return 1;
            }
            else if (two.InternalObject is dgmGroupData)
            {
                two.SubObjectList.Sort(compareNodeByName);
                return -1;
            }
            else return 0;
        }

        public void PerformSortTreeByName()
        {
            var rootNode = dgmModuleInterface._Instance.GetRootNode();
            if (rootNode == null) return;

            rootNode.SubObjectList.Sort(compareNodeByName);
            // After sorting, the connected subnodes of each top-level element are cleared before
            // the horizon data is reloaded and the module and project views are refreshed.
            foreach (var elem in rootNode.SubObjectList) elem.ClearConnectedSubnodesList();
            ReloadHorizonData(true);
            dgmModuleInterface._Instance.PerformCompleteRefresh();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
        }

        #endregion
    }
}
