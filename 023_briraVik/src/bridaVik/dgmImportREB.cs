/*
 * Reads a REB file through importREB into point, triangle and break-line tables and turns them
 * into dgmHorizon triangulations. PerformWithFileSelection lets the user pick a file, stores its
 * path in CompleteFilePath and runs the background task, whose main function passes that path to
 * PerformWithFile. PerformWithFile builds one vertex dictionary for the whole file, starts a new
 * horizon whenever the KZ value changes between consecutive triangle rows, and attaches break
 * lines to the horizons by KZ. It then builds hull edges for each horizon in
 * ListOfImportedHorizons. AddDataToHorizon instead merges a file's points, triangles and break
 * lines into one existing horizon. Bad rows are counted or caught and reported in message boxes
 * rather than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using solsaBex;
using bridaVik.DataStructures;
using solvino.garvotor_taskManager;
using solvino.evmeTro.FunctionTools;
using norreLio;
using zalroRia;

namespace bridaVik {
    /// <summary>
    /// Import task built on taskDescriptionBase: the public fields carry the chosen file into the
    /// background run and carry the imported horizons back out.
    /// </summary>
    public class dgmImportREB : taskDescriptionBase {
        /// <summary>
        /// Collects the horizons created by PerformWithFile; nothing in this class clears it, so
        /// horizons from earlier calls stay in it.
        /// </summary>
        public List<dgmHorizon> ListOfImportedHorizons = new List<dgmHorizon>();
        public string FileName = string.Empty;
        public string CompleteFilePath = string.Empty;
        /// <summary>
        /// Copied from importREData.Position once the file has been parsed successfully.
        /// </summary>
        public string Position = string.Empty;

        public dgmImportREB() : base() {
        }

        /// <summary>
        /// Import von  NeuflächenDaten der Profile/Flächen (REB-Format: Plato Datensatz)
        /// </summary>
        public bool PerformWithFileSelection() {
            // Stays false when the dialog is dismissed, the name is empty, or the task is
            // cancelled.
            bool erg = false;
            // Clears the GC text before the dialog opens, so a later "Import was canceled" message
            // is the only text shown.
            dgmModuleInterface._Instance.GC.ClearText();
            using(OpenFileDialog openFileDialog = new OpenFileDialog()) {
                openFileDialog.Title = "select REB file";
                openFileDialog.Filter = "REB  Files (*.reb)|*.reb";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                    if (openFileDialog.FileName.Length > 0) {
                        // Set before the task starts because EventTaskPerformingMainfunction reads
                        // CompleteFilePath instead of taking a parameter.
                        CompleteFilePath = openFileDialog.FileName;
                        FileName = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                        StandardProgressBarMessage = "Importing Horizons from REB file";
                        PerformAsBackgroundTaskAndWait();
                        // Success here only means the task was not cancelled; the result of
                        // PerformWithFile is not passed back to this method.
                        if (!IsTaskCancelled()) {
                            erg = true;
                        } else
                            dgmModuleInterface._Instance.GC.DisplayText("Import was canceled");
                    }
            }

            return erg;
        }

        public override void EventTaskPerformingMainfunction() {
            // The return value is discarded; PerformWithFile reports its own errors through
            // message boxes.
            var erg = PerformWithFile(CompleteFilePath);
        }

        /// <summary>
        ///     Import von Neuflächen Profile / Flächen: REB-Datei (Plato Datensatz)
        /// </summary>
        public bool PerformWithFile(string filepath) {
            // Becomes true only when importREBData succeeds and no exception escapes to the outer
            // catch.
            bool erg = false;
            // errcount counts triangle rows whose vertices could not be resolved, and errcount2
            // counts break-line rows that failed.
            int errcount = 0;
            int errcount2 = 0;
            bool errocc = false;
            string errm = "";
            // dgmtria is the horizon currently being filled and tg is its standard solid group;
            // both are replaced whenever KZ changes.
            dgmHorizon dgmtria = null;
            TriangleGroup tg = null;
            try {
                importREB importREData = new importREB();
                // When parsing fails, the importer's ErrMessg is kept in errm and shown at the end
                // instead of the generic error text.
                if (importREData.importREBData(filepath)) {
                    var vertexlist =
                        new Dictionary<string, constrainedTriangulationVertex>();

                    #region Second test for vertexlist points

                    // Records which vertex names are already in the current horizon's PointList;
                    // it is cleared at each new horizon so a vertex shared by two horizons is
                    // added to each of them once.
                    var dict =
                        new Dictionary<string, constrainedTriangulationVertex>();

                    #endregion


                    //Import the Polygon/vertex data
                    var dictionaryNewHorizons = new Dictionary<string, object>();

                    // dictionaryNewHorizons, declared just above, maps each KZ to its horizon so
                    // the break-line loop can find the target horizon.
                    Position = importREData.Position;

                    // Blank point numbers get generated names in row order, written back into the
                    // table, so every point has a key; two blank rows become "mapIt 1" and "mapIt
                    // 2".
                    var no_counter = 1;
                    foreach (DataRow dr in importREData.DtPoints.Rows) {
                        if (dr["PointNr"].ToString().Length < 1) {
                            dr["PointNr"] = "mapIt " + no_counter.ToString();
                            no_counter++;
                        }
                    }

                    // vertexlist is keyed by PointNr. A repeated number makes Dictionary.Add
                    // throw, so the first point is kept, a message box is shown and errocc is set.
                    foreach (DataRow dr in importREData.DtPoints.Rows) {
                        var pointid = dr["PointNr"].ToString();
                        var x = (double) dr["X"];
                        var y = (double) dr["Y"];
                        var z = (double) dr["Z"];
                        try {
                            var newVertex =
                                new dgmHorizonConstrainedTriangulationVertex
                                    {
                                        X = x,
                                        Y = y,
                                        Z = z,
                                        Name = pointid
                                    };
                            vertexlist.Add(pointid, newVertex);
                        } catch (Exception ex) {
                            var dr0 = MessageBox.Show("Point: " + ex.Message);
                            errocc = true;
                        }
                    }

                    // With no triangle rows, no horizon is created and the break lines are not
                    // read at all.
                    if (importREData.DtTriangles.Rows.Count > 0) {
                        var bFirstHorizon = true;
                        var profilenameOld = "";

                        // Rows are grouped by consecutive KZ values: KZ values A, A, B give two
                        // horizons, with two triangles in the first and one in the second.
                        foreach (DataRow dr in importREData.DtTriangles.Rows) {
                            if (bFirstHorizon) {
                                profilenameOld = dr["KZ"].ToString();
                                dgmtria = new dgmHorizon();
                                // Every horizon gets the same file-level reference height and
                                // calculation type from importREData.
                                dgmtria.InternalPropertyData.Kennziffer = profilenameOld;
                                dgmtria.InternalPropertyData.ReferenceHorizonHeight =
                                    importREData.ReferenceHorizonHeight;
                                // Only the exact strings "Abtrag" and "Auftrag" set a calculation
                                // type; any other value leaves the horizon's default in place.
                                if (importREData.HorizonCalculationType.CompareTo("Abtrag") == 0)
                                    dgmtria.InternalPropertyData.HorizonCalculationType =
                                        dgmHorizonProperty.HorizonCalculationTypeDef.Abtrag;
                                else if (importREData.HorizonCalculationType.CompareTo("Auftrag") == 0)
                                    dgmtria.InternalPropertyData.HorizonCalculationType =
                                        dgmHorizonProperty.HorizonCalculationTypeDef.Auftrag;

                                tg = dgmtria.InternalTriangulation.GetStandardSolidgroup();
                                ListOfImportedHorizons.Add(dgmtria);
                                // Registering the KZ here lets the break-line loop find this
                                // horizon later.
                                dictionaryNewHorizons.Add(profilenameOld, dgmtria);
                                dict.Clear();
                                bFirstHorizon = false;
                            } else if (dr["KZ"].ToString().CompareTo(profilenameOld) != 0) {
                                dgmtria = new dgmHorizon();
                                tg = dgmtria.InternalTriangulation.GetStandardSolidgroup();
                                ListOfImportedHorizons.Add(dgmtria);
                                profilenameOld = dr["KZ"].ToString();
                                dgmtria.InternalPropertyData.Kennziffer = profilenameOld;
                                dgmtria.InternalPropertyData.ReferenceHorizonHeight =
                                    importREData.ReferenceHorizonHeight;
                                if (importREData.HorizonCalculationType.CompareTo("Abtrag") == 0)
                                    dgmtria.InternalPropertyData.HorizonCalculationType =
                                        dgmHorizonProperty.HorizonCalculationTypeDef.Abtrag;
                                else if (importREData.HorizonCalculationType.CompareTo("Auftrag") == 0)
                                    dgmtria.InternalPropertyData.HorizonCalculationType =
                                        dgmHorizonProperty.HorizonCalculationTypeDef.Auftrag;

                                dictionaryNewHorizons.Add(profilenameOld, dgmtria);
                                dict.Clear();
                            }

                            constrainedTriangulationVertex a = null;
                            constrainedTriangulationVertex b = null;
                            constrainedTriangulationVertex c = null;
                            // A triangle row naming an unknown point makes the indexer throw
                            // KeyNotFoundException; the row is counted and skipped.
                            try {
                                a = vertexlist[dr["V1"].ToString()];
                                b = vertexlist[dr["V2"].ToString()];
                                c = vertexlist[dr["V3"].ToString()];
                            } catch (Exception) {
                                errocc = true;
                                errcount++;
                                continue;
                            }

                            if (null == a || null == b || null == c)
                                errcount++;
                            else {
                                //Second test for vertexlist points
                                try {
                                    // The condition is true when any two of the three vertex names
                                    // are equal. Such a triangle is reported in a message box and
                                    // not added.
                                    if (a.Name.CompareTo(b.Name) == 0
                                        || a.Name.CompareTo(c.Name) == 0
                                        || b.Name.CompareTo(a.Name) == 0
                                        || b.Name.CompareTo(c.Name) == 0
                                        || c.Name.CompareTo(a.Name) == 0
                                        || a.Name.CompareTo(b.Name) == 0) {
                                        var drk = MessageBox.Show(
                                            "The Triangles are not correct at import because of a interal error.TriangleID do not fit to the PointIDs!");
                                    } else {
                                        // A vertex enters this horizon's PointList only the first
                                        // time one of its triangles uses it.
                                        if (!dict.ContainsKey(a.Name)) {
                                            dict.Add(a.Name, a);
                                            var indx1 = dgmtria.InternalTriangulation.PointList.Add(a);
                                        }

                                        if (!dict.ContainsKey(b.Name)) {
                                            dict.Add(b.Name, b);
                                            var indx1 = dgmtria.InternalTriangulation.PointList.Add(b);
                                        }

                                        if (!dict.ContainsKey(c.Name)) {
                                            dict.Add(c.Name, c);
                                            dgmtria.InternalTriangulation.PointList.Add(c);
                                        }

                                        // The triangle refers to the vertex objects held in
                                        // vertexlist, so the same object can sit in the point
                                        // lists of several horizons.
                                        var newt = new Triangle(a, b, c);

                                        dgmtria.InternalTriangulation.AddTriangleOriginal(tg, newt);
                                    }
                                } catch {
                                    errocc = true;
                                }
                            }
                        }

                        errcount2 = 0;

                        // Each break line looks up its horizon by KZ and its two end points by P1
                        // and P2 in vertexlist. An unknown KZ or point throws and is counted in
                        // errcount2.
                        foreach (DataRow dr0 in importREData.DtLines.Rows) {
                            try {
                                dgmtria = (dgmHorizon) dictionaryNewHorizons[dr0["KZ"].ToString()];
                                var a = vertexlist[dr0["P1"].ToString()];
                                var b = vertexlist[dr0["P2"].ToString()];

                                var knick = new constrainedTriangulationEdge();
                                knick.AddNewVertex(a);
                                knick.AddNewVertex(b);
                                // The edge is built from exactly two vertices and added to the
                                // edge data of the horizon found by KZ.
                                dgmtria.InternalTriangulation.InternalEdgeData.AddEdge(knick);
                            } catch {
                                errocc = true;
                                errcount2++;
                            }
                        }

                        if (errcount2 > 0)
                            MessageBox.Show("Of " + importREData.DtLines.Rows.Count +
                                            " break lines of the horizons " + errcount2 +
                                            " were not correct imported.");
                    }

                    // Reported after the break lines, so an error in a break line is shown before
                    // the triangle error count.
                    if (errcount > 0)
                        MessageBox.Show("" + errcount +
                                        " Triangles of the horizons were not correct imported.",
                                        "Import error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    // Success does not depend on errcount or errcount2; partly imported horizons
                    // still count as a successful import.
                    erg = true;
                } else {
                    errm = importREData.ErrMessg;
                    errocc = true;
                    erg = false;
                }
            } catch {
                // Horizons created before the exception stay in ListOfImportedHorizons and still
                // get hulls below.
                errocc = true;
                erg = false;
            }

            //here calc user Defined Hull of all imported Horizons
            foreach (var horizon in ListOfImportedHorizons) CalculateUserDefinedHullsImport(horizon);

            // errocc can be set by a point, triangle or break-line error, by a parse failure or by
            // an exception, and a single summary message follows any earlier message boxes.
            if (errocc) {
                if (errm != string.Empty)
                    garvotorMessageBox.ShowMessage(errm, "Import", null);
                else
                    garvotorMessageBox.ShowMessage(
                        "Error counting: Not all points or lines of the horizons were not imported!",
                        "Import", null);
            }

            return erg;
        }

        /// <summary>
        ///     calc the UserDefined Hull of the Horizons, which were imported
        /// </summary>
        public void CalculateUserDefinedHullsImport(dgmHorizon dgm) {
            // Runs the calculation setup and search-data creation first, then the hull
            // calculation, so that ListOfHulls is filled before it is read.
            dgm.InternalTriangulation.SetCalculationData();
            dgm.InternalTriangulation.InternalPointData.CreateSearchData();
            dgm.PerformCalculateHullData();
            // Each hull becomes a ClosedHullSegment edge built from its vertices, and is added to
            // the edge data before hullTool runs on the same triangulation.
            foreach (isl_interface_dgmHorizonHull hull3ii in dgm.InternalTriangulation.InternalHullData.ListOfHulls) {
                isl_interface_dgmHorizonHull hull = hull3ii;
                var e2 = new constrainedTriangulationEdge();
                e2.EdgeKind = constrainedTriangulationEdge.EdgeKindDefinition.ClosedHullSegment;
                e2.AddHullVertices(dgm.InternalTriangulation, hull);
                dgm.InternalTriangulation.InternalEdgeData.AddEdge(e2);
            }

            // The tool gets the triangulation through SetData, so the hull edges and break lines
            // are already in its edge data when Perform runs.
            var hullTool = new constrainedTriangulationContainerEdgeAndHullTool();
            hullTool.SetData(dgm.InternalTriangulation);
            hullTool.Perform();
        }


        /// <summary>
        ///     Import von Neuflächen Profile / Flächen
        /// </summary>
        public void AddDataToHorizon(dgmHorizon dgm) {
            // Unlike PerformWithFileSelection, this runs the import directly without the
            // background task and does not set CompleteFilePath.
            using (var openFileDialog = new OpenFileDialog()) {
                openFileDialog.Title = "select REB file";
                openFileDialog.Filter = "ASC  Files (*.reb)|*.reb";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                    if (openFileDialog.FileName.Length > 0) {
                        FileName = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                        AddDataToHorizon(dgm, openFileDialog.FileName);
                    }
            }
        }

        /// <summary>
        ///     Import von Neuflächen Profile' / Flächen
        /// </summary>
        public void AddDataToHorizon(dgmHorizon dgm, string filepath) {
            // A failed parse returns with no message and leaves the horizon unchanged.
            var importREData = new importREB();
            if (importREData.importREBData(filepath)) {
                var vertexlist =
                    new Dictionary<string, constrainedTriangulationVertex>();

                // Blank point numbers are not renamed here. AddPointDirectToVertexlist runs before
                // vertexlist.Add, so a repeated PointNr has already been passed to the horizon
                // when Add throws, and only the first vertex stays in vertexlist.
                foreach (DataRow dr in importREData.DtPoints.Rows) {
                    var pointid = dr["PointNr"].ToString();
                    var x = (double) dr["X"];
                    var y = (double) dr["Y"];
                    var z = (double) dr["Z"];
                    try {
                        constrainedTriangulationVertex newVertex =
                            dgm.AddPointDirectToVertexlist(
                                x,
                                y,
                                z,
                                pointid,
                                solsaBex.isl_interface_dgmHorizonVertexDefinition.VertexOriginDefinition.SurveyImport
                            );

                        vertexlist.Add(pointid, newVertex);
                    } catch (Exception ex) {
                        var dr0 = MessageBox.Show("Point: " + ex.Message);
                    }
                }

                // Every triangle of the file goes into this one solid group; KZ is ignored in this
                // method.
                var tg = dgm.InternalTriangulation.GetStandardSolidgroup();

                // Unknown vertex names make the indexer throw, and the empty catch skips the row
                // without counting it.
                foreach (DataRow dr in importREData.DtTriangles.Rows) {
                    constrainedTriangulationVertex a = null;
                    constrainedTriangulationVertex b = null;
                    constrainedTriangulationVertex c = null;

                    try {
                        a = vertexlist[dr["V1"].ToString()];
                        b = vertexlist[dr["V2"].ToString()];
                        c = vertexlist[dr["V3"].ToString()];
                        // The row is skipped without counting it as an error when any vertex is
                        // null.
                        if (null == a || null == b || null == c)
                            continue;
                        //Second test for vertexlist points
                        if (a.Name.CompareTo(b.Name) == 0
                            || a.Name.CompareTo(c.Name) == 0
                            || b.Name.CompareTo(a.Name) == 0
                            || b.Name.CompareTo(c.Name) == 0
                            || c.Name.CompareTo(a.Name) == 0
                            || a.Name.CompareTo(b.Name) == 0) {
                            var dr12 = MessageBox.Show(
                                "The Triangles are not correct at import because of a interal error.TriangleID do not fit to the PointIDs!");
                        } else {
                            // Only the triangle is added here; its vertices already reached the
                            // horizon through AddPointDirectToVertexlist.
                            var newt = new Triangle(a, b, c);

                            dgm.InternalTriangulation.AddTriangleOriginal(tg, newt);
                        }
                    } catch {
                    }
                }

                // Break-line end points are found through the horizon's own point data with
                // GetPointByName, not through vertexlist; a null result or an exception counts the
                // line as failed.
                int errcount = 0;
                foreach (DataRow dr0 in importREData.DtLines.Rows) {
                    try {
                        constrainedTriangulationVertex a =
                            dgm.InternalTriangulation.InternalPointData.GetPointByName(dr0["P1"].ToString());

                        constrainedTriangulationVertex b =
                            dgm.InternalTriangulation.InternalPointData.GetPointByName(dr0["P2"].ToString());

                        if (null != a && null != b) {
                            var knick = new constrainedTriangulationEdge();
                            knick.AddNewVertex(a);
                            knick.AddNewVertex(b);
                            dgm.InternalTriangulation.InternalEdgeData.AddEdge(knick);
                        } else errcount++;
                    } catch {
                        errcount++;
                    }
                }

                // Only break-line failures are reported; triangle rows that were skipped produce
                // no message.
                if (errcount > 0)
                    MessageBox.Show("" + errcount +
                                    " Bruchkanten were not correct imported.");
            }
        }
    }
}
